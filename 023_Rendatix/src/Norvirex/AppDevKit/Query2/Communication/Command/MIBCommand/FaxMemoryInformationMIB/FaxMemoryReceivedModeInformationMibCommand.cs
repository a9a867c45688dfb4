/*
 * Collects a device's fax memory receive mode information from two kinds of single-OID queries.
 * The supported-modes table is read first and then the current mode. Both are converted through
 * ToFaxMemoryReceivedModeType and combined into a FaxMemoryReceivedModeInformation.
 */
using System;
using System.Collections.Generic;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using System.Threading;
using System.Threading.Tasks;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB
{
    public class FaxMemoryReceivedModeInformationMibCommand
    {
        public async Task<FaxMemoryReceivedModeInformation> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // 取得可能状態一覧
            var supportedModes = await QueryFaxMemoryReceivedSupportModesAsync(factory, ipAddress, token).ConfigureAwait(false);
            // 現在の状態
            var currentMode = await QueryCurrentFaxMemoryReceivedModeAsync(factory, ipAddress, token).ConfigureAwait(false);

            // 返却
            return new FaxMemoryReceivedModeInformation(currentMode, supportedModes);
        }

        private async Task<IEnumerable<FaxMemoryReceivedModeType>> QueryFaxMemoryReceivedSupportModesAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var list = new List<FaxMemoryReceivedModeType>();
            // Indices 1 to 99 are read until the first missing value, and a value that is not a
            // defined mode is skipped without ending the loop. For example, defined values at 1
            // and 2, an undefined value at 3 and nothing at 4 give a two-item list after four
            // requests.
            for (int index = 1; index < 100; index++)
            {
                var oid = new OID_FaxReceiveModeSupportEx(index);
                var objValue = await new SingleMibCommand().SendAsync(factory, ipAddress, oid, token).ConfigureAwait(false);
                if (objValue.HasValue == false)
                {
                    break;
                }

                var result = ToFaxMemoryReceivedModeType(objValue.Value);
                if (result != FaxMemoryReceivedModeType.Unknown)
                {
                    list.Add(result);
                    // Cancellation is checked here only after a recognised mode is added; the
                    // token is also passed to each request.
                    token?.ThrowIfCancellationRequested();
                }
            }

            return list;
        }

        private async Task<FaxMemoryReceivedModeType> QueryCurrentFaxMemoryReceivedModeAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {   // SNMPコマンド作成
            var oid = new OID_FaxCurrentReceiveMode();
            var objValue = await new SingleMibCommand().SendAsync(factory, ipAddress, oid, token).ConfigureAwait(false);
            // A missing current mode means NotSupported, while a value that is present but not a
            // defined mode becomes Unknown.
            if (objValue.HasValue == false)
            {
                return FaxMemoryReceivedModeType.NotSupported;
            }
            return ToFaxMemoryReceivedModeType(objValue.Value);
        }

        private FaxMemoryReceivedModeType ToFaxMemoryReceivedModeType(int receivedValue)
        {
            // Any integer outside the defined enum values maps to Unknown, so callers never
            // receive an undefined enum value.
            if (Enum.IsDefined(typeof(FaxMemoryReceivedModeType), receivedValue) == false)
            {
                return FaxMemoryReceivedModeType.Unknown;
            }
            return (FaxMemoryReceivedModeType)receivedValue;
        }
    }
}
