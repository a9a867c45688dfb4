/*
 * Joins the update tool's reply with the records that were sent, producing update information per
 * application or firmware record. Each record first looks up its ModelInfo in the reply; without
 * one, it gets the constructor that takes no version results. With one, each of its versions looks
 * up a FirmInfo by ID and is paired with either an empty UpdateInformation or one built from the
 * reply's Jump and NewVersion. The two helper classes follow the same steps and differ only in
 * model types and the ID property.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    internal static class ApplicationUpdateInformationHelper
    {
        /// <summary>
        /// The result is deferred, so the reply is searched each time the sequence is enumerated,
        /// and changes made to responseInfo before then show in the result.
        /// </summary>
        public static IEnumerable<Models.Applications.ApplicationsUpdateInformation> ToUpdateInformation(this IEnumerable<Common.ApplicationsInformationWithOrderNumber> self, ResponseInfo responseInfo)
        {
            return self.Select(a => a.TosUpdateInformation(responseInfo));
        }

        public static Models.Applications.ApplicationsUpdateInformation TosUpdateInformation(this Communication.XML.Common.ApplicationsInformationWithOrderNumber self, ResponseInfo responseInfo)
        {
            // Matching is by order number only, and the first match wins; Target is not compared.
            // Application numbers start at 100, so they meet firmware numbers only when one request
            // holds 100 firmware records or more.
            var modelInfo = responseInfo?.ModelInfo?.FirstOrDefault(m => m.OrderNumber == self.OrderNumber);

            if (modelInfo == null)
            {
                return new Models.Applications.ApplicationsUpdateInformation(self.ApplicationsInformation);
            }

            // Example: a matched ModelInfo with a FirmInfo of Id X and NewVersion 2.0 gives
            // version X of this record UpdateInformation(jump, 2.0), while a version Y with no
            // FirmInfo gets an empty UpdateInformation.
            return new Models.Applications.ApplicationsUpdateInformation(self.ApplicationsInformation, self.ApplicationsInformation.ApplicationVersions.Select(v => v.CreateUpdateInformation(modelInfo)));
        }

        private static KeyValuePair<Models.Applications.ApplicationVersion, Models.UpdateInformation> CreateUpdateInformation(this Models.Applications.ApplicationVersion self, ResponseModelInfo modelInfo)
        {
            // The first FirmInfo whose Id equals the ApplicationID wins; later duplicates in the
            // reply are ignored.
            var firmInfo = modelInfo?.FirmInfo?.FirstOrDefault(f => f.Id == self.ApplicationID);

            if (firmInfo == null)
            {
                return new KeyValuePair<Models.Applications.ApplicationVersion, Models.UpdateInformation>(self, new Models.UpdateInformation());
            }

            // A FirmInfo without a FirmupdateTool block still counts as a match and passes a null
            // Jump along with the new version.
            return new KeyValuePair<Models.Applications.ApplicationVersion, Models.UpdateInformation>(self, new Models.UpdateInformation(
                                                                                                           firmInfo.FirmupdateTool?.Jump,
                                                                                                           firmInfo.NewVersion
                                                                                                       ));
        }
    }

    internal static class FirmwareUpdateInformationHelper
    {
        /// <summary>
        /// Deferred like the application version: matching runs only when the returned sequence is
        /// enumerated.
        /// </summary>
        public static IEnumerable<Models.Devices.FirmwareUpdateInformation> ToUpdateInformation(this IEnumerable<Communication.XML.Common.FirmwareInformationWithOrderNumber> self, ResponseInfo responseInfo)
        {
            return self.Select(f => f.ToUpdateInformation(responseInfo));
        }

        public static Models.Devices.FirmwareUpdateInformation ToUpdateInformation(this Communication.XML.Common.FirmwareInformationWithOrderNumber self, ResponseInfo responseInfo)
        {
            // The first ModelInfo with this order number wins, whatever its Target; application
            // replies are numbered from 100.
            var modelInfo = responseInfo?.ModelInfo?.FirstOrDefault(m => m.OrderNumber == self.OrderNumber);

            if (modelInfo == null)
            {
                // With no matching ModelInfo, only the firmware record is passed on, with no
                // per-version results.
                return new Models.Devices.FirmwareUpdateInformation(self.FirmwareInformation);
            }

            return new Models.Devices.FirmwareUpdateInformation(self.FirmwareInformation, self.FirmwareInformation.FirmVersions.Select(v => v.CreateUpdateInformation(modelInfo)));
        }

        private static KeyValuePair<Models.Devices.FirmwareVersion, Models.UpdateInformation> CreateUpdateInformation(this Models.Devices.FirmwareVersion self, ResponseModelInfo modelInfo)
        {
            // Versions are matched by FirmID against the FirmInfo Id, and the first match is used,
            // so a version missing from the reply falls through to the empty UpdateInformation
            // below.
            var firmInfo = modelInfo?.FirmInfo?.FirstOrDefault(f => f.Id == self.FirmID);

            if (firmInfo == null)
            {
                return new KeyValuePair<Models.Devices.FirmwareVersion, Models.UpdateInformation>(self, new Models.UpdateInformation());
            }

            return new KeyValuePair<Models.Devices.FirmwareVersion, Models.UpdateInformation>(self, new Models.UpdateInformation(
                                                                                                firmInfo?.FirmupdateTool?.Jump,
                                                                                                firmInfo.NewVersion
                                                                                         ));
        }
    }
}
