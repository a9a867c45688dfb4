/*
 * Holds fax send settings as mutable objects with preset defaults: a transmission set with dial
 * numbers and a header flag, which owns an image set with paper, resolution, scaling, orientation
 * and an origin point.
 */
using System.Collections.Generic;
using Rendatix.Common.Device;


namespace Rendatix.Common.DeviceControl
{
  public class BrFaxTxParameters
  {
    public List<string> DialNumbers { get; set; }
    public bool StationIdHeaderByDevice { get; set; }
    public BrFaxImageParameters ImageParameters { get; set; }

    /// <summary>
    /// The list is stored by reference, not copied, so later changes by the caller show through
    /// DialNumbers; null is accepted.
    /// </summary>
    public BrFaxTxParameters(List<string> dialNumbers)
    {
      DialNumbers = dialNumbers;
      StationIdHeaderByDevice = true;
      ImageParameters = new BrFaxImageParameters();
    }
  }

  public class BrFaxImageParameters
  {
    public int BWThreshold { get; set; }
    public BrMediaSize PaperSize { get; set; }
    public BrFaxResolution Quality { get; set; }
    public BrFaxScaling Scale { get; set; }
    public BrFaxOrigin Origin { get; set; }
    public BrPrintOrientation Orientation { get; set; }

    public BrFaxImageParameters()
    {
      // Every new image set starts as threshold 160, A4, Fine, fit-to-paper, origin (0,0) and
      // automatic rotation, so callers set only what differs.
      BWThreshold = 160;
      PaperSize = BrMediaSize.ISO_A4;
      Quality = BrFaxResolution.Fine;
      Scale = BrFaxScaling.FitToPaper;
      // Each image set gets its own origin object, so changing X on one instance leaves the others
      // alone.
      Origin = new BrFaxOrigin();
      Orientation = BrPrintOrientation.AutoRotation;
    }

  }

  public class BrFaxOrigin
  {
    public int X { get; set; }
    public int Y { get; set; }
    public BrFaxOrigin()
    { 
      X = 0;
      Y = 0;
    }
  }
}
