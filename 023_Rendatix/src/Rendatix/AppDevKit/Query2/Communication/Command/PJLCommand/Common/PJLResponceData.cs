/*
 * Pairs the decoded reply text with the raw reply bytes, so parsers that need the bytes, such as
 * the BRDEVSTATUS one, get both.
 */
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common
{
	public class PJLResponceData
	{
		public string DataString
		{
			get;
		}

		public byte[] RawData
		{
			get;
		}

		public PJLResponceData(string receivedData, byte[] receivedRawData)
		{
			DataString = receivedData;
			RawData = receivedRawData;
		}
	}
}
