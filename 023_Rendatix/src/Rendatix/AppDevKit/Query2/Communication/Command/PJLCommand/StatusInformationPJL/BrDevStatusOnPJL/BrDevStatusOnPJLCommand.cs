/*
 * Turns on device status notification over PJL and parses the reply identified as BRDEVSTATUS into
 * a BrDevStatusInformation.
 */
using System;
using System.Threading.Tasks;
using System.Threading;

using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.Status.BrDevStatusParser;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrDevStatusOnPJL
{
	public class BrDevStatusOnPJLCommand : PJLCommandCommon
	{
		public BrDevStatusOnPJLCommand() :
			base("@PJL SET NOTIFYBRDEVSTATUS=ON", "@PJL INFO BRDEVSTATUS")
		{
		}

		public async Task<BrDevStatusInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
		{
			// The raw-data variant is used because BrDevStatusParser receives the reply bytes as
			// well as the decoded text.
			var responce = await QueryAsyncRawData(communication, token);
			var parser = new BrDevStatusParser();
			return parser.Parse(responce.DataString, responce.RawData);
		}
	}
}
