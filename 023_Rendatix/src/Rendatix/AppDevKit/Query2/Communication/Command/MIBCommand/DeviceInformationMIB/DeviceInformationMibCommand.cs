/*
 * Works out what kind of device answers at an address and builds its device information from MIB
 * reads. DeviceInformationMibCommand.QueryAsync first runs DeviceTypeMibCommand, which reads the
 * print engine type and scan support values with SingleMibCommand. It then maps them through
 * BrPrinterModelType2DeviceType and passes the resulting type to CreateDeviceInformationAsync.
 * That method either builds scanner information with no further reads or fetches the supply order
 * list for every other type. The only state is the factory, address and token passed down each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB
{
    public class DeviceInformationMibCommand
    {
        public async Task<DeviceInformation> QueryAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            System.Threading.CancellationToken? token = null)
        {
            // The type must be known before any information is built, because
            // CreateDeviceInformationAsync decides on it whether a supply order query is sent at
            // all; only Type is taken from the result here.
            var typeInfo = await new DeviceTypeMibCommand().QueryAsync(factory, ipAddress, token);

            return await CreateDeviceInformationAsync(typeInfo.Type, factory, ipAddress, token);
        }

        public async Task<DeviceInformation> CreateDeviceInformationAsync(DeviceType deviceType,
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            System.Threading.CancellationToken? token = null)
        {
            // if device is scanner then skip to collect supplyOrder List
            if (deviceType == DeviceType.Scanner)
            {
                // Scanners return at once, so no request is sent and the token is unused on this
                // path.
                return DeviceInformation.CreateScannerDeviceInformation();
            }

            // Every type other than Scanner reaches this query, including Unknown and Box.
            var orderList = await new SupplyOrderMibCommand().QueryAsync(factory, ipAddress, token);
            
            return DeviceInformation.CreatePrinterDeviceInformation(deviceType, orderList);
        }
    }

    public class DeviceTypeData
    {
        public DeviceType Type { get; }
        public bool IsScanSupported { get; }

        public DeviceTypeData(DeviceType type, bool isScanSupported)
        {
            Type = type;
            IsScanSupported = isScanSupported;
        }
    }

    public class DeviceTypeMibCommand
    {
        public async Task<DeviceTypeData> QueryAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            System.Threading.CancellationToken? token = null)
        {
            // query printoer type
            var printOID = new OID_PrintEngineType();

            // Both reads run one after the other on fresh SingleMibCommand instances; nothing is
            // cached between them.
            var printType = await new SingleMibCommand().SendAsync(
                factory,
                ipAddress,
                printOID,
                token);

            // query scan support
            var networkScanOID = new OID_ScanSupport();

            var scanOptionData = await new SingleMibCommand().SendAsync(
                factory,
                ipAddress,
                networkScanOID,
                token);

            // A null reply to the scan support read counts as not supported, so a device that does
            // not answer this value is mapped as if it cannot scan.
            var isScanSupported = scanOptionData == null ? false : (bool)scanOptionData;

            // The same scan flag drives the type mapping and is kept in the result, so callers see
            // the value that chose the type.
            return new DeviceTypeData(BrPrinterModelType2DeviceType.Change(printType, isScanSupported), isScanSupported);
        }
    }

    public static class BrPrinterModelType2DeviceType
    {
        public static DeviceType Change(int? rawNum, bool isScanSupported)
        {
            // A missing reply or a number that is not a defined BrPrinterModelType member yields
            // Unknown before any cast. For example, a null read or a value outside the enum never
            // reaches the switch below.
            if (!rawNum.HasValue || !Enum.IsDefined(typeof(BrPrinterModelType), rawNum.Value))
            {
                return DeviceType.Unknown;
            }

            return Change((BrPrinterModelType)rawNum.Value,
                isScanSupported);
        }

        /// <summary>
        /// LED and laser engines both map to BrLite and inkjet maps to InkJet. OTHER_MODEL is the
        /// only case where the scan flag matters: it gives Box without scan support and Scanner
        /// with it. Any other defined member falls through to Unknown.
        /// </summary>
        public static DeviceType Change(this BrPrinterModelType self, bool isScanSupported)
        {
            switch (self)
            {
                case BrPrinterModelType.PRINT_LED:
                    return DeviceType.BrLite;
                case BrPrinterModelType.PRINT_LASER:
                    return DeviceType.BrLite;
                case BrPrinterModelType.PRINT_INKJET:
                    return DeviceType.InkJet;
                case BrPrinterModelType.OTHER_MODEL:
                    if (!isScanSupported)
                    {
                        return DeviceType.Box;
                    }
                    return DeviceType.Scanner;
            }
            return DeviceType.Unknown;
        }
    }
}
