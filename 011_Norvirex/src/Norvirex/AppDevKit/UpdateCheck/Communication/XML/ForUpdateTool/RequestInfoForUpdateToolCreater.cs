/*
 * Builds the RequestInfo sent to the update tool from firmware and application records that
 * already carry order numbers. Every overload ends in the two-list version, which turns each
 * record into a ModelInfo and hands the combined sequence, with the OS details, to ToRequestInfo.
 */
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.UpdateCheck.Enviroment;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    class RequestInfoForUpdateToolCreater
    {
        public RequestInfo CreateRequestInfo(IEnumerable<Common.FirmwareInformationWithOrderNumber> firmwareInformationList, IEnumerable<Common.ApplicationsInformationWithOrderNumber> applicationInformationList, IOSEnviroment osEnviroment, InspectMode mode = InspectMode.Off)
        {
            // A null list becomes an empty one, so a request may hold only firmware, only
            // applications, or neither; the Select is deferred and runs when ToRequestInfo calls
            // ToList.
            IEnumerable<ModelInfo> firmwareModelInfo = firmwareInformationList?.Select(f => f.ToModelInfo()) ?? new List<ModelInfo>();
            IEnumerable<ModelInfo> applicationModelInfo = applicationInformationList?.Select(f => f.ToModelInfo()) ?? new List<ModelInfo>();
            // Firmware entries are always listed ahead of application entries in the resulting
            // ModelInfo list.
            return firmwareModelInfo.Concat(applicationModelInfo).ToRequestInfo(osEnviroment);
        }

        public RequestInfo CreateRequestInfo(IEnumerable<Common.FirmwareInformationWithOrderNumber> firmwareInformationList, IOSEnviroment osEnviroment, InspectMode mode = InspectMode.Off)
        {
            return this.CreateRequestInfo(firmwareInformationList, null, osEnviroment, mode);
        }

        public RequestInfo CreateRequestInfo(IEnumerable<Common.ApplicationsInformationWithOrderNumber> applicationInformationList, IOSEnviroment osEnviroment, InspectMode mode = InspectMode.Off)
        {
            return this.CreateRequestInfo(null, applicationInformationList, osEnviroment, mode);
        }


        public RequestInfo CreateRequestInfo(Common.FirmwareInformationWithOrderNumber firmwareInformation, IOSEnviroment osEnviroment, InspectMode mode = InspectMode.Off)
        {
            // A single record is wrapped in a one-item list; a null record is not skipped here and
            // would reach ToModelInfo as a null entry.
            var firmwareInformatoinList = new List<Common.FirmwareInformationWithOrderNumber>();
            firmwareInformatoinList.Add(firmwareInformation);
            return this.CreateRequestInfo(firmwareInformatoinList, osEnviroment, mode);
        }

        public RequestInfo CreateRequestInfo(Common.ApplicationsInformationWithOrderNumber applicationInformation, IOSEnviroment osEnviroment, InspectMode mode = InspectMode.Off)
        {
            var applicationInformatoinList = new List<Common.ApplicationsInformationWithOrderNumber>();
            applicationInformatoinList.Add(applicationInformation);
            return this.CreateRequestInfo(applicationInformatoinList, osEnviroment, mode);
        }
    }
}
