/*
 * Builds a device status snapshot over SNMP by combining three separate reads. QueryAsync first
 * fetches the status code and status type together, then the status message through
 * StatusMessageMibCommand, then supply status through the maintenance command passed to the
 * constructor. That injected command may be null, in which case supply status is null and the
 * supplies method is None. IsSupported runs the whole QueryAsync and judges support from its
 * message and type. GetLocalStatusMessage returns null for this version.
 */
using System;
using System.Collections.Generic;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using System.Threading.Tasks;
using System.Threading;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.StatusMessageMIB;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB
{
	/// <summary>
	/// ステータス情報MIBのバージョン3で装置のステータス情報を取得する。
	/// </summary>
	public class StatusInformationMibCommand_V3 : IStatusInformationMibCommand
	{
		/// <summary>
		/// Optional collaborator for supply status; every use below checks it for null first.
		/// </summary>
		private IBrInfoMaintenancePrinterMibCommand BrInfoMaintenancePrinterMibCommand { get; }

		public StatusInformationMibCommand_V3(IBrInfoMaintenancePrinterMibCommand brInfoMaintenancePrinterMibCommand)
		{
			this.BrInfoMaintenancePrinterMibCommand = brInfoMaintenancePrinterMibCommand;
		}

		public IBrInfoMaintenancePrinterMibCommand GetBrInfoMaintenancePrinterMibCommand()
		{
			return this.BrInfoMaintenancePrinterMibCommand;
		}

		public ILocalStatusMessage GetLocalStatusMessage()
		{
			return null;
		}

		public async Task<StatusInformation> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
		{
			// The three queries run one after another, each with the same factory, address and
			// token, so a cancellation or failure in an earlier one stops the later ones.
			var statusCodeAndType = await QueryStatusCodeAndType(factory, ipAddress, token).ConfigureAwait(false);
			var statusMessage = await new StatusMessageMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
			// With no maintenance command, no supply query is sent and StatusInformation receives
			// null for the supply status.
			var supplyStatus = BrInfoMaintenancePrinterMibCommand != null
				? await BrInfoMaintenancePrinterMibCommand.QueryAsync(factory, ipAddress, token).ConfigureAwait(false) : null;
			var suppliesMethodType = BrInfoMaintenancePrinterMibCommand != null ?
				BrInfoMaintenancePrinterMibCommand.SuppiesMethod : SuppliesMethodType.None;
			// A missing status code is passed on as 0, so callers cannot tell "no code returned"
			// from a real code of 0.
			return new StatusInformation(statusCodeAndType.StatusCode != null ? statusCodeAndType.StatusCode.Value : 0,
				statusMessage, statusCodeAndType.StatusType, suppliesMethodType, supplyStatus);
		}

		/// <summary>
		/// Costs a full status query, including the supply query when a maintenance command is set.
		/// </summary>
		public async Task<bool> IsSupported(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
		{
			var result = await QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
			// A null or empty message counts as unsupported even when the code and type were read.
			if (string.IsNullOrEmpty(result.StatusMessage))
			{
				return false;
			}
			// An undefined status type also counts as unsupported, so both the message and the
			// type must be usable to return true.
			if (result.StatusType == StatusType.Undefine)
			{
				return false;
			}
			return true;
		}

		private async Task<StatusCodeAndType> QueryStatusCodeAndType(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
		{
			var statusCodeMib = new OID_DeviceStatusCode();
			var statusTypeMib = new OID_DeviceStatusType();
			// Both OIDs go into one list so a single QueryMIBAsync call returns one result that
			// both objects read from below.
			var mibQueryList = new List<MIBQueryObject>() { statusCodeMib, statusTypeMib };
			var result = await new SnmpCommunication(factory, 1024).QueryMIBAsync(ipAddress, mibQueryList, token).ConfigureAwait(false);
			var statusCode = statusCodeMib.GetValue(result);
			// The raw type value is turned into a StatusType by RawDataToStatusType.Change when
			// the object is built.
			var statusType = statusTypeMib.GetValue(result);
			return new StatusCodeAndType
			{
				StatusCode = statusCode,
				StatusType = RawDataToStatusType.Change(statusType),
			};
		}




		/// <summary>
		/// Holds the two values from one query; StatusCode stays nullable here and is only mapped
		/// to 0 in QueryAsync.
		/// </summary>
		class StatusCodeAndType
		{
			public int? StatusCode;
			public StatusType StatusType;
		}

	}

}
