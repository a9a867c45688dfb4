/*
 * Reads the device's current alert text as raw bytes over SNMP and decodes it into a string using
 * the device's own character set. The charset is determined first through CodeSetMIBCommand
 * because the bytes cannot be decoded without it. A null result means either the charset or the
 * bytes could not be obtained.
 */
using Rendatix.AppDevKit.Query2.Communication.Command.Common.Message;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB.CodeSetMIB;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB
{
    /// <summary>
    /// StatusMessageを取得するコマンドクラス
    /// </summary>
    public class StatusMessageMibCommand
    {
        /// <summary>
        /// StatusMessageを取得するメソッド
        /// </summary>
        /// <param name="factory">ファクトリー</param>
        /// <param name="ipAddress">IPアドレスを格納したアドレスグラス</param>
        /// <param name="token">割り込み通知トークン</param>
        /// <returns>状態表示情報文字列を返す</returns>
        public async Task<string> QueryAsync(          
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            CancellationToken? token = null)
        {
            var codeSetMIBCommand = new CodeSetMIBCommand();

            // The charset lookup costs up to two SNMP requests and must finish before the alert
            // bytes are fetched.
            var codeSet = await codeSetMIBCommand.QueryAsync(factory, ipAddress, token);
            if (codeSet == DeviceCharset.Unknown)
            {
                // Returning null here skips the alert request entirely. V3's IsSupported then
                // treats the device as unsupported.
                return null;
            }

            var statusMessageByteArraysMib = new OID_PrtAlertDescriptionByteArray();
            // The alert description is fetched through SingleMibCommand as a byte array.
            var statusMessageByteArrays = await new Command.MIBCommand.Utility.SingleMibCommand().SendAsync(factory, ipAddress, statusMessageByteArraysMib, token);
            if (statusMessageByteArrays == null)
            {
                return null;
            }

            // Decoding is delegated to StringConverter with the charset found above. An empty byte
            // array still reaches it, and whatever string it yields is returned.
            return new Common.Message.StringConverter().ConvertToString(statusMessageByteArrays, codeSet);
        }
    }
}
