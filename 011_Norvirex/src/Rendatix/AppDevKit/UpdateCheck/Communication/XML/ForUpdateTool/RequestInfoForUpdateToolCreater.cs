/*
 * Builds the RequestInfo sent to the Update Tool from firmware and application entries. Each
 * convenience overload funnels into the first one. That overload turns every firmware entry and
 * then every application entry into a ModelInfo, concatenates them with firmware first, and hands
 * the sequence and the OS environment to ToRequestInfo.
 */
using System.Collections.Generic;
using System.Linq;
using Rendatix.AppDevKit.UpdateCheck.Communication.XML.Common;
using Rendatix.AppDevKit.UpdateCheck.Enviroment;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    /// <summary>
    /// Update Toolに渡すデータを作成するクラス
    /// </summary>
    internal class RequestInfoForUpdateToolCreater
    {
        public RequestInfo CreateRequestInfo(IEnumerable<FirmwareInformationWithOrderNumber> firmwareInformationList, IEnumerable<ApplicationsInformationWithOrderNumber> applicationInformationList, IOSEnviroment osEnviroment, InspectMode mode = InspectMode.Off)
        {
            // A null list becomes an empty one, so either argument may be null. Select is
            // deferred, so ToModelInfo runs only when the concatenated sequence is enumerated.
            IEnumerable<ModelInfo> modelInfoList =
                firmwareInformationList?
                .Select(f => f.ToModelInfo()) ??
                new List<ModelInfo>();
            IEnumerable<ModelInfo> applicationModelInfoList =
                            applicationInformationList?
                            .Select(f => f.ToModelInfo()) ??
                            new List<ModelInfo>();

            // All firmware models precede all application models in the sequence passed on.
            return modelInfoList.Concat(applicationModelInfoList).ToRequestInfo(osEnviroment);


        }

        /// <summary>
        /// Passing null for applications relies on the ?? fallback above, so no application models
        /// are added.
        /// </summary>
        public RequestInfo CreateRequestInfo(IEnumerable<FirmwareInformationWithOrderNumber> firmwareInformationList, IOSEnviroment osEnviroment, InspectMode mode = InspectMode.Off)
        {
            return CreateRequestInfo(firmwareInformationList, null, osEnviroment, mode);
        }

        public RequestInfo CreateRequestInfo(IEnumerable<ApplicationsInformationWithOrderNumber> applicationInformationList, IOSEnviroment osEnviroment, InspectMode mode = InspectMode.Off)
        {
            return CreateRequestInfo(null, applicationInformationList, osEnviroment, mode);
        }

        public RequestInfo CreateRequestInfo(FirmwareInformationWithOrderNumber firmwareInformation, IOSEnviroment osEnviroment, InspectMode mode = InspectMode.Off)
        {
            // IEnumerableに対応しない旧言語対応を兼ねている
            var list = new List<FirmwareInformationWithOrderNumber>();
            // The entry is added even when null. The list itself is then non-null, so the ??
            // fallback does not apply and a null element reaches ToModelInfo as is.
            list.Add(firmwareInformation);

            // A List of firmware entries binds to the IEnumerable firmware overload, not back to
            // this single-entry one.
            return CreateRequestInfo(list, osEnviroment, mode);
        }

        public RequestInfo CreateRequestInfo(ApplicationsInformationWithOrderNumber applicationInformation, IOSEnviroment osEnviroment, InspectMode mode = InspectMode.Off)
        {
            // IEnumerableに対応しない旧言語対応を兼ねている
            var list = new List<ApplicationsInformationWithOrderNumber>();
            // As with firmware, a null entry is kept in the list. The call below then binds to the
            // IEnumerable application overload.
            list.Add(applicationInformation);

            return CreateRequestInfo(list, osEnviroment, mode);
        }


    }
}
