/*
 * Interface for a PJL command that reads a device's status information over a PJL channel. Besides
 * that result, it exposes the PJL base strings it holds and whether supply queries are supported.
 * It also exposes whether the life page count is enabled, the method and sequence used to read
 * supplies, and a local status message through GetLocalStatusMessage.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
    /// <summary>
    /// ステータス情報PJLコマンドのInterface
    /// </summary>
    public interface IStatusInformationPJLCommand
    {
        Task<StatusInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);

        List<PJLCommandBaseString> PjlCommandBaseStrings { get; }

        /// <summary>消耗品情報取得をサポートしているか</summary>
        bool IsSupportedQuerySupplies { get; }

        /// <summary>ライフページカウントの機能が有効なのか</summary>
        bool IsEnableDisplyaLifePageCount { get; }

        /// <summary>消耗品情報の取得方式</summary>
        SuppliesMethodType SupplyMethodType { get; }

        /// <summary>消耗品情報の取得シーケンス</summary>
        List<SuppliesBaseInformation> SupplyBaseInformationList { get; }

        ILocalStatusMessage GetLocalStatusMessage();
    }
}
