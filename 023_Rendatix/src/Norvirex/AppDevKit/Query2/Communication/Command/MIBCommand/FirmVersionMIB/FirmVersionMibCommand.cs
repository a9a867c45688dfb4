/*
 * Reads firmware information from a device through a sequence of indexed MIB OIDs and parses the
 * raw strings with FirmwareVersionParser. QueryAsync first tries the regular firmware OIDs at
 * indexes 1 to 32. If none answers, it switches to the ADS3 path. That path reads the indexed ADS3
 * OIDs plus a separate main-version OID, then builds a result whose version list holds only the
 * MAIN entry, carrying the separately read version. Every raw value read is written through
 * QueryDebug.
 */
using Norvirex.AppDevKit.Query2.Communication.Command;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Firmversion;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.ETC.Logger;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FirmVersionMIB
{
    /// <summary>
    /// Firmware Versionを取得するObjectQueryObject
    /// </summary>
    public class FirmVersionMibCommand
    {
        public async Task<List<string>> QueryRawDataMibDataAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var result = new List<string>();
            // Indexes run from 1 to 32 and stop at the first null. An empty string is still added
            // here, so the list holds at most 32 strings in index order.
            foreach (var index in Enumerable.Range(1, 32))
            {
                var oid = new OID_FirmwareVersionBase(index);
                var mibRawData = await new SingleMibCommand()
                    .SendAsync(factory, ipAddress, oid, token)
                    .ConfigureAwait(false);
                if (mibRawData == null)
                {
                    break;
                }

                QueryDebug.WriteLine(mibRawData);
                result.Add(mibRawData);
            }
            return result;
        } 
        /// <summary>
        /// Same loop over the ADS3 OIDs, except that an empty string also ends it, so every entry
        /// kept has content.
        /// </summary>
        public async Task<List<string>> QueryRawDataMibDataForADS3Async(
           IZenreNiaClientFactory factory,
           IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var result = new List<string>();
            foreach (var index in Enumerable.Range(1, 32))
            {
                var oid = new OID_FirmwareVersionBaseForADS3(index);
                var mibRawData = await new SingleMibCommand()
                    .SendAsync(factory, ipAddress, oid, token)
                    .ConfigureAwait(false);
                // Both null and "" count as the end of the ADS3 list.
                if (string.IsNullOrEmpty(mibRawData))
                {
                    break;
                }

                QueryDebug.WriteLine(mibRawData);
                result.Add(mibRawData);
            }
            return result;
        }

        /// <summary>
        /// ADS3用のメインのバージョンを取得
        /// </summary>
        private async Task<string> QueryMainFirmVersionForADS3Async(
           IZenreNiaClientFactory factory,
           IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            // A single read with no null check. A null result is logged and returned unchanged.
            var oid = new OID_MainFirmwareVersionForADS3();
            var mibRawData = await new SingleMibCommand()
                .SendAsync(factory, ipAddress, oid, token)
                .ConfigureAwait(false);
            QueryDebug.WriteLine(mibRawData);
            return mibRawData;
        }

        /// <summary>
        /// The main version is read before the indexed list. Model name, CType, serial number and
        /// spec come from the parsed list. When a MAIN entry exists, the returned version list has
        /// that one entry, with the FirmID kept and the version replaced, and all other parsed
        /// versions left out.
        /// </summary>
        public async Task<FirmwareInformation> QueryAsyncForADS3(
           IZenreNiaClientFactory factory,
           IBrIPAddress ipAddress,
           CancellationToken? token = null)
        {
            //base firmは普通に拾えるため、mainのみADS3用で拾いわける
            var mainVersion = await QueryMainFirmVersionForADS3Async(factory, ipAddress, token)
                .ConfigureAwait(false);
            var firmInfoMibRaws = await this.QueryRawDataMibDataForADS3Async(factory, ipAddress, token)
                    .ConfigureAwait(false);
            var result = new FirmwareVersionParser().Parse(firmInfoMibRaws);

            // Matched without regard to case. If no entry has FirmID MAIN, the parsed result
            // is returned as it is.
            var mainIDFirm = result.FirmVersions.FirstOrDefault(f => f.FirmID.ToUpper() == "MAIN");
            if (mainIDFirm == null)
            {
                return result;
            }

            //メインのみ入れ替える
            return new FirmwareInformation(
                result.ModelName, result.CType, result.SerialNumber, result.Spec,
                new List<FirmwareVersion>()
                {
                        new FirmwareVersion(mainIDFirm.FirmID, mainVersion),
                });
        }


        public async Task<FirmwareInformation> QueryAsync(
           IZenreNiaClientFactory factory,
           IBrIPAddress ipAddress,
           CancellationToken? token = null)
        {
            var firmInfoMibRaws = await this.QueryRawDataMibDataAsync(factory, ipAddress, token)
                .ConfigureAwait(false);
            // Any entry at all from the regular OIDs means the ADS3 path is not tried, even if
            // parsing finds no versions.
            if (firmInfoMibRaws.Count() > 0)
            {
                return new FirmwareVersionParser().Parse(firmInfoMibRaws);
            }

            //ADS3用のFF炸裂バージョンを拾う
            return await this.QueryAsyncForADS3(factory, ipAddress, token)
                .ConfigureAwait(false);
        }



    }
}
