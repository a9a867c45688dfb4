/*
 * Collects the full supply list from a device by repeating the BRSUPPLY PJL query until a reply
 * reports the end of the data. Pairs from each reply are appended in arrival order and every raw
 * reply is concatenated, so the result keeps both the parsed pairs and the raw text.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using System.Text;
namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL
{
	public class BrAllSupplyPJLCommandResponse
	{
		public bool IsSuccessed
		{
			get;
		}

		public List<KeyValuePair<string,string>> List
		{
			get;
		}
		public string RawResponseData
		{
			get;
		}

		public BrAllSupplyPJLCommandResponse(bool isSuccessed, List<KeyValuePair<string, string>> list, string rawResponseData)
		{
			this.IsSuccessed = isSuccessed;
			this.List = list;
			RawResponseData = rawResponseData;
		}
	}

	public class BrAllSupplyPJLCommand : IBrAllSupplyPJLCommand
	{
		public async Task<BrAllSupplyPJLCommandResponse> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
		{
			var all = new List<KeyValuePair<string, string>>();

			var rowDataBuilder = new StringBuilder();

			BrSupplyPJLCommandResponse suppluInfo;
			// Any status other than Error or DataEnd sends the query again. A PJLCommandException
			// from a failed exchange is not caught here and ends the loop.
			do
			{
				suppluInfo = await new BrSupplyPJLCommand().QueryAsync(communication, token);

				rowDataBuilder.Append(suppluInfo.RawResponseData);

				// On an Error status the failing reply's raw text is already appended but its list
				// is not, so the pairs collected so far are returned with IsSuccessed false.
				if(suppluInfo.Status == SupplyPJLResponseStatus.Error)
				{
					return new BrAllSupplyPJLCommandResponse(false, all, rowDataBuilder.ToString());
				}

				all.AddRange(suppluInfo.List);
				
			}while(SupplyPJLResponseStatus.DataEnd != suppluInfo.Status);

			return new BrAllSupplyPJLCommandResponse(true, all, rowDataBuilder.ToString());
		}
	}
}
