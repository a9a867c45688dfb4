/*
 * Sends the BRSUPPLY information request over PJL and turns one reply into a status plus a list of
 * key/value pairs. The command text goes to the shared PJLCommandCommon base, which performs the
 * exchange and throws on failed or question-mark replies. BrSupplyPJLCommandResponseParser then
 * builds the response object from the reply text.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.BrSupply;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL
{
	public class BrSupplyPJLCommandResponse
	{
		public string RawResponseData
		{
			get;
		}

		/// <summary>
		/// BrAllSupplyPJLCommand stops on Error or DataEnd and queries again for any other value.
		/// </summary>
		public SupplyPJLResponseStatus Status
		{
			get;
		}

		public List<KeyValuePair<string, string>> List
		{
			get;
		}

		public BrSupplyPJLCommandResponse(string rawResponseData, SupplyPJLResponseStatus status, List<KeyValuePair<string, string>> list)
		{
			RawResponseData = rawResponseData;
			Status = status;
			List = list;
		}
	}

	public class BrSupplyPJLCommand : PJLCommandCommon, IBrSupplyPJLCommand
	{
		public BrSupplyPJLCommand() :
			base("@PJL INFO BRSUPPLY", "@PJL INFO BRSUPPLY")
		{
		}

		public async Task<BrSupplyPJLCommandResponse> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
		{
			string responce = await QueryAsyncRawString(communication, token);

			var parser = new BrSupplyPJLCommandResponseParser();
			return parser.Parse(responce);
		}
	}
}
