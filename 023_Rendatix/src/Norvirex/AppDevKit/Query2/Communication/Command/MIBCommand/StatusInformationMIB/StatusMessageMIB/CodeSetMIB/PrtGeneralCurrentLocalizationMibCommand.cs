/*
 * Reads the device's current localization index with a single SNMP query. The task from
 * SingleMibCommand is returned directly without awaiting, and a null result is left for the
 * caller. CodeSetMIBCommand treats null as meaning no index and stops there.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB.CodeSetMIB
{
    using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
    using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
    using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
    using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
    using System.Threading.Tasks;
    using System.Threading;
    using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;

    public class PrtGeneralCurrentLocalizationMibCommand
    {
        public Task<int?> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var mibObject = new OID_PrtGeneralCurrentLocalization();
            return new SingleMibCommand().SendAsync(factory, ipAddress, mibObject, token);
        }
    }
}
