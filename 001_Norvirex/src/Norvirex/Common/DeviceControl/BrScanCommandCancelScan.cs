using System;
using System.IO;

namespace Norvirex.Common.DeviceControl
{
	/// <summary>
	/// Cancels a scan by sending a bare ESC R; commit writes the request itself, reads the device's
	/// acknowledgement byte and reports success once the request is written.
	/// </summary>
	public class BrScanCommandCancelScan : BrScanCommand
	{
		private RCommand mCommand;

		public class RCommand : Command
		{
			//-------------------------------------------------------------------------------------------------
			// Command Key Definition
			//-------------------------------------------------------------------------------------------------
			private const byte R = 0x52;

			public RCommand() : base()
			{
			}

			//-------------------------------------------------------------------------------------------------
			// Implements for Command Abstract Class
			//-------------------------------------------------------------------------------------------------
			#region COMMAND_IMPLEMENTS
			/** Converts the instance of this class to byte array.
			 */
			public override byte[] toByteArray()
			{
				// Stays null if building the request throws, so callers receive null rather than
				// an exception.
				byte[] data = null;

				try
				{
					MemoryStream stream = new MemoryStream();

					stream.WriteByte(Escape);	// ESC
					stream.WriteByte(0x52);	// R

					data = stream.ToArray();
				}
				catch ( Exception )
				{
				}

				return data;
			}
			/** Interprets a byte arrayto the meaningful response. */
			protected override Command.CommandResponse processReceivedResponseImplementation(MemoryStream responseStream)
			{
				CommandResponse response = new CommandResponse();

				// The device must answer with at least one byte; its value is not checked, so any
				// reply counts as acknowledgement.
				int data = responseStream.ReadByte();
				if (data == -1)
				{
					throw new InsufficientResponseException();
				}

				// Nothing more to do.

				return response;
			}
			#endregion
		}
		//-------------------------------------------------------------------------------------------------
		// Constructors
		//-------------------------------------------------------------------------------------------------
		#region CONSTRUCTORS
		public BrScanCommandCancelScan()
		{
			mCommand = new RCommand();
		}
		#endregion
		//-------------------------------------------------------------------------------------------------
		// Abstract Protected Implements
		//-------------------------------------------------------------------------------------------------
		#region PROTECTED_IMPLEMENTS
		public override BrScanState commit(IBrConnection sock)
		{
			byte[] request = mCommand.toByteArray();
			// A write that returns zero or less is treated as a lost connection.
			if (sock.Write(request, 0, request.Length) <= 0)
			{
				return BrScanState.ErrorScanConnectionFailure;
			}
			// The device's one-byte acknowledgement is read here, so that it is not taken as the
			// next command's reply.
			sock.Read(new byte[1], 0, 1);
			return BrScanState.Success;
		}
		protected override Command getCommand()
		{
			return mCommand;
		}
		protected override PhaseType initializeCommand()
		{
			return PhaseType.NeedDeviceAccess;
		}
		protected override BrScanState terminateCommand(Command.CommandResponse result)
		{
			return result.mStatus;
		}
		/// <summary>
		/// Single-shot command: one request and one response, never repeated.
		/// </summary>
		protected override bool continueCommand(Command.CommandResponse result)
		{
			return false;
		}
		#endregion
	}
}
