/*
 * Builds a DeviceInformation for one networked device from a chain of single-OID queries.
 * QueryAsync first reads the print engine type and scan support through DeviceTypeMibCommand, and
 * BrPrinterModelType2DeviceType turns them into a DeviceType. A scanner gets a result with no
 * further queries. For other devices the code checks the function capabilities for life page count
 * display and supply method. SupplyOrderMibCommand then walks the marker colorant table, names
 * each supply through String2SupplyDetailedType and attaches a cartridge number. Each command
 * object is created per call, so the queries share no state.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceFunctionCapabilityMIB;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB.LifePageCountMIB;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB.SupplyCartridgeNumberMIB;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.ETC.Logger;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB.SupplyMethodMIB;
using System;
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB
{
    public class DeviceInformationMibCommand
    {
        /// <summary>
        /// Runs in two steps: the device type read here decides whether
        /// CreateDeviceInformationAsync sends any supply queries at all.
        /// </summary>
        public async Task<DeviceInformation> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var deviceTypeData = await new DeviceTypeMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            return await CreateDeviceInformationAsync(deviceTypeData.Type, factory, ipAddress, token).ConfigureAwait(false);
        }

        public async Task<DeviceInformation> CreateDeviceInformationAsync(DeviceType deviceType, IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // Scanners get a fixed result, so none of the printer queries below are sent.
            if (deviceType == DeviceType.Scanner)
            {
                return DeviceInformation.CreateScannerDeviceInformation();
            }

            // The three queries run one after another, and the supply method is awaited before the
            // supply order query because that query stamps it onto every entry it creates.
            var isEnableDisplyaLifePageCount = await QueryIsEnableDisplayLifePageCount(factory, ipAddress, token).ConfigureAwait(false);
            // インクトナー取得方法クエリ
            var suppliesMethod = await QuerySuppiesMethodTypeAsync(factory, ipAddress, token).ConfigureAwait(false);
            // 残量情報取得
            var suppliesBaseInformations = await new SupplyOrderMibCommand().QueryAsync(factory, ipAddress, suppliesMethod, token).ConfigureAwait(false);

            // 返却
            return DeviceInformation.CreatePrinterDeviceInformation(
                deviceType,
                suppliesBaseInformations,
                isEnableDisplyaLifePageCount,
                suppliesMethod);
        }

        /// <summary>
        /// Returns true only when the capability list contains LifePageCountFunction and the life
        /// page count command itself reports the value as displayable. This helper and
        /// QuerySuppiesMethodTypeAsync each fetch the capability list on their own.
        /// </summary>
        private async Task<bool> QueryIsEnableDisplayLifePageCount(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // 繰り返しの寿命ページ数からSwitch値を取得する
            var capabilities = await new DeviceFucntionCapabilityMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            // 「残り寿命ページ数」が判定できなかった場合で「未設定」を判定できないので非表示設定とする
            if(capabilities.Any(f => f == DeviceFunctionCapability.LifePageCountFunction) == false)
            {
                return false;
            }

            // 未設定の判定を行っているメソッドを呼び出し、そこで問題なければ設定している値が入っているので表示してOK
            return await new LifePageCountMibCommand().QueryIsEnableDisplyaLifePageCountAsync(factory, ipAddress, token).ConfigureAwait(false);
        }

        /// <summary>
        /// Falls back to SuppliesMethodType.Unknown without sending the supply-type query when
        /// SupplyMethodType is absent from the device's capabilities.
        /// </summary>
        private async Task<SuppliesMethodType> QuerySuppiesMethodTypeAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // インクトナー取得方法クエリ
            var capabilities = await new DeviceFucntionCapabilityMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            if(capabilities.Any(f => f == DeviceFunctionCapability.SupplyMethodType) == false)
            {
                return SuppliesMethodType.Unknown;
            }

            return await new SupplyMethodMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Immutable pair of the mapped device type and the scan-support flag it was derived from.
    /// </summary>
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
        public async Task<DeviceTypeData> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // プリンタエンジンの種類を取得する

            // SNMPコマンド作成
            var oidPrintEngineType = new OID_PrintEngineType();
            // printType stays null when the device gives no value, and Change then maps it to
            // DeviceType.Other.
            var printType = await new SingleMibCommand().SendAsync(factory, ipAddress, oidPrintEngineType, token).ConfigureAwait(false);

            // スキャン機能サポート状態を取得する
            var oidScanSupport = new OID_ScanSupport();
            // A missing scan-support answer counts as not supported, which turns an OTHER_MODEL
            // engine into Unknown rather than Scanner.
            var isScanSupported = await new SingleMibCommand().SendAsync(factory, ipAddress, oidScanSupport, token).ConfigureAwait(false) ?? false;
            return new DeviceTypeData(BrPrinterModelType2DeviceType.Change(printType, isScanSupported), isScanSupported);
        }
    }

    public static class BrPrinterModelType2DeviceType
    {
        /// <summary>
        /// A null value or a number not defined in BrPrinterModelType yields Other before any cast,
        /// so an arbitrary integer is never cast into the enum.
        /// </summary>
        public static DeviceType Change(int? rawNum, bool isScanSupported)
        {
            // 範囲外であれば、"その他"という位置づけ
            if (rawNum.HasValue == false || Enum.IsDefined(typeof(BrPrinterModelType), rawNum.Value) == false)
            {
                return DeviceType.Other;
            }
            // The cast selects the enum overload below, not this method again.
            return Change((BrPrinterModelType)rawNum.Value, isScanSupported);
        }

        public static DeviceType Change(this BrPrinterModelType self, bool isScanSupported)
        {
            switch (self)
            {
                case BrPrinterModelType.PRINT_LED: return DeviceType.LedPrinter;
                case BrPrinterModelType.PRINT_LASER: return DeviceType.LedPrinter;
                case BrPrinterModelType.PRINT_INKJET: return DeviceType.InkPrinter;
                // OTHER_MODEL is split by scan support: true gives Scanner, which
                // CreateDeviceInformationAsync answers without supply queries, and false gives
                // Unknown.
                case BrPrinterModelType.OTHER_MODEL: return isScanSupported ? DeviceType.Scanner : DeviceType.Unknown;
                default: return DeviceType.Other;
            }
        }
    }

    public class SupplyOrderMibCommand
    {
        public async Task<List<SuppliesBaseInformation>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, SuppliesMethodType inkTonerMethodType, CancellationToken? token = null)
        {
            // The cartridge number list is read once up front and then searched for each colorant.
            var supplyCartridgeNumberInformations = await new SupplyCartridgeNumberMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);

            var result = new List<SuppliesBaseInformation>();

            // Colorant indices 1 to 32 are read in order, and the loop stops at the first index
            // with no value, so a gap ends the list. For example, answers at 1 to 4 and none at 5
            // give four entries and no request for 6 onward.
            foreach (var i in Enumerable.Range(1, 32))
            {
                var suppliesName = await new SingleMibCommand().SendAsync(factory, ipAddress, new OID_PrtMarkerColorant(i), token).ConfigureAwait(false);
                if (suppliesName == null)
                {
                    break;
                }
                QueryDebug.WriteLine(suppliesName);
                var supplyDetailedType = String2SupplyDetailedType.Change(suppliesName);
                // The first cartridge entry with the same detailed type wins, and no match leaves
                // the number null. Names that map to Unknown all look up the same Unknown entry.
                var cartridgeNumber = supplyCartridgeNumberInformations.FirstOrDefault(s => s.DetailedType == supplyDetailedType)?.SupplyCartridgeNumber;

                result.Add(new SuppliesBaseInformation(
                    SuppliesType.Ink_Toner,
                    supplyDetailedType,
                    inkTonerMethodType,
                    cartridgeNumber));
            }
            return result;
        }
    }


    public class String2SupplyDetailedType
    {
        private const string Black = "black";
        private const string Cyan = "cyan";
        private const string Magenta = "magenta";
        private const string Yellow = "yellow";

        public static SuppliesDetailedType Change(string rawData)
        {
            // Matching ignores case but is otherwise exact, so "Black" gives BlackInkToner while
            // any other text gives Unknown. The input must not be null, and SupplyOrderMibCommand
            // stops before passing one.
            switch (rawData.ToLower())
            {
                case Black: return SuppliesDetailedType.BlackInkToner;
                case Cyan: return SuppliesDetailedType.CyanInkToner;
                case Magenta: return SuppliesDetailedType.MagentaInkToner;
                case Yellow: return SuppliesDetailedType.YellowInkToner;
            }
            return SuppliesDetailedType.Unknown;
        }
    }
}
