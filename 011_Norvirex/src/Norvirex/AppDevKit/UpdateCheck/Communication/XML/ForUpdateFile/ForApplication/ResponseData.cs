/*
 * Defines the XmlSerializer shapes for an application update response: a ResponseInfo root holding
 * one UpdateInfo element.
 */
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    [XmlRoot( ElementName = "UpdateInfo" )]
    public class UpdateInfo
    {
        /// <summary>
        /// Parses the raw string on each read. "1" gives DonotNeedToUpdate, while non-numeric text
        /// such as "abc" falls back to 0, which is UpdateExists. A number outside 0–2 is cast to an
        /// undefined enum value.
        /// </summary>
        public VersionCheckResult VersionCheck =>
             int.TryParse( VersionCheckString, out int result ) ?
                (VersionCheckResult)result :
                 default(VersionCheckResult);
        [XmlElement( ElementName = "AppId" )]
        public string AppId { get; set; }
        [XmlElement( ElementName = "LatestVersion" )]
        public string LatestVersion { get; set; }
        [XmlElement(ElementName = "Path")]
        public string Path { get; set; }
        [XmlElement(ElementName = "DlTime")]
        public int DlTime { get; set; }
        [XmlElement( ElementName = "VersionCheck" )]
        public string VersionCheckString {get;set;} = "2";
    }
    
    [XmlRoot( ElementName = "ResponseInfo" )]
    public class ResponseInfoForAppliUpdateFile
    {
        [XmlElement( ElementName = "UpdateInfo" )]
        public UpdateInfo UpdateInfo { get; set; }
    }
}
