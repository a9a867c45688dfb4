/*
 * Reads and writes a device's clock over SNMP. SyncDateAsync first checks that the device reports
 * the TimeSync capability, then reads the device date, and only if that read succeeds does it
 * write the host's current local time. DeviceDateTimeMibCommand encodes and decodes the date as
 * bytes: a big-endian two-byte year, then one byte each for month, day, hour, minute and second.
 * The write adds one trailing zero byte.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDSetter;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SyncDeviceDateTimeMIB
{
	/// <summary>
	/// クエリ・セット時の同期処理機能付きの日付時間MIB
	/// </summary>
	public class SyncDeviceDateTimeMibCommand
	{
		public async Task<bool> SyncDateAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
		{
			var capability = await new DeviceFunctionCapabilityMIB.DeviceFucntionCapabilityMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
			if (capability.Contains(DeviceFunctionCapability.TimeSync) == false)
			{
				// 時刻同期がサポートされていない
				return false;
			}
			// The value read is not used; a null result (failed query or unreadable bytes) stops
			// the sync with false before any write.
			var deviceDate = await new DeviceDateTimeMibCommand().QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
			if (deviceDate == null)
			{
				//Query失敗
				return false;
			}

			// DateTime.Now is host local time, so the device is set to the clock and time zone of
			// the machine running this code.
			return await new DeviceDateTimeMibCommand().SetAsync(DateTime.Now, factory, ipAddress, token).ConfigureAwait(false);
		}

	}

	public class DeviceDateTimeMibCommand
	{
		public async Task<DateTime?> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
		{
			var mib = new Network.Snmp.MIB.RendatixOIDs.OID_HrSystemDate();
			var responseBytes = await new SingleMibCommand().SendAsync(factory, ipAddress, mib, token).ConfigureAwait(false);
			return ConvertToDateTime(responseBytes);
		}
		public Task<bool> SetAsync(DateTime date, IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
		{
			// The date is encoded to bytes and wrapped in a set object; SendAsync returns true
			// when the set returned any result.
			var mib = new OID_BrSyncStstemDate(ConvertToDateTime(date));
			return new SingleMibCommand().SendAsync(factory, ipAddress, mib, token);
		}

		private DateTime? ConvertToDateTime(byte[] resoponseData)
		{
			// Fewer than five bytes returns null at once; any shorter-than-needed array or
			// out-of-range field throws below and is turned into null by the catch.
			if(resoponseData == null || resoponseData.Count() < 5)
			{
				return null;
			}
			try
			{
				var index = 0;
				// High byte times 256 plus low byte: bytes 0x07 and 0xE8 give 7*256 + 232 = 2024.
				int year = resoponseData[index++] * 16 * 16; // 年(上位)
				year += resoponseData[index++];       // 年(下位)
				var month = resoponseData[index++];
				var day = resoponseData[index++];
				var hour = resoponseData[index++];
				var minute = resoponseData[index++];
				var second = resoponseData[index++];
				// The DateTime constructor rejects invalid parts such as month 0 or day 32; its
				// exception also ends in null.
				var dateTime = new DateTime(year, month, day, hour, minute, second);
				return dateTime;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// DateTimeを、プリンタに設定できる時刻データに変換
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		private byte[] ConvertToDateTime(DateTime date)
		{
			// The reverse of the decoding above: 2024 >> 8 gives 7 and (byte)2024 keeps the low 8
			// bits, 232, followed by the six fields and a final 0.
			return new byte[] { (byte)(date.Year >> 8), (byte)date.Year, (byte)date.Month, (byte)date.Day, (byte)date.Hour, (byte)date.Minute,(byte)date.Second, 0 };
		}
	}
}
