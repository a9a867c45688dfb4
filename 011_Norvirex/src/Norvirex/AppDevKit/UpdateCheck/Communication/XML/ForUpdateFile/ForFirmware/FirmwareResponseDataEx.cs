/*
 * Defines uppercase-element XmlSerializer shapes for a firmware update response, plus an extension
 * that deserializes a RESPONSEINFO string into them through XMLHelper. The version-check code
 * reuses the application VersionCheckResult enum.
 */
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Utility;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForFirmware
{
    [XmlRoot(ElementName ="FIRMUPDATEINFO")]
    public class FirmwareUpdateInfoForFirmware
    {
        /// <summary>
        /// This parses the same way as the application response: non-numeric text falls back to 0
        /// (UpdateExists). The string defaults to "2" (NoData) when the element is missing.
        /// </summary>
        public VersionCheckResult VersionCheck =>
             int.TryParse(VersionCheckString, out int result) ?
                (VersionCheckResult)result :
                 default(VersionCheckResult);
        [XmlElement(ElementName = "MEMORYVERSION")]
        public string MemoryVersion { get; set; }
        [XmlElement(ElementName="FIRMID")]
        public string FirmID { get; set; }
        [XmlElement(ElementName = "LATESTVERSION")]
        public string LatestVersion { get; set; }
        [XmlElement(ElementName = "PATH")]
        public string Path { get; set; }
        /// <summary>
        /// Unlike the application response, where DlTime is an int, the download time stays a
        /// string. Non-numeric text in it therefore does not make deserialization fail.
        /// </summary>
        [XmlElement(ElementName = "DLTIME")]
        public string DownloadTime { get; set; }
        [XmlElement(ElementName = "VERSIONCHECK")]
        public string VersionCheckString {get;set;} = "2";

    }
    
    [XmlRoot(ElementName = "RESPONSEINFO")]
    public class ResponseInfoForFirmware
    {
        [XmlElement(ElementName = "FIRMUPDATEINFO")]
        public FirmwareUpdateInfoForFirmware FirmUpdateInfo { get; set; }
    }

    public static class ResponseInfoForFirmwareHelper
    {
        public static ResponseInfoForFirmware ToResponseInfoForFirmware( this string xmlString )
        {
            return XMLHelper.ToDeserialize<ResponseInfoForFirmware>( xmlString );
        }
    }
}
