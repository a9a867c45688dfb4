/*
 * Joins the Update Tool's parsed response with the applications the caller asked about, giving one
 * ApplicationsUpdateInformation per input entry. Each entry is matched to a response ModelInfo by
 * OrderNumber, then each of its application versions is matched to a FirmInfo by Id. Matched pairs
 * receive the FirmupdateTool Jump value and NewVersion, while anything unmatched falls back to
 * constructors that carry no update data.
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
    /// UpdateToolから受け取ったデータをApplicationsUpdateInformationにマッピングする
    /// </summary>
    internal static class ApplicationUpdateInformationHelper
    {
       
        /// <summary>
        /// 引数のApplicationsInformationWithOrderNumberにUpdateToolから受け取ったデータを反映する
        /// </summary>
        /// <param name="responseInfo"></param>
        /// <returns></returns>
        public static IEnumerable<ApplicationsUpdateInformation> ToUpdateInformation(this IEnumerable<ApplicationsInformationWithOrderNumber> self, ResponseInfo responseInfo)
        {
            // Select is lazy, so the lookups run each time the result is enumerated, reading
            // responseInfo at that moment rather than at this call.
            return self.Select(a => a.TosUpdateInformation(responseInfo));
        }

        /// <summary>
        /// 引数のApplicationsInformationWithOrderNumberにUpdateToolから受け取ったデータを反映する
        /// </summary>
        /// <param name="responseInfo"></param>
        /// <returns></returns>
        public static ApplicationsUpdateInformation TosUpdateInformation(this ApplicationsInformationWithOrderNumber self, ResponseInfo responseInfo)
        {
            // The first ModelInfo whose OrderNumber equals this entry's wins, and later duplicates
            // are ignored. A null response or null ModelInfo list yields null through the
            // null-conditional chain, and string equality is ordinal, so differences in case or
            // whitespace prevent a match.
            var modelInfo = responseInfo?.ModelInfo?.FirstOrDefault(m => m.OrderNumber == self.OrderNumber);

            // With no matching model, the one-argument constructor is used and no per-version
            // pairs are built. Otherwise every version gets a pair, matched or not.
            return modelInfo != null ?
              new ApplicationsUpdateInformation(self.ApplicationsInformation, self.ApplicationsInformation.ApplicationVersions.Select(v => v.CreateUpdateInformation(modelInfo))) :
                new ApplicationsUpdateInformation(self.ApplicationsInformation);

        }

        /// <summary>
        /// ApplicationVersionから引数のmodelInfoの情報を使用して、ApplicationVersion,UpdateInformationのペアを作る
        /// </summary>
        /// <param name="self"></param>
        /// <param name="modelInfo"></param>
        /// <returns></returns>
        private static KeyValuePair<ApplicationVersion, UpdateInformation> CreateUpdateInformation(this ApplicationVersion self, ResponseModelInfo modelInfo)
        {
            // Application versions are looked up by ApplicationID among the same FirmInfo elements
            // that firmware versions use; the first equal Id wins.
            var firmInfo = modelInfo?.FirmInfo?.FirstOrDefault(f => f.Id == self.ApplicationID);

            // Jump is null when FirmupdateTool is absent, but NewVersion is still passed. An
            // unmatched version gets a parameterless UpdateInformation, so the keys always mirror
            // ApplicationVersions one to one.
            return firmInfo != null ?
                new KeyValuePair<ApplicationVersion, UpdateInformation>(self, new UpdateInformation(firmInfo.FirmupdateTool?.Jump, firmInfo.NewVersion)) :
                new KeyValuePair<ApplicationVersion, UpdateInformation>(self, new UpdateInformation());

        }

    }

}
