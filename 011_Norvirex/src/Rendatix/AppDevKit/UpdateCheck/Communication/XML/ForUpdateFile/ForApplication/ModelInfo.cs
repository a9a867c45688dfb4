/*
 * Models one device in the application update-file request: serial number, name, spec, the
 * applications on it and a driver name. Driver starts as "Updater" on every new instance, and
 * deserialization keeps that value when the Driver element is absent. Because the AppInfo list is
 * marked XmlElement, each entry is written as a sibling AppInfo element directly under ModelInfo
 * with no wrapping list element, and an empty list writes none.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    [XmlRoot(ElementName = "ModelInfo")]
    public class ModelInfo
    {
        /// <summary>
        /// プロパティSerialNo値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "SerialNo")]
        public string SerialNo { get; set; }

        /// <summary>
        /// プロパティName値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// プロパティSpec値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "Spec")]
        public string Spec { get; set; }

        /// <summary>
        /// プロパティAppInfo値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "AppInfo")]
        public List<AppInfo> AppInfo { get; set; }

        /// <summary>
        /// プロパティDriver値を所得・設定します。 
        /// </summary>
        [XmlElement(ElementName = "Driver")]
        public string Driver { get; set; } = "Updater";

    }

}
