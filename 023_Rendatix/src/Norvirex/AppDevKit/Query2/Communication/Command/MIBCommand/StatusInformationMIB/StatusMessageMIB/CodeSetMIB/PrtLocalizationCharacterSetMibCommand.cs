/*
 * Reads the character set entry of one localization row and converts it to DeviceCharset.
 * QueryRawDataAsync addresses the row by the given index, which CodeSetMIBCommand takes from the
 * current localization query, and hands back the raw nullable number. QueryAsync awaits that
 * number and passes it, null included, to DeviceCharsetHelper.Change for the mapping.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB.CodeSetMIB
{
    using Norvirex.AppDevKit.Query2.Communication.Command.Common.Message;
    using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
    using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
    using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
    using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
    using System.Threading.Tasks;
    using System.Threading;
    using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;

    public class PrtLocalizationCharacterSetMibCommand
    {
        public Task<int?> QueryRawDataAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, int index, CancellationToken? token = null)
        {
            var mibObject = new OID_PrtLocalizationCharacterSet(index);
            return new SingleMibCommand().SendAsync(factory, ipAddress, mibObject, token);
        }

        public async Task<DeviceCharset> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, int index, CancellationToken? token = null)
        {
            var charaSetId = await QueryRawDataAsync(factory, ipAddress, index, token).ConfigureAwait(false);
            // How a null or unrecognized id maps to a DeviceCharset is decided entirely by
            // DeviceCharsetHelper.Change.
            return DeviceCharsetHelper.Change(charaSetId);
        }
    }
}
