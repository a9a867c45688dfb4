/*
 * Requests firmware information with the BRFIRMWARE PJL command and parses the reply text with
 * FirmwareVersionParser into a FirmwareInformation. Failed exchanges and question-mark replies
 * surface as PJLCommandException from the base class before parsing.
 */
using System;
using System.Threading.Tasks;
using System.Threading;

using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

using Rendatix.AppDevKit.Query2.Communication.Common.Parser.Firmversion;


namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL
{
	public class FirmVersionPJLCommand : PJLCommandCommon, IFirmVersionPJLCommand
	{
		public FirmVersionPJLCommand() :
			base("@PJL INFO BRFIRMWARE", "@PJL INFO BRFIRMWARE")
		{
		}

		public async Task<Device.DeviceInfo.FirmwareInfo.FirmwareInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
		{
			var responce = await QueryAsyncRawString(communication, token);

			var parser = new FirmwareVersionParser();
			return parser.Parse(responce);
		}
	}
}
