/*
 * Finds the character set the device uses for its text in two dependent SNMP reads: first the
 * currently active localization index, then the character set of that localization entry.
 */
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB.CodeSetMIB
{
    /// <summary>
    /// プリンター本体の文字セット情報を取得するコマンドクラス
    /// </summary>
    public class CodeSetMIBCommand
    {
        /// <summary>
        /// プリンター本体の文字セット情報を取得するメソッド
        /// </summary>
        /// <param name="factory">ファクトリー</param>
        /// <param name="ipAddress">IPアドレスを格納したアドレスグラス</param>
        /// <param name="token">割り込み通知トークン</param>
        /// <returns>文字セット情報を返す</returns>
        public async Task<Common.Message.DeviceCharset> QueryAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            CancellationToken? token = null)
        {
            // まず現在localizeされている言語を取得する
            var localizationIndex = await new PrtGeneralCurrentLocalizationMibCommand().QueryAsync(factory, ipAddress, token);
            // Without an index there is no row to address, so Unknown is returned and the second
            // request is never sent.
            if (localizationIndex == null)
            {
                return Common.Message.DeviceCharset.Unknown;
            }

            // localizeされている言語の文字セットを取得する
            var charset = await new PrtLocalizationCharacterSetMibCommand().QueryAsync(factory, ipAddress, localizationIndex.Value, token);

            return charset;
        }
    }
}
