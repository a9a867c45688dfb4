/*
 * Three ways of reading printer supply status from maintenance data, all implementing
 * IBrInfoMaintenancePrinterMibCommand. BrInfoMaintenancePrinterMibCommand reads the first
 * maintenance block as bytes and parses it together with its supply order list.
 * BrInfoMaitenance2MibCommand reads the second block and parses it without any order list.
 * BrInfoMaintenancePrinterMibCommandEx runs both in turn and joins their results. The order list
 * is fixed at construction and is the only state each command keeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB
{
    public class BrInfoMaintenancePrinterMibCommand : IBrInfoMaintenancePrinterMibCommand
    {
        public BrInfoMaintenancePrinterMibCommand(List<SupplyBaseInformation> orderList)
        {
            this.OrderList = orderList;
        }

        public async Task<List<SupplyStatus>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, System.Threading.CancellationToken? token = null)
        {
            var item = new OID_BrInfoManintenance();

            byte[] info = await new SingleMibCommand().SendAsync(
                factory,
                ipAddress,
                item,
                token);

            // The stored order list goes to the parser along with the raw bytes; this command
            // never modifies it.
            return BrInfoMaintenance1Parser.Parse(this.OrderList, info);
        }

        public List<SupplyBaseInformation> OrderList { get; }
    }

    public class BrInfoMaintenancePrinterMibCommandEx : IBrInfoMaintenancePrinterMibCommand
    {
        public BrInfoMaintenancePrinterMibCommandEx(List<SupplyBaseInformation> orderList)
        {
            this.OrderList = orderList;
        }

        public async Task<List<SupplyStatus>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, System.Threading.CancellationToken? token = null)
        {
            // The basic read runs first with the same order list, and the second block is read
            // only after it completes.
            var supplyList = await new BrInfoMaintenancePrinterMibCommand(OrderList).QueryAsync(factory, ipAddress, token);

            var newSupplyList = await new BrInfoMaitenance2MibCommand().QueryAsync(factory, ipAddress, token);

            // Results from the first block come first, followed by those from the second, so
            // callers see statuses in that order.
            return supplyList.Concat(newSupplyList).ToList();
        }

        public List<SupplyBaseInformation> OrderList { get; }
    }

    public class BrInfoMaitenance2MibCommand : IBrInfoMaintenancePrinterMibCommand
    {
        /// <summary>
        /// Initialized to an empty list and never replaced, since this parser takes no order list;
        /// saving this command keeps an empty order list.
        /// </summary>
        public List<SupplyBaseInformation> OrderList { get; } = new List<SupplyBaseInformation>();

        public async Task<List<SupplyStatus>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, System.Threading.CancellationToken? token = null)
        {
            var item = new OID_BrInfoManintenance2();

            byte[] info = await new SingleMibCommand().SendAsync(
                factory,
                ipAddress,
                item,
                token);

            return BrInfoMaintenance2Parser.Parse(info);
        }
    }
}
