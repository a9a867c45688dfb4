/*
 * Reads the device's supply-type OID with one SNMP request and turns the raw value into a
 * SuppliesMethodType through SuppliesMethodTypeParser. DeviceInformationMibCommand calls it once
 * the capability list reports SupplyMethodType.
 */
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.SupplyMethod;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB.SupplyMethodMIB
{
    public class SupplyMethodMibCommand
    {
        public async Task<SuppliesMethodType> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var rawValue = await new SingleMibCommand().SendAsync(factory, ipAddress, new OID_BrInfoSupplyType(), token).ConfigureAwait(false);
            return new SuppliesMethodTypeParser().Parse(rawValue);
        }
    }
}
