/*
 * Asks the device over PJL whether it can show its lifetime page count, sending a fixed DINQUIRE
 * PAGECNTFUNC request through the shared PJLCommandCommon query path and reducing the reply to a
 * yes or no.
 */
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;

using System.Threading.Tasks;
using System.Threading;


namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.LifePageCountPJL
{
    public class LifePageCountPJLCommand : PJLCommandCommon, ILifePageCountPJLCommand
    {
        private const string EnableDisplayLifePageCountData = "1";

        public LifePageCountPJLCommand() : base("@PJL DINQUIRE PAGECNTFUNC", "@PJL DINQUIRE PAGECNTFUNC")
        {
        }

        /// <summary> ライフページカウントの表示が可能か取得します。
        /// </summary>
        /// <param name="communication"> 通信モジュール</param>
        /// <param name="token"> トークン </param>
        /// <returns>表示が可能な場合はtrueを返します</returns>
        public async Task<bool> QueryIsEnableDisplayLifePageCountAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            var data = await QueryAsyncRawData(communication, token).ConfigureAwait(false);
            // Only a payload exactly equal to "1" counts as enabled; "0", a value with surrounding
            // spaces, or a null payload all give false.
            return data.DataStringWithoutPjlCommand == EnableDisplayLifePageCountData;
        }
    }
}
