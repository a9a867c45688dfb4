/*
 * Requests model information with the BRMODELINFO PJL command and parses the reply text into
 * ModelInfoPJLData with ModelInfomationParser. Failed exchanges throw PJLCommandException in the
 * base class before parsing.
 */
using System;
using System.Threading.Tasks;
using System.Threading;

using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;

using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

using Rendatix.AppDevKit.Query2.Communication.Common.Parser.ModelInfo;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.ModelInfoPJL
{
	public class ModelInfoPJLCommand : PJLCommandCommon
	{
		public ModelInfoPJLCommand() :
			base("@PJL INFO BRMODELINFO", "@PJL INFO BRMODELINFO")
		{
		}

		public async Task<ModelInfoPJLData> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
		{
			var responce = await QueryAsyncRawString(communication, token);
			var parser = new ModelInfomationParser();
			return parser.Parse(responce);
		}
	}
}
