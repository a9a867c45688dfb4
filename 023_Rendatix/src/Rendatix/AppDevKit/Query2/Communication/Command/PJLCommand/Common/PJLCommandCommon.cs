/*
 * Gives each PJL command class one shared way to exchange its command text with the device and
 * check the reply. A subclass passes its strings to the constructor, which stores them as a
 * PJLCommandBaseString. The subclass's QueryAsync then calls QueryAsyncRawString or
 * QueryAsyncRawData, which send that object through ICommunicationByPJL. Instead of returning,
 * they throw PJLCommandException when the exchange fails or the device answers with a question
 * mark.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Linq;

using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common
{
	public abstract class PJLCommandCommon : IPJLCommand
	{
		public PJLCommandBaseString PjlCommandBaseString
		{
			get;
		}

		public PJLCommandCommon(string sendPJLCommanString, string responcePJLCommanID)
		{
			PjlCommandBaseString = new PJLCommandBaseString(sendPJLCommanString, responcePJLCommanID);
		}

		public PJLCommandCommon(string sendPJLCommanString)
		{
			PjlCommandBaseString = new PJLCommandBaseString(sendPJLCommanString);
		}

		public async Task<string> QueryAsyncRawString(ICommunicationByPJL communication, CancellationToken? token = null)
		{
			var pjlResponce = await QueryAsyncRawData(communication, token);
			return pjlResponce.DataString;
		}

		public async Task<PJLResponceData> QueryAsyncRawData(ICommunicationByPJL communication, CancellationToken? token = null)
		{
			var result = await communication.QueryAsync(PjlCommandBaseString, token);

			if(result.Result != BrCommunicationResult.Success)
			{
				throw new PJLCommandException(result.Result);
			}

			// A lone "?" in the first two reply lines is turned into an Error_Qustion exception
			// rather than passed on to a parser.
			if(IsResponceQuestion(result.ReceivedData))
			{
				throw new PJLCommandException(BrCommunicationResult.Error_Qustion);
			}

			return new PJLResponceData(result.ReceivedData, result.ReceivedRawData);
		}

		private void CheckResult(BrCommunicationReceiveResult result)
		{
			if(result.Result != BrCommunicationResult.Success)
			{
				throw new PJLCommandException(result.Result);
			}

			if(IsResponceQuestion(result.ReceivedData))
			{
				throw new PJLCommandException(BrCommunicationResult.Error_Qustion);
			}
		}

		private bool IsResponceQuestion(string responce)
		{
			// Only the first two lines are checked, and each is stripped of CR, whitespace and
			// surrounding quotes. So a reply "@PJL INFO X\r\n\"?\"\r\n" yields "?" on its second
			// line and counts as a question.
			var lines = responce.Split('\n').Take(2)
				.Select(line => line.Trim('\r'))
				.Select(line => line.Trim())
				.Select(line => line.Trim('"'))
				.Where(line => line == "?");

			return lines.Count() > 0;
		}
	}
}
