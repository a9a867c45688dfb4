using Norvirex.AppDevKit.UpdateCheck.Models.Applications;
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.UpdateCheck.Models
{
    /// <summary>
    /// アップデートチェック結果
    /// </summary>
    public class UpdateCheckResult
    {
        /// <summary>
        /// Either list may be null and becomes empty, so neither property is ever null.
        /// </summary>
        public UpdateCheckResult(IEnumerable<FirmwareUpdateInformation> firmwareUpdateResultList, IEnumerable<ApplicationsUpdateInformation> applicationsUpdateResultList)
        {
            this.FirmwareUpdateResultList = firmwareUpdateResultList?.ToList() ?? new List<FirmwareUpdateInformation>();
            this.ApplicationsUpdateResultList = applicationsUpdateResultList?.ToList() ?? new List<ApplicationsUpdateInformation>();
        }

        /// <summary>
        /// A bare null argument matches both one-list constructors and does not compile. Cast it to
        /// pick one.
        /// </summary>
        public UpdateCheckResult(IEnumerable<FirmwareUpdateInformation> firmwareUpdateResultList)
            : this(firmwareUpdateResultList, null)
        {
        }

        public UpdateCheckResult(IEnumerable<ApplicationsUpdateInformation> applicationsUpdateResultList)
            : this(null, applicationsUpdateResultList)
        {
        }

        /// <summary>
        /// ファームウェアごとの結果
        /// </summary>
        public List<FirmwareUpdateInformation> FirmwareUpdateResultList { get; }

        /// <summary>
        /// アプリケーションごとの結果
        /// </summary>
        public List<ApplicationsUpdateInformation> ApplicationsUpdateResultList { get; }
    }
}
