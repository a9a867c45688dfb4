/*
 * Gathers diagnosis data from a device over PJL by running the full supply query and then the
 * firmware query on the same connection, and combines both into a DiagnosisData. Either command
 * can be injected through the constructor; otherwise the default PJL implementation is used. The
 * queries run one after another, each awaited before the next starts.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.ModelInfoPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrDevStatusOnPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrInfoMaintenancePJL;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.Status.BrDevStatusParser;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Rendatix.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL
{
	public class DiagnosisPJLCommand : IDiagnosisPJLCommand
	{
		IFirmVersionPJLCommand FirmVersionCommand
		{
			get;
		}
		IBrAllSupplyPJLCommand SupplyPJLCommand
		{
			get;
		}

		public DiagnosisPJLCommand(IFirmVersionPJLCommand firmVersionCommand = null, IBrAllSupplyPJLCommand supplyPJLCommand = null)
		{
			FirmVersionCommand = firmVersionCommand ?? new FirmVersionPJLCommand();
			SupplyPJLCommand = supplyPJLCommand ?? new BrAllSupplyPJLCommand();
		}

		public async Task<DiagnosisData> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
		{
			// This uses the SupplyPJLCommand property, which holds the injected or the
			// default BrAllSupplyPJLCommand.
			var supplyInfo = await SupplyPJLCommand.QueryAsync(communication, token);

			// A failed supply query stops the diagnosis before the firmware query is sent. Any
			// PJLCommandException thrown inside either query also propagates unchanged.
			if(!supplyInfo.IsSuccessed)
			{
				throw new Common.PJLCommandException(BrCommunicationResult.OtherError, "BrAllSupplyPJLCommand");
			}

			var firmware = await FirmVersionCommand.QueryAsync(communication, token);

			// Only the first reported firmware version is used, and an empty list gives an empty
			// string rather than an exception.
			var firmversion = firmware.FirmVersions.Count > 0 ? firmware.FirmVersions[0].Version : "";

			return new DiagnosisData(
				firmware.SerialNumber,
				firmware.ModelName,
				firmversion, firmware.Spec,
				supplyInfo.RawResponseData,
				supplyInfo.List);
		}
	}
}
