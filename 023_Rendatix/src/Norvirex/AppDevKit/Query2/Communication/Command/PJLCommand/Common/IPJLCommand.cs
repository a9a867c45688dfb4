/*
 * Interface for a PJL command that exposes its base command string and runs the command over a PJL
 * channel. It returns the reply either as a raw string or as PJLResponceData, and the token is
 * optional.
 */
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common
{
    /// <summary>
    /// PJLコマンドのインターフェース
    /// </summary>
    public interface IPJLCommand
    {
        PJLCommandBaseString PjlCommandBaseString { get; }

        /// <summary>
        /// 指定Commandを実行し、結果(string)を取得する
        /// </summary>
        Task<string> QueryAsyncRawString(ICommunicationByPJL communication, CancellationToken? token = null);
        Task<PJLResponceData> QueryAsyncRawData(ICommunicationByPJL communication, CancellationToken? token = null);
    }
}
