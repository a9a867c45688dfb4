/*
 * Gathers the scan counters of a device. It first lists the scan source types with
 * ScanSourceMIBCommand, then reads one counter per source with ScanCountMIBCommand. It pairs each
 * type with its count and skips sources whose counter read returns null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB.ScanSourceMIB;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Rendatix.AppDevKit.Query2.Device.ScanCountInfo;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB
{
    public class ScanCountMibCommand : IScanCountMibCommand
    {
        public async Task<List<ScanCountInformation>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, System.Threading.CancellationToken? token = null)
        {
            // The sources come back in table order, and the walk stops at the first unknown entry,
            // so the result keeps that order.
            var sourceList = await new ScanSourceMIBCommand().QueryAsync(factory, ipAddress, token);
            var result = new List<ScanCountInformation>();

            foreach (var sourceType in sourceList)
            {
                // Each counter is a separate request sent after the previous one finishes, so a
                // device with n sources costs n counter reads on top of the source walk.
                var count = await new ScanCountMIBCommand().QueryAsync(
                    factory,
                    ipAddress,
                    sourceType,
                    token);

                // A null count drops the source silently, so the result can be shorter than the
                // source list or empty.
                if (count != null)
                {
                    result.Add(new ScanCountInformation(sourceType, (int)count));
                }
            }

            return result;
        }
    }
}
