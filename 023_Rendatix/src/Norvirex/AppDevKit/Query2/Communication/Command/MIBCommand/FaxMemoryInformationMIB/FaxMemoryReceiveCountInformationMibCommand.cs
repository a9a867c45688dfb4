/*
 * Reads five fax memory values from the device, one OID per request and in a fixed order: max
 * count, current count, new count, near-full count, and the full flag. If any single read returns
 * null, the whole result becomes FaxMemoryReceiveCountInformation.CreateNotSupport() and the later
 * reads are not sent. When all five succeed, FaxMemoryReceiveCountInformationCreater derives the
 * state.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB
{
	public class FaxMemoryReceiveCountInformationMibCommand
	{

		public async Task<FaxMemoryReceiveCountInformation> QueryAsync(
			IZenreNiaClientFactory factory,
			IBrIPAddress ipAddress,
			CancellationToken? token = null)
		{

			// 最大数を取得する.
			var maxCountOid = new OID_FaxMaxMemoryCount();
			var maxFaxCountResult = await new SingleMibCommand()
				.SendAsync(factory, ipAddress, maxCountOid, token)
				.ConfigureAwait(false);

			// Each read is checked before the next is sent, so a device lacking an early OID costs
			// only one request.
			if (maxFaxCountResult == null)
			{
				return FaxMemoryReceiveCountInformation.CreateNotSupport();
			}

			// 受信件数を取得する
			var currentCountOid = new OID_FaxMemoryReceiveCount();
			var currentFaxCountMibResult = await new SingleMibCommand()
				.SendAsync(factory, ipAddress, currentCountOid, token)
				.ConfigureAwait(false);

			if (currentFaxCountMibResult == null)
			{
				return FaxMemoryReceiveCountInformation.CreateNotSupport();
			}

			// 新規の受信件数を取得する
			var newCountOid = new OID_FaxNewMemoryReceiveCount();
			var newFaxCountResult = await new SingleMibCommand()
				.SendAsync(factory, ipAddress, newCountOid, token)
				.ConfigureAwait(false);

			if (newFaxCountResult == null)
			{
				return FaxMemoryReceiveCountInformation.CreateNotSupport();
			}

			// 受信件数もうすぐ満杯件数を取得する
			var nearCountOid = new OID_FaxMemoryReceiveNearFullCount();
			var nearFaxFullCountResult = await new SingleMibCommand()
				.SendAsync(factory, ipAddress, nearCountOid, token)
				.ConfigureAwait(false);

			if (nearFaxFullCountResult == null)
			{
				return FaxMemoryReceiveCountInformation.CreateNotSupport();
			}

			//受信件数が満杯かどうかを取得する
			var fullCountOid = new OID_FaxMemoryReceiveMemoryFull();
			// The full flag comes back as a nullable bool. Null means the value could not be read,
			// which is different from false.
			var isFull = await new SingleMibCommand()
				.SendAsync(factory, ipAddress, fullCountOid, token)
				.ConfigureAwait(false);

			if (isFull == null)
			{
				return FaxMemoryReceiveCountInformation.CreateNotSupport();
			}

			var converter = new FaxMemoryReceiveCountInformationCreater();
			// The creator takes current before max, which is the reverse of the order the reads
			// were made in.
			return converter.Create(currentFaxCountMibResult.Value, maxFaxCountResult.Value,
				newFaxCountResult.Value, nearFaxFullCountResult.Value,
				isFull.Value);
		}
	}
}
