/*
 * Defines the XmlSerializer shapes for an application update request: a RequestInfo root holding
 * downloader settings, a model block with one AppInfo element per application version, and
 * counters with preset defaults.
 */
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    [XmlRoot(ElementName = "AppDownloaderSetting")]
    public class AppDownloaderSettingForRequest
    {
        [XmlElement(ElementName = "AppId")]
        public string AppId { get; set; }
        /// <summary>
        /// This is sent as the integer value of InspectMode, so it is 1 or 0.
        /// </summary>
        [XmlElement(ElementName = "InspectMode")]
        public int InspectMode { get; set; }
    }

    [XmlRoot( ElementName = "AppInfo" )]
    public class AppInfoForRequest
    {
        [XmlElement( ElementName = "Id" )]
        public string Id { get; set; }
        [XmlElement( ElementName = "Version" )]
        public string Version { get; set; }
    }

    [XmlRoot(ElementName="ModelInfo")]
    public class ModelInformationForRequest
    {
        [XmlElement( ElementName = "SerialNo" )]
        public string SerialNumber { get; set; }
        [XmlElement( ElementName = "Name" )]
        public string Name { get; set; }
        [XmlElement( ElementName = "Spec" )]
        public string Spec { get; set; }
        /// <summary>
        /// XmlElement on a list writes each item as a repeated AppInfo element directly under
        /// ModelInfo, with no wrapping element.
        /// </summary>
        [XmlElement( ElementName = "AppInfo")]
        public List<AppInfoForRequest> AppInfo { get; set; }
        /// <summary>
        /// This defaults to "Updater" unless a caller overwrites it.
        /// </summary>
        [XmlElement( ElementName = "Driver" )]
        public string Driver { get; set; } = "Updater";
    }

    [XmlRoot( ElementName = "RequestInfo" )]
    public class RequestInfoForAppliUpdateFile
    {
        [XmlElement( ElementName = "AppDownloaderSetting" )]
        public AppDownloaderSettingForRequest AppDownloaderSetting { get; set; }
        [XmlElement( ElementName = "ModelInfo" )]
        public ModelInformationForRequest ModelInfo { get; set; }
        /// <summary>
        /// DriverCount, LogNo and NeedResponse default to 1, 2 and 1, and the application request
        /// helper leaves them unchanged.
        /// </summary>
        [XmlElement( ElementName = "DriverCount" )]
        public int DriverCount { get; set; } = 1;
        [XmlElement( ElementName = "LogNo" )]
        public int LogNumber { get; set; } = 2;
        [XmlElement( ElementName = "NeedResponse" )]
        public int NeedResponse { get; set; } = 1;
    }
}
