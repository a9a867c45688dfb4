/*
 * Turns a firmware description into update requests, one per firmware version, and serializes a
 * request to XML. ToRequestInfoForFirmware builds one FirmUpdateInfo block and shares it across
 * all requests. That block holds the model name with prefixModelName appended, the serial, the
 * spec and a list of every firmware ID and version. Each request also gets its own tool info
 * carrying that version's FirmID, a fixed OS string and the inspect mode as an int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Utility;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForFirmware
{
    /// <summary>
    /// UpdateAppファームウェアアップデート用のXMLファイル作成helperクラス
    /// </summary>
    public static class RequestInfoHelperForFirmare
    {
        /// <summary>
        /// ファームウェアのアップデートのRequestファイルをXmlStringに変換するメソッド
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToXMLString(this RequestInfoForFirmware self)
        {
            return new XMLManager().Serialize(self);
        }

        /// <summary>
        /// FirmwareInformationをUpdateリクエスト用のInfoに変換するメソッド
        /// </summary>
        /// <param name="firmInfo"></param>
        /// <returns></returns>
        public static IEnumerable<KeyValuePair<FirmwareVersion, RequestInfoForFirmware>> ToRequestInfoForFirmware(this FirmwareInformation firmInfo, IOSEnviroment os, string prefixModelName = null, InspectMode mode = InspectMode.Off)
        {
            // This is built once before the query, so every request references the same
            // FirmUpdateInformationForRequest instance.
            var firmUpdateInformation = firmInfo.ToFirmUpdateInformation(prefixModelName);
            // The query is lazy, so tool info and request objects are rebuilt on each enumeration.
            // For example, firmware versions F1 and F2 give two pairs. Their tool infos carry
            // FirmID F1 and F2, and both point at one firm list holding F1 and F2.
            return firmInfo.FirmVersions.
                Select(v => new { v, toolInfo = v.ToFirmUpdateToolInformationForRequest(os, mode) }).
                Select(a => new { a, requestInfo = new RequestInfoForFirmware() { FirmUpdateToolInfo = a.toolInfo, FirmUpdateInfo = firmUpdateInformation } }).
                Select(a => new KeyValuePair<FirmwareVersion, RequestInfoForFirmware>(a.a.v, a.requestInfo));
        }

        /// <summary>
        /// FirmwareVersionをUpdateNoticeリクエスト用のUpdateToolInformationに変換するメソッド
        /// </summary>
        /// <param name="firm">firmVersion</param>
        /// <returns></returns>
        static FirmUpdateToolInformationForRequest ToFirmUpdateToolInformationForRequest(
            this FirmwareVersion firm, IOSEnviroment os, InspectMode mode = InspectMode.Off)
        {
            // InspectMode is sent as 1 for On and its aliases and 0 for Off and its aliases.
            return new FirmUpdateToolInformationForRequest()
            {
                FirmID = firm.FirmID,
                OS = "WIN_NATIVE",
                InspectMode = (int)mode
            };
        }

        /// <summary>
        /// FirmInformationをリクエスト用のFirmUpdateInformationに変換するメソッド
        /// </summary>
        /// <returns></returns>
        static FirmUpdateInformationForRequest ToFirmUpdateInformation(
            this FirmwareInformation firmInfo, string prefixModelName = null)
        {
            return new FirmUpdateInformationForRequest()
            {
                ModelInfo = firmInfo.ToModelInformation(prefixModelName)
            };
        }

        /// <summary>
        /// ModelInformationをリクエスト用のModelInformationに変換するメソッド
        /// </summary>
        /// <param name="firmInfo"></param>
        /// <returns></returns>
        static ModelInformationForRequest ToModelInformation(
            this FirmwareInformation firmInfo, string prefixModelName = null)
        {
            // prefixModelName is appended after the model name, so "M10" with "-X" becomes
            // "M10-X". A null value adds nothing, because string concatenation treats null as
            // empty.
            return new ModelInformationForRequest()
            {
                Name = firmInfo.ModelName + prefixModelName,
                SerialNumber = firmInfo.SerialNumber,
                Spec = firmInfo.Spec,
                FirmInfo = firmInfo.ToFirmInformation()
            };
        }


        /// <summary>
        /// FirmInformationをリクエスト用のFirmInformationに変更するメソッド
        /// </summary>
        /// <param name="firmInfo"></param>
        /// <returns></returns>
        static FirmInformationForRequest ToFirmInformation( this FirmwareInformation firmInfo )
        {
            // This lists every firmware version of the device, so each request reports all of
            // them, not only the one it asks about. ToList fixes the list when the request is
            // built.
            return new FirmInformationForRequest()
            {
                Firms = firmInfo.FirmVersions.Select( f => new FirmForRequest
                {
                    ID = f.FirmID,
                    Version = f.Version
                } ).ToList()
            };
        }
    }
}
