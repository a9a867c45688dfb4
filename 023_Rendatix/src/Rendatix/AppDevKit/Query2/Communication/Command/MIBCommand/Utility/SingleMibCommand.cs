/*
 * Reads one MIB value from a network device over SNMP and returns it converted to the type the
 * query object describes. Each overload builds its own SnmpCommunication from the given factory
 * and sends the query to the address. It then hands the returned list back to the same query
 * object, whose GetValue extracts the typed result. No state is kept between calls, so every call
 * works with a fresh communication object.
 */
using System.Threading.Tasks;
using System.Threading;

using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;

using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.BerEncoding;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.Operation.Polling.Erase;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.Operation.Polling.PrintingAndReBootDevice;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility
{
	public class SingleMibCommand
	{
		public async Task<string> SendAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, StringMIBQueryObject mib, CancellationToken? token = null)
		{
			// The four overloads differ only in the query object type and the result type. The
			// overload is chosen at compile time from the static type of mib, and a null token is
			// passed through unchanged.
			var communication = new SnmpCommunication(factory, 1024);
			var list = await communication.QueryMIBAsync(ipAddress, mib, token);

			return mib.GetValue(list);
		}

		public async Task<int?> SendAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, IntegerMIBQueryObject mib, CancellationToken? token = null)
		{
			var communication = new SnmpCommunication(factory, 1024);
			var list = await communication.QueryMIBAsync(ipAddress, mib, token);

			return mib.GetValue(list);
		}

		public async Task<bool?> SendAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, BooleanMIBQueryObject mib, CancellationToken? token = null)
		{
			var communication = new SnmpCommunication(factory, 1024);
			var list = await communication.QueryMIBAsync(ipAddress, mib, token);

			return mib.GetValue(list);
		}

		public async Task<byte[]> SendAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, ByteArraysMIBQueryObject mib, CancellationToken? token = null)
		{
			var communication = new SnmpCommunication(factory, 1024);
			var list = await communication.QueryMIBAsync(ipAddress, mib, token);

			return mib.GetValue(list);
		}
	}
}
