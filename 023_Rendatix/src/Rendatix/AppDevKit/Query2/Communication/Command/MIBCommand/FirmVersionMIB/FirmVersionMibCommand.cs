/*
 * Collects the firmware version strings a device reports and parses them into one
 * FirmwareInformation. QueryRawDataMibDataAsync reads the version entries at indexes 1 to 32 in
 * order, one request each, and stops at the first null reply. QueryAsync hands the collected list
 * to FirmwareVersionParser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.Firmversion;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Rendatix.AppDevKit.Query2.ETC.Logger;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.FirmVersionMIB
{
    public class FirmVersionMibCommand
    {
        public async Task<List<string>> QueryRawDataMibDataAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            System.Threading.CancellationToken? token = null)
        {
            var result = new List<string>();
            // Indexes start at 1 and cap at 32, so the list holds at most 32 strings even if the
            // device reports more.
            foreach (var i in Enumerable.Range(1, 32))
            {
                var item = new OID_FirmwareVersionBase(i);

                var raw = await new SingleMibCommand().SendAsync(factory, ipAddress, item, token);
                // The first missing entry ends the walk. If entries 1 to 3 answer and 4 does not,
                // four requests are sent, three strings are kept, and entries after 4 are never
                // read.
                if (raw == null)
                {
                    break;
                }
                // Each raw string is logged before it is stored, so the debug output mirrors the
                // list handed to the parser.
                QueryDebug.WriteLine(raw);
                result.Add(raw);
            }

            return result;
        }

        public async Task<FirmwareInformation> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress,
            System.Threading.CancellationToken? token = null)
        {
            var rawFirmVersion = await QueryRawDataMibDataAsync(factory, ipAddress, token);

            return new FirmwareVersionParser().Parse(rawFirmVersion);
        }
    }
}
