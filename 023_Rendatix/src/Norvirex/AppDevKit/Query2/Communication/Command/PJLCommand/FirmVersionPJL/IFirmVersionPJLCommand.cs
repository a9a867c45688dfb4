/*
 * Interface for a PJL command that reads firmware information from a device over a PJL channel and
 * returns it as FirmwareInformation; the cancellation token is optional.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.USB;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL
{
    /// <summary>
    /// ファーム情報取得_PJLコマンドのインターフェース
    /// </summary>
    public interface IFirmVersionPJLCommand
    {
        Task<FirmwareInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);
    }
}
