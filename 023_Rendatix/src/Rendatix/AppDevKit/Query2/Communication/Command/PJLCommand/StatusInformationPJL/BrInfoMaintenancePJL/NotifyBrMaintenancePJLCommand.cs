/*
 * Turns on maintenance notification over PJL and parses the reply identified as BRMAINTENANCE into
 * a list of supply statuses, using a supply list given at construction.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;

using Rendatix.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance;

using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;

using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrInfoMaintenancePJL
{
	public class NotifyBrMaintenancePJLCommand : PJLCommandCommon
	{
		/// <summary>
		/// Only the list reference is stored, so changes the caller makes to the list later are
		/// seen by every following parse.
		/// </summary>
		private List<SupplyBaseInformation> OrderOfSuppliesList;

		public NotifyBrMaintenancePJLCommand(List<SupplyBaseInformation> orderOfSuppliesList) :
			base("@PJL SET NOTIFYBRMAINTENANCE = ON", "@PJL INFO BRMAINTENANCE")
		{
			this.OrderOfSuppliesList = orderOfSuppliesList;
		}

		public async Task<List<SupplyStatus>> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
		{
			var responce = await QueryAsyncRawString(communication, token);

			var parser = new BrInfoMaintenanceParser();
			return parser.Parse(OrderOfSuppliesList, responce);
		}
	}
}
