/*
 * Describes one application in the update-file request as an XML element with Id and Version
 * strings; ModelInfo holds a list of these.
 */
using System;
using System.Xml.Serialization;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    [XmlRoot(ElementName = "AppInfo")]
    public class AppInfo
    {
        /// <summary>
        /// プロパティId値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "Id")]
        public string Id { get; set; }

        /// <summary>
        /// プロパティVersion値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "Version")]
        public string Version { get; set; }

    }
}
