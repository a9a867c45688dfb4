/*
 * Lists the cartridge numbers and colors that a device reports over SNMP. QueryAsync walks table
 * indexes 1 to 32. For each index it awaits one request for the number and then one for the color,
 * so a full walk takes up to 64 sequential requests. The walk ends at the first index where either
 * query yields null.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;

using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB.SupplyCartridgeNumberMIB
{
   public class SupplyCartridgeNumberMibCommand
    {

        /// <summary>
        /// Results follow index order; if index 1 already has no number, the method returns an
        /// empty list.
        /// </summary>
        public async Task<IEnumerable<SupplyCartridgeNumberInformation>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var new_supplyCartridgeNumberList = new List<SupplyCartridgeNumberInformation>();
            // size=32
            foreach (var index in Enumerable.Range(1, 32).ToList())
            {
                // cartridge number
                var supplyModelNumber = await QuerySupplyModelNumberAsync(index, factory, ipAddress, token).ConfigureAwait(false);
                // A null number marks the end of the device's table; later indexes are not
                // queried, even if they would hold entries.
                if (supplyModelNumber == null)
                {
                    break;
                }

                // color
                var detailedType = await QuerySupplyModelColorAsync(index, factory, ipAddress, token).ConfigureAwait(false);
                // A null color also ends the walk, and the number already read for this index is
                // dropped.
                if (detailedType == null)
                {
                    break;
                }

                new_supplyCartridgeNumberList.Add(new SupplyCartridgeNumberInformation(detailedType.Value, supplyModelNumber));
            }


            return new_supplyCartridgeNumberList;
        }

        private async Task<string> QuerySupplyModelNumberAsync(int index, IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // cartridge number
            var supplyModelNumberResponse = await new SingleMibCommand().SendAsync(factory, ipAddress, new OID_SupplyCartridgeNumber(index), token).ConfigureAwait(false);
            // The ?. operator keeps a null response null, so the end check in QueryAsync still
            // works. Trim('\0') strips NUL padding from both ends, e.g. "ABC\0\0" becomes "ABC".
            return supplyModelNumberResponse?.Trim('\0');
        }

        private async Task<SuppliesDetailedType?> QuerySupplyModelColorAsync(int index, IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // color
            var supplyModelColorResponse = await new SingleMibCommand().SendAsync(factory, ipAddress, new OID_SupplyCartridgeColor(index), token).ConfigureAwait(false);
            if (supplyModelColorResponse != null)
            {
                // Codes 1 to 4 map to black, cyan, magenta and yellow. Any other non-null code,
                // e.g. 0 or 5, gives Unknown, and QueryAsync still adds that entry.
                switch (supplyModelColorResponse)
                {
                    case 1:
                        return SuppliesDetailedType.Black;
                    case 2:
                        return SuppliesDetailedType.Cyan;
                    case 3:
                        return SuppliesDetailedType.Magenta;
                    case 4:
                        return SuppliesDetailedType.Yellow;
                    default:
                        return SuppliesDetailedType.Unknown;
                }
            }

            // Null only when no color value came back, which QueryAsync treats as the end of the
            // table.
            return null;

        }

    }
}
