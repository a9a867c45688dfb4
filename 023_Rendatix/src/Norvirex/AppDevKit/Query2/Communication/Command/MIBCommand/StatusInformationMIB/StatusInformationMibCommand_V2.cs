/*
 * Reads a device's status over SNMP and combines it with locally resolved message text and supply
 * data. QueryAsync fetches the device status code in one SNMP request, then asks the
 * LocalStatusMessage for the text and status type matching that code. Finally it runs the
 * maintenance command to get the supply list. Both collaborators come from the constructor and may
 * be null; a missing one is replaced by a default rather than causing an error.
 */
using CommonData = Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Command.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.Common.Message;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using Norvirex.Common.DeviceControl;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB
{
    public class StatusInformationMibCommand_V2 : IStatusInformationMibCommand
    {
        private IBrInfoMaintenancePrinterMibCommand BrInfoMaintenancePrinterMibCommand { get; }
        private ILocalStatusMessage LocalStatusMessage { get; }

        public StatusInformationMibCommand_V2(IBrInfoMaintenancePrinterMibCommand brInfoMaintenancePrinterMibCommand, ILocalStatusMessage localStatusMessage)
        {
            this.BrInfoMaintenancePrinterMibCommand = brInfoMaintenancePrinterMibCommand;
            this.LocalStatusMessage = localStatusMessage;
        }

        public IBrInfoMaintenancePrinterMibCommand GetBrInfoMaintenancePrinterMibCommand()
        {
            return this.BrInfoMaintenancePrinterMibCommand;
        }

        public ILocalStatusMessage GetLocalStatusMessage()
        {
            return this.LocalStatusMessage;
        }

        public async Task<StatusInformation> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var statusCodeMib = new OID_DeviceStatusCode();
            var mibObjectList = new List<MIBQueryObject>()
                {
                    statusCodeMib
                };

            // The status code is read by handing the OID object to the query, then asking that
            // same object for its value from the returned list.
            var mibList = await new SnmpCommunication(factory, 1024).QueryMIBAsync(ipAddress, mibObjectList, token).ConfigureAwait(false);
            // A missing status value becomes 0, and that 0 is still passed to the message lookup.
            var statusCode = statusCodeMib.GetValue(mibList) ?? 0;
            // With no LocalStatusMessage, the message is an empty string and the status type is
            // the value -1 cast to StatusType.
            string statusMessage = this.LocalStatusMessage?.GetMessage(statusCode) ?? "";
            var statusType = LocalStatusMessage?.GetStatusType(statusCode) ?? (CommonData.StatusType)(-1);
            // The supply query starts only after the status query completes. It is skipped when no
            // maintenance command was supplied, which leaves the list null and makes the supplies
            // method Unknown.
            var supplyList = this.BrInfoMaintenancePrinterMibCommand == null ? null : await this.BrInfoMaintenancePrinterMibCommand.QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            var suppliesMethodType = this.BrInfoMaintenancePrinterMibCommand?.SuppiesMethod ?? SuppliesMethodType.Unknown;

            return new StatusInformation(statusCode, statusMessage, statusType, suppliesMethodType, supplyList);
        }
    }
}
