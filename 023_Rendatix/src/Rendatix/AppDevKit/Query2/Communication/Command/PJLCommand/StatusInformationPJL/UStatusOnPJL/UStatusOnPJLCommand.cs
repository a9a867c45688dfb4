/*
 * Wraps the USTATUS device query: it sends the command text given to the base class and parses the
 * raw reply into a UStatusInformation.
 */
using System.Threading;
using System.Threading.Tasks;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.Status.UStatus;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.UStatusOnPJL
{
    /// <summary>
    /// 「@PJL USTATUS DEVICE=ON」 or 「@PJL USTATUS DEVICE」を発行するクラスです。
    /// </summary>
    public class UStatusOnPJLCommand : PJLCommandCommon
    {
        public UStatusOnPJLCommand() : base("@PJL USTATUS DEVICE=ON", "@PJL USTATUS DEVICE")
        {
        }

        /// <summary>
        /// UStatusInformationを取得します。
        /// </summary>
        public async Task<UStatusInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            var rawString = await this.QueryAsyncRawString(communication, token);

            // The reply string is passed whole to UStatusParser, and its result is returned
            // unchanged.
            return new UStatusParser().Parse(rawString);
        }
    }
}
