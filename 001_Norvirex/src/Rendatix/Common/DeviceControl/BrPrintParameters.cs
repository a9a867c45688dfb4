/*
 * Carries one print job's settings as public fields, with defaults set in the constructor. A copy
 * constructor duplicates a set, and an optional constraint object turns a set into an adjusted
 * copy.
 */
using Rendatix.Common.Device;

namespace Rendatix.Common.DeviceControl
{
  public class BrPrintParameters
  {
    public BrMediaSize paperSize;
    public BrPrintMediaType mediaType;
    public BrDuplex duplex;
    public BrColorProcessing color;
    public BrPrintOrientation orientation;
    public BrPrintScale scale;
    public BrPrintOutputQuality quality;
    public BrResolution resolution;
    public BrPrintMargin margin;

    // Required
    public BrContentType printContent;
    public int copyCount;
    public BrPrintCollate collate;

    // Printer only
    public BrPrintColorMatching colorMatching;
    public BrPrintCustomScaling customScaling;
    public BrPrintLayout layout;
    public BrPrintLayoutDirection layoutDirection;
    public BrPrintParametersConstraint constraint;
    public BrPrintOrientation pageOrientation;

    /// <summary>
    /// Defaults: A4 plain paper, simplex, full color, automatic rotation, no scaling, document
    /// quality, 300 by 300 resolution, normal margin, JPEG content, one uncollated copy, one page
    /// per sheet and no constraint.
    /// </summary>
    public BrPrintParameters()
    {
      paperSize = BrMediaSize.ISO_A4;
      mediaType = BrPrintMediaType.Plain;
      duplex = BrDuplex.Simplex;
      color = BrColorProcessing.FullColor;
      orientation = BrPrintOrientation.AutoRotation;
      scale = BrPrintScale.NoScaling;
      quality = BrPrintOutputQuality.Document;
      resolution = new BrResolution(300, 300);
      margin = BrPrintMargin.Normal;

      // Required
      printContent = BrContentType.JPEG;
      copyCount = 1;
      collate = BrPrintCollate.OFF;

      // Printer only
      colorMatching = BrPrintColorMatching.ContentOriginal;
      customScaling = new BrPrintCustomScaling();
      layout = BrPrintLayout.L_1in1;
      layoutDirection = BrPrintLayoutDirection.RightThenBottom;
      constraint = null;
      pageOrientation = BrPrintOrientation.AutoRotation;
    }

    /// <summary>
    /// Resolution and customScaling are rebuilt as new objects, so changing them on the copy leaves
    /// the source untouched. The constraint is shared by reference, enum values are copied and
    /// nulls stay null. A null param throws NullReferenceException.
    /// </summary>
    public BrPrintParameters(BrPrintParameters param)
    {
      paperSize = param.paperSize;
      mediaType = param.mediaType;
      duplex = param.duplex;
      color = param.color;
      orientation = param.orientation;
      scale = param.scale;
      quality = param.quality;
      resolution = param.resolution != null ? new BrResolution(param.resolution.Width, param.resolution.Height) : null;
      margin = param.margin;

      // Required
      printContent = param.printContent;
      copyCount = param.copyCount;
      collate = param.collate;

      // Printer only
      colorMatching = param.colorMatching;
      customScaling = param.customScaling != null ? new BrPrintCustomScaling(param.customScaling.ScaleX, param.customScaling.ScaleY, param.customScaling.HAlignment, param.customScaling.VAlignment) : null;
      layout = param.layout;
      layoutDirection = param.layoutDirection;
      constraint = param.constraint;
      pageOrientation = param.pageOrientation; 
    }

    /// <summary>
    /// The base version changes nothing and returns a separate copy; subclasses can override
    /// ApplyConstraint to adjust that copy.
    /// </summary>
    public class BrPrintParametersConstraint
    {
      public virtual BrPrintParameters ApplyConstraint(BrPrintParameters param)
      {
        return new BrPrintParameters(param);
      }
    }
  }
}
