/*
 * Fetches the device's current alert text, trying two SNMP sources in order. The first is the
 * vendor alert status description, decoded as UTF-8. Only when that yields null does the code look
 * up the device character set through CodeSetMIBCommand, then read the alert description byte
 * array and decode it with that set. The result is null when neither source gives a value or when
 * the character set is Unknown.
 */
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using System;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB
{
    using Norvirex.AppDevKit.Query2.Communication.Command.Common.Message;
    using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB.CodeSetMIB;
    using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
    using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
    using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
    using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
    using System.Threading.Tasks;
    using System.Threading;
    using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;

    public class StatusMessageMibCommand
    {
        public async Task<string> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            string firstTryMessage = await QueryAsyncByBrInfoAlertStatusDescriptionMIB(factory, ipAddress, token).ConfigureAwait(false);
            // An empty string from the first source is not null, so it is returned and the
            // fallback is not tried.
            return firstTryMessage != null ? firstTryMessage : await QueryAsyncByPrtAlertDescriptionByteArrayMIB(factory, ipAddress, token).ConfigureAwait(false);
        }

        private async Task<string> QueryAsyncByBrInfoAlertStatusDescriptionMIB(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var mibObject = new OID_BrInfoAlertStatusDescription();
            var statusDescription = await new SingleMibCommand().SendAsync(factory, ipAddress, mibObject, token).ConfigureAwait(false);

            // UTF-8 is fixed here rather than queried, so this path needs no character set lookup.
            return (statusDescription != null) ? new StringConverter().ConvertToString(statusDescription, DeviceCharset.CHARASET_UTF8) : null;
        }

        private async Task<string> QueryAsyncByPrtAlertDescriptionByteArrayMIB(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var codeSet = await (new CodeSetMIBCommand()).QueryAsync(factory, ipAddress, token);
            // Without a known character set the bytes cannot be decoded, so the byte-array read is
            // skipped.
            if (codeSet == DeviceCharset.Unknown)
            {
                return null;
            }

            var mibObject = new OID_PrtAlertDescriptionByteArray();
            var statusDescription = await new SingleMibCommand().SendAsync(factory, ipAddress, mibObject, token).ConfigureAwait(false);
            return (statusDescription != null) ? new StringConverter().ConvertToString(statusDescription, codeSet) : null;
        }
    }
}
