/*
 * Holds the settings for sending a fax: the numbers to dial, whether the device adds the station
 * ID header, and image settings for turning pages to black and white and for sizing, scaling and
 * placing them. Each constructor fills every property with a default, so a new object is usable
 * without further setup.
 */
using System.Collections.Generic;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
    public class BrFaxTxParameters
    {
        public List<string> DialNumbers { get; set; }
        public bool StationIdHeaderByDevice { get; set; }
        public BrFaxImageParameters ImageParameters { get; set; }

        /// <summary>
        /// The list is kept as given, not copied, so later changes the caller makes to it show
        /// here. The header flag starts true.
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
        public BrFaxImageBinarizationPattern BinarizationPattern { get; set; }
        public int BWThreshold { get; set; }
        public BrMediaSize PaperSize { get; set; }
        public BrFaxResolution Quality { get; set; }
        public BrFaxScaling Scale { get; set; }
        public BrFaxOrigin Origin { get; set; }
        public BrPrintOrientation Orientation { get; set; }

        public BrFaxImageParameters()
        {
            BinarizationPattern = BrFaxImageBinarizationPattern.Halftone;
            // Only the default value is set here; how the threshold is applied is up to the code
            // that reads it.
            BWThreshold = 160;
            PaperSize = BrMediaSize.ISO_A4;
            Quality = BrFaxResolution.Fine;
            Scale = BrFaxScaling.FitToPaper;
            // The origin starts at 0, 0.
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
