/*
 * Queries a device's maintenance information MIB and turns the raw bytes into supply status
 * entries. Three commands share a base that stores the supply order list, the life page count flag
 * and the supplies method. Each command reads one or both maintenance OIDs through
 * SingleMibCommand and passes the bytes to BrInfoMaintenanceParser together with the order list
 * and the flag. BrInfoMaitenance2MibCommand can also report whether the device answers the second
 * OID at all.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB
{
    public class BrInfoMaintenancePrinterMibCommand : BrInfoMaintenancePrinterMibCommandCommon
    {
        public BrInfoMaintenancePrinterMibCommand(List<SuppliesBaseInformation> orderList, bool isEnableDisplyaLifePageCount, SuppliesMethodType suppiesMethod) : base(orderList, isEnableDisplyaLifePageCount, suppiesMethod)
        {
        }

        public async override Task<List<ISupplyStatus>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var command = new SingleMibCommand();
            var mib = new OID_BrInfoManintenance();
            // rawData goes to the parser exactly as returned, including null when the device gave
            // no value.
            var rawData = await command.SendAsync(factory, ipAddress, mib, token).ConfigureAwait(false);

            var parser = new BrInfoMaintenanceParser();
            return parser.Parse(OrderList, IsEnableDisplyaLifePageCount, rawData);
        }
    }

    public class BrInfoMaintenancePrinterMibCommandEx : BrInfoMaintenancePrinterMibCommandCommon
    {
        public BrInfoMaintenancePrinterMibCommandEx(List<SuppliesBaseInformation> orderList, bool isEnableDisplyaLifePageCount, SuppliesMethodType suppiesMethod) : base(orderList, isEnableDisplyaLifePageCount, suppiesMethod)
        {
        }


        public async override Task<List<ISupplyStatus>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var command = new SingleMibCommand();
            {
                var mib = new OID_BrInfoManintenance();
                // A missing reply becomes an empty array, so the parser always receives two
                // entries, the first OID's bytes and then the second's, even when one read fails.
                var rawData1 = await command.SendAsync(factory, ipAddress, mib, token).ConfigureAwait(false) ?? new byte[0];
                
                var mib2 = new OID_BrInfoManintenance2();
                var rawData2 = await command.SendAsync(factory, ipAddress, mib2, token).ConfigureAwait(false) ?? new byte[0];

                var parser = new BrInfoMaintenanceParser();
                // Uses the parser overload that takes a list of byte arrays; the list order
                // matches the order of the requests.
                return parser.Parse(OrderList, IsEnableDisplyaLifePageCount, new List<byte[]>() { rawData1, rawData2 });
            }
        }
    }


    public class BrInfoMaitenance2MibCommand : BrInfoMaintenancePrinterMibCommandCommon
    {
        public BrInfoMaitenance2MibCommand(List<SuppliesBaseInformation> orderList, bool isEnableDisplyaLifePageCount, SuppliesMethodType suppiesMethod) : base(orderList, isEnableDisplyaLifePageCount, suppiesMethod)
        {
        }

        public async override Task<List<ISupplyStatus>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var command = new SingleMibCommand();
            var mib = new OID_BrInfoManintenance2();
            var rawData = await command.SendAsync(factory, ipAddress, mib, token).ConfigureAwait(false);

            var parser = new BrInfoMaintenanceParser();
            return parser.Parse(OrderList, IsEnableDisplyaLifePageCount, rawData);
        }

        /// <summary>
        /// Sends the same request as QueryAsync and returns true for any non-null reply, even an
        /// empty one; the bytes are not parsed.
        /// </summary>
        public async Task<bool> IsSupportedAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var command = new SingleMibCommand();
            var mib = new OID_BrInfoManintenance2();
            var rawData = await command.SendAsync(factory, ipAddress, mib, token).ConfigureAwait(false) ;
            return (rawData != null);
        }
    }

    /// <summary>
    /// Holds the settings given at construction, which are read-only afterwards; OrderList keeps
    /// the caller's list reference rather than a copy.
    /// </summary>
    public abstract class BrInfoMaintenancePrinterMibCommandCommon : IBrInfoMaintenancePrinterMibCommand
    {
        public List<SuppliesBaseInformation> OrderList { get; }

        public abstract Task<List<ISupplyStatus>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);

        public bool IsEnableDisplyaLifePageCount { get; }
        public SuppliesMethodType SuppiesMethod { get; }

        public BrInfoMaintenancePrinterMibCommandCommon(List<SuppliesBaseInformation> orderList, bool isEnableDisplyaLifePageCount, SuppliesMethodType suppiesMethod)
        {
            this.OrderList = orderList;
            this.IsEnableDisplyaLifePageCount = isEnableDisplyaLifePageCount;
            this.SuppiesMethod = suppiesMethod;
        }
    }
}
