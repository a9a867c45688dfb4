/*
 * Exception thrown by PJL commands that carries the BrCommunicationResult explaining why the
 * exchange failed, with an optional message.
 */
using System;

using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common
{
	public class PJLCommandException : Exception
	{
		public BrCommunicationResult Result
		{
			get;
		}

		public PJLCommandException(BrCommunicationResult result) : base()
		{
			Result = result;
		}

		public PJLCommandException(BrCommunicationResult result, string message) : base(message)
		{
			Result = result;
		}
	}
}
