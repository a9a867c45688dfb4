/*
 * Frames a PJL command string as bytes for sending and decodes reply bytes back to text, both as
 * ASCII.
 */
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

using System.Linq;
using System.Text;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common
{
	public static class PJLByteDataConverter
	{
		public static byte[] ConvertToByteCommand(this string pjl)
		{
			// The command is wrapped in the PJL Universal Exit Language sequence (ESC then
			// "%-12345X") at the start and CR LF, UEL, CR LF at the end. For "@PJL INFO BRSUPPLY"
			// that gives 9 + 18 + 13 = 40 bytes.
			return PjlFirstrData.Concat(ToByte(pjl)).Concat(PjlEndData).ToArray();
		}

		public static string ConvertToString(this byte[] pjlResponse)
		{
			// Bytes above 0x7F do not survive ASCII decoding and come out as '?'.
			return Encoding.ASCII.GetString(pjlResponse);
		}

		private static byte[] ToByte(string str)
		{
			return Encoding.ASCII.GetBytes(str);
		}

		private static byte[] PjlFirstrData
		{
			get
			{
				return new byte[] { (byte)0x1b }.Concat(ToByte("%-12345X")).ToArray();
			}
		}

		private static byte[] PjlEndData
		{
			get
			{
				var chr = (byte)0x0d;
				var lf = (byte)0x0a;

				return new[] { chr, lf }
					.Concat(PjlFirstrData).Concat(new byte [] { chr, lf }).ToArray();
			}
		}

		private static byte[] PjlReturnCode
		{
			get
			{
				var chr = (byte)0x0d;
				var lf = (byte)0x0a;
				return new[] { chr, lf };
			}
		}
	}
}
