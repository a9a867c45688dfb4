/*
 * Reads the device's function-capability MIB value with one SNMP request and parses it into
 * DeviceFunctionCapability values.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceFunctionCapabilityMIB
{
    public class DeviceFucntionCapabilityMibCommand
    {
        public async Task<DeviceFunctionCapability[]> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var mibCommand = new SingleMibCommand();
            // The optional token is handed on to SendAsync, and ConfigureAwait(false) keeps the
            // continuation off the caller's context.
            var value = await mibCommand.SendAsync(factory, ipAddress, new OID_BrFuncCapability(), token).ConfigureAwait(false);

            var parser = new DeviceFunctionCapabilitiesParser();
            // ToArray materializes the parser's sequence, so the caller gets a fixed array.
            return parser.Parse(value).ToArray();
        }
    }
}
