/*
 * Defines the XML shape of a firmware update request for XmlSerializer: a REQUESTINFO root holding
 * tool settings (FIRMUPDATETOOLINFO) and device data (FIRMUPDATEINFO), which nests MODELINFO, then
 * FIRMINFO, then one FIRM per firmware ID and version. When these types are nested, the XmlElement
 * name on the containing property sets each tag, so XmlRoot only takes effect for a type
 * serialized on its own. Several properties have initializers, so a caller that sets only the
 * device data still emits those fields with fixed values.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForFirmware
{
    [XmlRoot(ElementName = "FIRMUPDATETOOLINFO")]
    public class FirmUpdateToolInformationForRequest
    {

        [XmlElement(ElementName = "FIRMCATEGORY")]
        public string FirmID { get; set; }

        [XmlElement(ElementName = "OS")]
        public string OS { get; set; }

        [XmlElement(ElementName = "INSPECTMODE")]
        public int InspectMode { get; set; }
    }

    [XmlRoot(ElementName = "FIRM")]
    public class FirmForRequest
    {
        [XmlElement(ElementName = "ID")]
        public string ID { get; set; }

        [XmlElement(ElementName = "VERSION")]
        public string Version { get; set; }
    }

    [XmlRoot(ElementName = "FIRMINFO")]
    public class FirmInformationForRequest
    {
        /// <summary>
        /// With XmlElement on a list, each item is written as its own FIRM element directly inside
        /// FIRMINFO, with no extra wrapper tag.
        /// </summary>
        [XmlElement(ElementName = "FIRM")]
        public List<FirmForRequest> Firms { get; set; }
    }

    [XmlRoot(ElementName = "MODELINFO")]
    public class ModelInformationForRequest
    {
        [XmlElement(ElementName = "SELIALNO")]
        public string SerialNumber { get; set; }

        [XmlElement(ElementName = "NAME")]
        public string Name { get; set; }

        [XmlElement(ElementName = "SPEC")]
        public string Spec { get; set; }

        [XmlElement(ElementName = "FIRMINFO")]
        public FirmInformationForRequest FirmInfo { get; set; }
        
        [XmlElement(ElementName = "DRIVER")]
        public string Driver { get; set; } = "Updater";

    }

    [XmlRoot(ElementName = "FIRMUPDATEINFO")]
    public class FirmUpdateInformationForRequest
    {
        [XmlElement(ElementName = "MODELINFO")]
        public ModelInformationForRequest ModelInfo { get; set; }

        [XmlElement(ElementName = "DRIVERCNT")]
        public int DriverCount { get; set; } = 1;
		[XmlElement(ElementName = "LOGNO")]
		public int LogNumber { get; set; } = 2;
        /// <summary>
        /// Starting from an empty string rather than null keeps an empty ERRBIT element in the
        /// output, because XmlSerializer leaves out a string element whose value is null.
        /// </summary>
        [XmlElement(ElementName = "ERRBIT")]
        public string ErrorBit { get; set; } = string.Empty;
        [XmlElement(ElementName = "NEEDRESPONSE")]
        public int IsNeedResponse { get; set; } = 1;
    }

    [XmlRoot(ElementName = "REQUESTINFO")]
    public class RequestInfoForFirmware
    {
        [XmlElement(ElementName = "FIRMUPDATETOOLINFO")]
        public FirmUpdateToolInformationForRequest FirmUpdateToolInfo { get; set; }

        [XmlElement(ElementName = "FIRMUPDATEINFO")]
        public FirmUpdateInformationForRequest FirmUpdateInfo { get; set; }

    }

}
