/*
 * Asks the device over SNMP whether the life page count display is enabled by reading one MIB
 * value.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB.LifePageCountMIB
{
    public class LifePageCountMibCommand
    {
        const int On = 1;

        public async Task<bool> QueryIsEnableDisplyaLifePageCountAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var isEnable = await new SingleMibCommand().SendAsync(factory, ipAddress, new OID_BrLifePagecntFunction(), token).ConfigureAwait(false);
            // Only a response equal to On (1) gives true; any other value, e.g. 0 or 2, gives
            // false.
            return isEnable == On;
        }
    }
}
