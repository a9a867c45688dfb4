/*
 * Declares the XML reply from the update tool for XmlSerializer: a ResponseInfo root with a
 * version and a ModelInfo per answered record. Each ModelInfo lists FirmInfo entries with the new
 * version, level, display version and an optional FirmupdateTool block. Element names here are
 * mixed-case, unlike the upper-case request types. All values, including OrderNumber, FileSize and
 * CheckSum, stay strings, so any numeric parsing is left to the caller.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{

    [XmlRoot(ElementName = "FirmupdateTool")]
    public class FirmupdateTool
    {
        [XmlElement(ElementName = "Jump")]
        public string Jump { get; set; }
        [XmlElement(ElementName = "Action")]
        public string Action { get; set; }
        [XmlElement(ElementName = "FileSize")]
        public string FileSize { get; set; }
        [XmlElement(ElementName = "CheckSum")]
        public string CheckSum { get; set; }
    }

    [XmlRoot(ElementName = "FirmInfo")]
    public class ResponseFirmInfo
    {
        [XmlElement(ElementName = "Id")]
        public string Id { get; set; }
        [XmlElement(ElementName = "NewVersion")]
        public string NewVersion { get; set; }
        [XmlElement(ElementName = "Level")]
        public string Level { get; set; }
        [XmlElement(ElementName = "DisplayVersion")]
        public string DisplayVersion { get; set; }
        /// <summary>
        /// Holds the Jump value that the update helpers copy out; when this element is absent the
        /// property stays null, and so does the copied Jump.
        /// </summary>
        [XmlElement(ElementName = "FirmupdateTool")]
        public FirmupdateTool FirmupdateTool { get; set; }
    }

    [XmlRoot(ElementName = "ModelInfo")]
    public class ResponseModelInfo
    {
        /// <summary>
        /// Replies are tied back to request records by comparing this value with each record's
        /// order number.
        /// </summary>
        [XmlElement(ElementName = "OrderNumber")]
        public string OrderNumber { get; set; }
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "Spec")]
        public string Spec { get; set; }
        [XmlElement(ElementName = "Target")]
        public string Target { get; set; }
        [XmlElement(ElementName = "FirmInfo")]
        public List<ResponseFirmInfo> FirmInfo { get; set; }
    }

    [XmlRoot(ElementName = "ResponseInfo")]
    public class ResponseInfo
    {
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }
        [XmlElement(ElementName = "ModelInfo")]
        public List<ResponseModelInfo> ModelInfo { get; set; }
    }
}
