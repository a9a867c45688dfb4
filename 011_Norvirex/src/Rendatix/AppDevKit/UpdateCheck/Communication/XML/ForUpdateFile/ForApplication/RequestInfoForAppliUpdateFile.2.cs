/*
 * Turns an application's information into XML request bodies for application update files, one for
 * each version. ToRequestInfoForAppliUpdateFile builds a single ModelInfo that lists every
 * version's ID and version. It then pairs each version with a request that holds that shared
 * ModelInfo and a downloader setting carrying the version's application ID and the inspect mode.
 * ToXMLString serializes a request through XMLManager, and the attributed classes fix the element
 * names and order of the resulting XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Xml;
using System.Xml.Serialization;
using Rendatix.AppDevKit.UpdateCheck.Communication.XML.Utility;
using Rendatix.AppDevKit.UpdateCheck.Enviroment;
using Rendatix.AppDevKit.UpdateCheck.Models.Applications;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    public static class RequestInfoHelperForApplication
    {
        public static string ToXMLString(this RequestInfoForAppliUpdateFile self)
        {
            return new XMLManager().Serialize(self);
        }

        public static IEnumerable<KeyValuePair<ApplicationVersion, RequestInfoForAppliUpdateFile>> ToRequestInfoForAppliUpdateFile(
            this ApplicationsInformation application,
            IOSEnviroment os,
            InspectMode mode = InspectMode.Off
            )
        {
            // This is built once and eagerly, because its list is materialized, so every request
            // yielded below references the same ModelInfo instance. For versions A and B, both
            // requests list A and B under AppInfo, while their AppDownloaderSetting carries A's or
            // B's ID.
            var modelInfo = application.ToModelInfo(os, mode);

            // The query is deferred: nothing beyond ModelInfo is built until the result is
            // enumerated, and each enumeration creates fresh request objects.
            return application
                .ApplicationVersions
                .Select(v => new
                {
                    v,
                    setting = v.ToAppDownloaderSetting(mode)
                })
                .Select(a =>
                    new
                    {
                        a,
                        requestInfo = new RequestInfoForAppliUpdateFile
                        {
                            AppDownloaderSetting = a.setting,
                            ModelInfo = modelInfo,
                        }
                    })
                .Select(a => new KeyValuePair<ApplicationVersion, RequestInfoForAppliUpdateFile>(a.a.v, a.requestInfo)
            );
        }

        static ModelInfo ToModelInfo(
            this ApplicationsInformation application,
            IOSEnviroment os, 
            InspectMode mode = InspectMode.Off)
        {
            var info = application
                    .ApplicationVersions
                    .Select(v => v.ToAppInfo());
            
            return new ModelInfo
            {
                SerialNo = application.ID,
                Name = application.Name,
                Spec = application.Language,
                AppInfo = info.ToList(),

            };
        }

        /// <summary>
        /// InspectMode is written as its integer value, so On serializes as 1 and Off as 0.
        /// </summary>
        static AppDownloaderSetting ToAppDownloaderSetting(
            this ApplicationVersion appVersion, 
            InspectMode mode = InspectMode.Off) => new AppDownloaderSetting
        {
            AppId = appVersion.ApplicationID,
            InspectMode = (int)mode,
        };

        static AppInfo ToAppInfo(this ApplicationVersion appVersion) => new AppInfo
        {
            Id = appVersion.ApplicationID,
            Version = appVersion.Version
        };

    }

    [XmlRoot(ElementName = "RequestInfo")]
    public class RequestInfoForAppliUpdateFile
    {
        /// <summary>
        /// Order puts ModelInfo before AppDownloaderSetting in the output. XmlSerializer requires
        /// the Order setting on every serialized member once any one member has it.
        /// </summary>
        [XmlElement(ElementName = "ModelInfo", Order = 1)]
        public ModelInfo ModelInfo { set; get; }

        [XmlElement(ElementName = "AppDownloaderSetting", Order = 2)]
        public AppDownloaderSetting AppDownloaderSetting { get; set; }

    }


    [XmlRoot(ElementName = "ModelInfo")]
    public class ModelInfo
    {
        [XmlElement(ElementName = "SerialNo")]
        public string SerialNo { set; get; }
        [XmlElement(ElementName = "Name")]
        public string Name { set; get; }
        [XmlElement(ElementName = "Spec")]
        public string Spec { set; get; }

        /// <summary>
        /// Because XmlElement is on a list, each AppInfo is written as a repeated AppInfo element
        /// directly inside ModelInfo, with no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "AppInfo")]
        public List<AppInfo> AppInfo { set; get; }

    }


    [XmlRoot(ElementName = "AppInfo")]
    public class AppInfo
    {
        [XmlElement(ElementName = "Id")]
        public string Id { set; get; }
        [XmlElement(ElementName = "Version")]
        public string Version { set; get; }

    }

    [XmlRoot(ElementName = "AppDownloaderSetting")]
    public class AppDownloaderSetting
    {
        [XmlElement(ElementName = "AppId")]
        public string AppId { set; get; }
        [XmlElement(ElementName = "InspectMode")]
        public int InspectMode { set; get; }

    }
}
