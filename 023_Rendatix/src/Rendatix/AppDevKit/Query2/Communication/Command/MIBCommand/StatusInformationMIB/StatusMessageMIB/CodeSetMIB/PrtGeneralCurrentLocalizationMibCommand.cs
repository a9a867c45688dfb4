/*
 * Reads the device's current localization index as a single SNMP value and returns it as a
 * nullable integer.
 */
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB.CodeSetMIB
{
    /// <summary>
    /// 現在のlocalizationインデックスを取得するコマンドクラス
    /// </summary>
    public class PrtGeneralCurrentLocalizationMibCommand
    {
        /// <summary>
        /// localizationインデックスを取得するメソッド
        /// </summary>
        /// <param name="factory">ファクトリー</param>
        /// <param name="ipAddress">IPアドレスを格納したアドレスグラス</param>
        /// <param name="token">割り込み通知トークン</param>
        /// <returns>localizationインデックスを返す</returns>
        public async Task<int?> QueryAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            CancellationToken? token = null)
        {
            var mib = new OID_PrtGeneralCurrentLocalization();

            // SingleMibCommand performs the request. Its nullable result passes through unchanged,
            // and CodeSetMIBCommand treats null as "charset unknown".
            var value = await new SingleMibCommand().SendAsync(factory, ipAddress, mib, token);

            return value;
        }
    }
}
