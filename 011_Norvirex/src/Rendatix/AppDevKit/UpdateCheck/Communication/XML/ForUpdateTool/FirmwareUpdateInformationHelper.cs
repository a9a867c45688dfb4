/*
 * Maps the Update Tool's parsed response onto firmware entries, producing one
 * FirmwareUpdateInformation per input. It follows the same two-step match as the application
 * helper: model by OrderNumber, then each firmware version by FirmID against FirmInfo Id.
 * Unmatched models or versions get constructors without update data.
 */
using Rendatix.AppDevKit.UpdateCheck.Communication.XML.Common;
using Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool;
using Rendatix.AppDevKit.UpdateCheck.Models;
using Rendatix.AppDevKit.UpdateCheck.Models.Applications;
using Rendatix.AppDevKit.UpdateCheck.Models.Devices;
using System.Collections.Generic;
using System.Linq;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    /// <summary>
    /// UpdateToolから受け取ったデータをFirmwareUpdaterInformationにマッピングする
    /// </summary>
    internal static class FirmwareUpdateInformationHelper
    {
       
        /// <summary>
        /// 引数のFirmwareInformationWithOrderNumberにUpdateToolから受け取ったデータを反映する
        /// </summary>
        /// <param name="responseInfo"></param>
        /// <returns></returns>
        public static IEnumerable<FirmwareUpdateInformation> ToUpdateInformation(this IEnumerable<FirmwareInformationWithOrderNumber> self, ResponseInfo responseInfo)
        {
            // Because f is a single FirmwareInformationWithOrderNumber, the lambda binds to the
            // per-entry overload below rather than recursing into this one. Evaluation is deferred
            // until enumeration.
            return self.Select(f => f.ToUpdateInformation(responseInfo));
        }

        /// <summary>
        /// 引数のFirmwareInformationWithOrderNumberにUpdateToolから受け取ったデータを反映する
        /// </summary>
        /// <param name="responseInfo"></param>
        /// <returns></returns>
        public static FirmwareUpdateInformation ToUpdateInformation(this FirmwareInformationWithOrderNumber self, ResponseInfo responseInfo)
        {
            // The first model with an ordinal-equal OrderNumber is taken. A null response or null
            // model list gives null, and the whole entry then carries no update data.
            var modelInfo = responseInfo?.ModelInfo?.FirstOrDefault(m => m.OrderNumber == self.OrderNumber);

            // When a model matches, every FirmVersion yields a pair, so versions the response does
            // not mention still appear with empty update information.
            return modelInfo != null ?
                new FirmwareUpdateInformation(self.FirmwareInformation, self.FirmwareInformation.FirmVersions.Select(v => v.CreateUpdateInformation(modelInfo))) :
                new FirmwareUpdateInformation(self.FirmwareInformation);

        }

        /// <summary>
        /// FirmwareVersionから引数のmodelInfoの情報を使用して、FirmwareVersion,UpdateInformationのペアを作る
        /// </summary>
        /// <param name="self"></param>
        /// <param name="modelInfo"></param>
        /// <returns></returns>
        private static KeyValuePair<FirmwareVersion, UpdateInformation> CreateUpdateInformation(this FirmwareVersion self, ResponseModelInfo modelInfo)
        {
            // Matching is by exact string equality of FirmID and Id, and only the first FirmInfo
            // with that Id is used.
            var firmInfo = modelInfo?.FirmInfo?.FirstOrDefault(f => f.Id == self.FirmID);

            // Inside this branch firmInfo is non-null, and only FirmupdateTool may be missing, in
            // which case Jump passes as null alongside NewVersion.
            return firmInfo != null ?
                new KeyValuePair<FirmwareVersion, UpdateInformation>(self, new UpdateInformation(firmInfo?.FirmupdateTool?.Jump, firmInfo.NewVersion)) :
                new KeyValuePair<FirmwareVersion, UpdateInformation>(self, new UpdateInformation());

        }

    }

}
