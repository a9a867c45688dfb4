/*
 * Reads the character set of one localization entry on the device. QueryRawDataAsync returns the
 * raw integer, and QueryAsync converts it to a DeviceCharset via DeviceCharsetHelper. The index
 * normally comes from PrtGeneralCurrentLocalizationMibCommand, as CodeSetMIBCommand chains them.
 */
using Rendatix.AppDevKit.Query2.Communication.Command.Common.Message;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB.CodeSetMIB
{
    /// <summary>
    /// 指定した言語の文字セット情報を取得するコマンドクラス
    /// </summary>
    public class PrtLocalizationCharacterSetMibCommand
    {
        /// <summary>
        /// 指定言語の文字セット情報を取得するメソッド：取得MIBのDataType Integer
        /// </summary>
        /// <param name="factory">ファクトリー</param>
        /// <param name="ipAddress">IPアドレスを格納したアドレスグラス</param>
        /// <param name="index">言語インデックス</param>
        /// <param name="token">割り込み通知トークン</param>
        /// <returns>文字セットの生データを返す</returns>
        public async Task<int?> QueryRawDataAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            int index,
            CancellationToken? token = null)
        {
            // The index is passed into the OID object, so each call addresses the character-set
            // value of that specific localization entry.
            var mib = new OID_PrtLocalizationCharacterSet(index);

            // The raw nullable integer from SingleMibCommand is returned as is, so null reaches
            // the caller when no value was obtained.
            var result = await new SingleMibCommand().SendAsync(factory, ipAddress, mib, token);

            return result;
        }

        /// <summary>
        /// 指定言語の文字セット情報を取得するメソッド 
        /// </summary>
        /// <param name="factory">ファクトリー</param>
        /// <param name="ipAddress">IPアドレスを格納したアドレスグラス</param>
        /// <param name="index">言語インデックス</param>
        /// <param name="token">割り込み通知トークン</param>
        /// <returns>文字セット情報を返す</returns>
        public async Task<DeviceCharset> QueryAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            int index,
            CancellationToken? token = null)
        {
            // A null raw value is handed to the helper unchanged, so the mapping of null, and of
            // any unrecognized code, is decided entirely by DeviceCharsetHelper.Change.
            var rawEncoding = await QueryRawDataAsync(factory, ipAddress, index, token);

            return DeviceCharsetHelper.Change(rawEncoding);
        }
    }
}
