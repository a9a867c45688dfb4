/*
 * Sends one SNMP query or set for a single MIB object and returns its value in the object's own
 * type. Each SendAsync overload builds a new SnmpCommunication, passing the factory and 1024, so
 * no connection state is kept between calls. The overload is chosen at compile time from the
 * static type of the MIB object passed in. Query overloads return what the object's GetValue
 * extracts from the result. The set overload only reports whether a result came back.
 */
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDSetter;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility
{
	/// <summary>
	/// 単一のMIBに対するクエリコマンドのベース。
	/// </summary>
	public class SingleMibCommand
	{
		public async Task<string> SendAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, StringMIBQueryObject mib, CancellationToken? token = null)
		{
			// A new SnmpCommunication per call means each send is independent; callers that need
			// several values in one request build a list and call QueryMIBAsync directly.
			var snmp = new SnmpCommunication(factory, 1024);
			var result = await snmp.QueryMIBAsync(ipAddress, mib, token).ConfigureAwait(false);
			// The same object that defined the query reads its value back from the result, so the
			// returned type follows the object's class.
			return mib.GetValue(result);
		}
		public async Task<int?> SendAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, IntegerMIBQueryObject mib, CancellationToken? token = null)
		{
			var snmp = new SnmpCommunication(factory, 1024);
			var result = await snmp.QueryMIBAsync(ipAddress, mib, token).ConfigureAwait(false);
			return mib.GetValue(result);
		}
		public async Task<bool?> SendAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, BooleanMIBQueryObject mib, CancellationToken? token = null)
		{
			var snmp = new SnmpCommunication(factory, 1024);
			var result = await snmp.QueryMIBAsync(ipAddress, mib, token).ConfigureAwait(false);
			return mib.GetValue(result);
		}
		public async Task<byte[]> SendAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, ByteArraysMIBQueryObject mib, CancellationToken? token = null)
		{
			var snmp = new SnmpCommunication(factory, 1024);
			var result = await snmp.QueryMIBAsync(ipAddress, mib, token).ConfigureAwait(false);
			return mib.GetValue(result);
		}

		/// <summary>
		/// Sets go through QueryMIBAsync too; the set object itself carries the value to write.
		/// </summary>
		public async Task<bool> SendAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, StringMIBSetObject mib, CancellationToken? token = null)
		{
			var snmp = new SnmpCommunication(factory, 1024);
			var result = await snmp.QueryMIBAsync(ipAddress, mib, token).ConfigureAwait(false);
			// Success means only that some result came back; its content is not inspected.
			return result != null;
		}
	}
}
