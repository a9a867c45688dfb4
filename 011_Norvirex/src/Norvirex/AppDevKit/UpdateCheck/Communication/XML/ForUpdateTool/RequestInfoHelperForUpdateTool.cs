/*
 * Converts firmware and application records into the ModelInfo entries of a RequestInfo and
 * serializes that request to XML. Both record kinds share one ModelInfo shape: a Target code tells
 * them apart, their versions become FirmInfo Id/Version pairs, and an application's language
 * travels in the Spec field. ToRequestInfo then wraps the models with the OS version and locale
 * from the environment. The WithOrderNumber helpers attach positional order numbers before the
 * models are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Utility;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    internal static class RequestInfoHelperForUpdateTool
    {
        const string Target_Firmware = "0"; // ファームウェア
        const string Target_Application = "1"; // アプリケーション

        public static ModelInfo ToModelInfo(this Communication.XML.Common.FirmwareInformationWithOrderNumber self)
        {
            // ToList builds the FirmInfo list at once, so later changes to FirmVersions do not
            // reach the request; a record with three versions yields three FirmInfo entries.
            var firmInfoList = self.FirmwareInformation.FirmVersions.Select(f => new FirmInfo
                {
                    Id = f.FirmID,
                    Version = f.Version,
                }).ToList();

            return new ModelInfo
            {
                Name = self.FirmwareInformation.ModelName,
                OrderNumber = self.OrderNumber,
                Target = Target_Firmware,
                Spec = self.FirmwareInformation.Spec,
                FirmInfo = firmInfoList
            };
        }

        public static ModelInfo ToModelInfo(this Communication.XML.Common.ApplicationsInformationWithOrderNumber self)
        {
            // Applications reuse the FirmInfo type: ApplicationID is written as Id, and the reply
            // is matched back to the application by that same ID.
            var firmInfoList = self.ApplicationsInformation.ApplicationVersions.Select(f => new FirmInfo
                {
                    Id = f.ApplicationID,
                    Version = f.Version,
                }).ToList();

            return new ModelInfo
            {
                Name = self.ApplicationsInformation.Name,
                OrderNumber = self.OrderNumber,
                Target = Target_Application,
                Spec = self.ApplicationsInformation.Language,
                FirmInfo = firmInfoList
            };
        }

        public static RequestInfo ToRequestInfo(this ModelInfo self, IOSEnviroment os)
        {
            return ToRequestInfo(new[] { self }, os);
        }

        public static RequestInfo ToRequestInfo(this IEnumerable<ModelInfo> self, IOSEnviroment os)
        {
            // The os argument is read without a null check, so it must be non-null.
            var requestInfo = new RequestInfo
            {
                FirmupdateToolSetting = new FirmupdateToolSetting
                {
                    OsInfo = new OsInfo
                    {
                        Version = os.OSVersion,
                        Locale = os.Locale
                    }
                },
            };

            // A null sequence yields an empty ModelInfo list instead of a null property.
            requestInfo.ModelInfo = self?.ToList() ?? new List<ModelInfo>();

            return requestInfo;
        }

        public static string ToXMLString(this RequestInfo self)
        {
            return new XMLManager().Serialize(self);
        }

        /// <summary>
        /// The order number is the item's zero-based position, so it is only unique within one
        /// call; application numbers add 100 to theirs.
        /// </summary>
        public static IEnumerable<Communication.XML.Common.FirmwareInformationWithOrderNumber> ToFirmwareInformationWithOrderNumber(this IEnumerable<Norvirex.AppDevKit.UpdateCheck.Models.Devices.FirmwareInformation> self)
        {
            // The index overload of Select supplies i, so records A, B and C are paired with 0, 1
            // and 2; the result is deferred and is rebuilt on each enumeration.
            return self.Select((f, i) => new Communication.XML.Common.FirmwareInformationWithOrderNumber(f, i));
        }

        public static IEnumerable<Communication.XML.Common.ApplicationsInformationWithOrderNumber> ToApplicationInformationWithOrderNumber(this IEnumerable<Norvirex.AppDevKit.UpdateCheck.Models.Applications.ApplicationsInformation> self)
        {
            return self.Select((f, i) => new Communication.XML.Common.ApplicationsInformationWithOrderNumber(f, i));
        }

    }
}
