/*
 * Checks a whole list of firmware information entries for updates in one call, returning a single
 * UpdateCheckResult; mode and token are optional.
 */
using Norvirex.AppDevKit.UpdateCheck.Communication;
using Norvirex.AppDevKit.UpdateCheck.Models;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace FirmwareUpdateCheckLib.FirmUpdateServer
{
    public interface IUpdateChecker
    {
        Task<UpdateCheckResult> CheckUpdatesForUpdateToolAsnyc(IEnumerable<FirmwareInformation> firmwareInformationList, InspectMode mode = default(InspectMode), CancellationToken? token = null);
    }
}
