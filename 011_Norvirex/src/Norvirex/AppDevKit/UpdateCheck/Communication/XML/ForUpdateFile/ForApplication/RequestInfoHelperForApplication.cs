/*
 * Turns an application description into update requests, one per application version, and
 * serializes a request to XML. ToRequestInfoForAppliUpdateFile builds the model block once, then
 * maps each version through ToAppDownloaderSetting and pairs that version with its request. For
 * example, versions A and B give two pairs: A with AppId A and B with AppId B. Both share a
 * ModelInfo that lists A and B.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Utility;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    /// <summary>
    /// UpdateAppアプリケーションアップデート用のXMLファイル作成helperクラス
    /// </summary>
    public static class RequestInfoHelperForApplication
    {
        /// <summary>
        /// アプリケーションのアップデートのRequestファイルをXmlStringに変換するメソッド
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToXMLString( this RequestInfoForAppliUpdateFile self )
        {
            return new XMLManager().Serialize( self );
        }

        /// <summary>
        /// AppliInfosをUpdateリクエスト用のInfoに変換するメソッド
        /// </summary>
        /// <param name="application"></param>
        /// <returns></returns>
        public static IEnumerable<KeyValuePair<ApplicationVersion,RequestInfoForAppliUpdateFile>> ToRequestInfoForAppliUpdateFile(
            this ApplicationsInformation application, IOSEnviroment os, InspectMode mode = InspectMode.Off )
        {
            // A single ModelInformationForRequest instance is referenced by every request, so a
            // change made through one request shows in all of them. It lists every version, not
            // only the one a request is for.
            var modelInfo = application.ToModelInfo(os, mode);
            // The query is lazy: the settings and request objects are built anew each time the
            // result is enumerated. Enumerating twice therefore yields different request
            // instances, which still share modelInfo.
            return application.ApplicationVersions.
                Select( v => new { v, setting = v.ToAppDownloaderSetting( mode ) } ).
                Select( a => new 
                {
                a,
                requestInfo = new RequestInfoForAppliUpdateFile()
                    {
                        AppDownloaderSetting = a.setting,
                        ModelInfo = modelInfo,
                    }
                })
                .Select(a=>new KeyValuePair<ApplicationVersion,RequestInfoForAppliUpdateFile>(a.a.v,a.requestInfo));
        }

        /// <summary>
        /// アプリケーションからリクエストデータのModelInfoに変換するメソッド
        /// </summary>
        /// <param name="application">アプリケーション</param>
        /// <param name="os"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        static ModelInformationForRequest ToModelInfo(
            this ApplicationsInformation application, IOSEnviroment os, InspectMode mode = InspectMode.Off )
        {
            // This is materialized by ToList below, so AppInfo reflects ApplicationVersions as
            // they are at the time of the call. Spec is filled from Language.
            var appiInfos = application.ApplicationVersions.Select( v => v.ToAppInfo() );
            return new ModelInformationForRequest()
            {
                SerialNumber = application.ID,
                Name = application.Name,
                Spec = application.Language,
                AppInfo = appiInfos.ToList()
            };
        }

        /// <summary>
        /// ApplicationVersionをリクエスト用SettingFileのデータに変換するメソッド
        /// </summary>
        /// <param name="appVersion"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        static AppDownloaderSettingForRequest ToAppDownloaderSetting(
            this ApplicationVersion appVersion, InspectMode mode = InspectMode.Off )
        {
            // The cast sends 1 for On and its aliases, and 0 for Off and its aliases.
            return new AppDownloaderSettingForRequest()
            {
                AppId = appVersion.ApplicationID,
                InspectMode = (int)mode
            };
        }

        static AppInfoForRequest ToAppInfo( this ApplicationVersion appVersion)
        {
            return new AppInfoForRequest()
            {
                Id = appVersion.ApplicationID,
                Version = appVersion.Version
            };
        }
    }
}
