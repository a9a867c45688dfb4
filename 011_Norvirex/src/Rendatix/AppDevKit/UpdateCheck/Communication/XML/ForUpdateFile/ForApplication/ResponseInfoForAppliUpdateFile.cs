/*
 * Describes the update-file response XML and parses it. The response string is deserialized into a
 * ResponseInfo holding one UpdateInfo, whose VersionCheck text is read as a VersionCheckResult.
 */
using System.Net.Http;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Rendatix.AppDevKit.UpdateCheck.Communication.XML.Utility;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    public enum VersionCheckResult
    {
        /// <summary>
        /// No problem. Update needed.
        /// </summary>
        UpdateExists = 0, 

        /// <summary>
        /// No problem. No update needed.
        /// </summary>
        DonotNeedToUpdate,
        
        /// <summary>
        /// NoData.
        /// </summary>
        NoData,
    }


    [XmlRoot(ElementName="ResponseInfo")]
    public class ResponseInfoForAppliUpdateFile
    {
        [XmlElement(ElementName="UpdateInfo")]
        public UpdateInfo UpdateInfo { get; set; }
    }

    public static class ResponseInfoHelperForApplication
    {
        public static ResponseInfoForAppliUpdateFile ToResponseInfoForAppliUpdateFile(this string xmlString)
        {
            // If deserialization yields null or another type, an empty response with a null
            // UpdateInfo is returned instead.
            return new XMLManager().Deserialize(xmlString, typeof(ResponseInfoForAppliUpdateFile)) as ResponseInfoForAppliUpdateFile??new ResponseInfoForAppliUpdateFile();
        }
    }



    [XmlRoot(ElementName = "UpdateInfo")]
    public class UpdateInfo
    {
        /// <summary>
        /// "1" maps to DonotNeedToUpdate and "2" to NoData. Text that is not an integer maps to
        /// UpdateExists, while an integer outside the enum, such as "7", is cast through unchanged.
        /// </summary>
        public VersionCheckResult VersionCheck => int.TryParse(this.VersionCheckString, out var res) ? (VersionCheckResult)res : VersionCheckResult.UpdateExists;

        [XmlElement(ElementName = "VersionCheck")]
        public string VersionCheckString { get; set; } = ((int)VersionCheckResult.NoData).ToString();

        [XmlElement(ElementName = "AppId")]
        public string AppId { get; set; }

        [XmlElement(ElementName = "LatestVersion")]
        public string LatestVersion { get; set; }

        [XmlElement(ElementName = "Path")]
        public string Path { get; set; }

        [XmlElement(ElementName = "DlTime")]
        public int DlTime { get; set; }

    }

}
