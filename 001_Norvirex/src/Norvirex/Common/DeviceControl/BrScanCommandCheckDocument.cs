/*
 * Asks the device whether a given paper source is present by sending ESC D, then the source's name
 * as a text line, then a terminator. The outer command holds one DCommand built from the
 * constructor's paper source and hands it to the BrScanCommand base through getCommand. It needs
 * device access, declines to continue after any response, and reports the response's status. A
 * reply byte of 0x80 counts as found. Any other byte raises BrScanErrorException with the analyzed
 * error code, and an empty reply raises InsufficientResponseException.
 */
using System;
using System.IO;
using System.Text;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
	public class BrScanCommandCheckDocument : BrScanCommand
	{
		private DCommand mCommand;

		public class DCommand : Command
		{
			//-------------------------------------------------------------------------------------------------
			// Command Key Definition
			//-------------------------------------------------------------------------------------------------
			private const byte D = 0x44;

			private BrScanCommandParameters.BrScanPaperSource mSource;

			public DCommand(BrScanCommandParameters.BrScanPaperSource source) : base()
			{
				// AUTO is sent as ADF, so the device is only asked about a concrete source; for
				// example, AUTO becomes the value line "ADF\n".
				if (source == BrScanCommandParameters.BrScanPaperSource.AUTO) {
					source = BrScanCommandParameters.BrScanPaperSource.ADF;
				}
				mSource = source;
			}

			//-------------------------------------------------------------------------------------------------
			// Implements for Command Abstract Class
			//-------------------------------------------------------------------------------------------------
			#region COMMAND_IMPLEMENTS
			/** Converts the instance of this class to byte array.
			 */
			public override byte[] toByteArray()
			{
				byte[] data = null;

				// Any exception here is swallowed, and the method then returns null instead of a
				// partial request.
				try
				{
					MemoryStream stream = new MemoryStream();

					stream.WriteByte(Escape);	// ESC
					stream.WriteByte(0x44);	// D

					//---------------------------------------------------------------------------------
					// The following data is ASCII.
					//---------------------------------------------------------------------------------
					stream.WriteByte(LF);	// <Key Name> = LF

					// The value is the enum member's name followed by a newline; for example, FB
					// gives the bytes for "FB\n". UTF-8 gives the same bytes as ASCII for these
					// plain names.
					string value = string.Format("{0}", mSource.ToString()) + "\n";
					byte[] value_in_byte = Encoding.UTF8.GetBytes(value);
					stream.Write(value_in_byte, 0, value_in_byte.Length);

					// Terminator ends the command data after the newline-terminated value.
					stream.WriteByte(Terminator);	// End of command data
					//---------------------------------------------------------------------------------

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

				// Only the first reply byte is examined; -1 means the reply stream holds nothing
				// at all.
				int data = responseStream.ReadByte();
				if (data == -1)
				{
					throw new InsufficientResponseException();
				}
				// 0x80 is the only accepted value; every other byte is passed to analyzeError to
				// choose the error state carried by the exception.
				if ((byte)data != 0x80) {
					throw new BrScanErrorException(String.Format("Indicated PaperSource was not found."), analyzeError(data));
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
		public BrScanCommandCheckDocument(BrScanCommandParameters.BrScanPaperSource paperSource) : base()
		{
			// The source is fixed here for the command's lifetime; DCommand's constructor handles
			// the AUTO case.
			mCommand = new DCommand(paperSource);
		}
		#endregion
		//-------------------------------------------------------------------------------------------------
		// Abstract Protected Implements
		//-------------------------------------------------------------------------------------------------
		#region PROTECTED_IMPLEMENTS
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
		protected override bool continueCommand(Command.CommandResponse result)
		{
			return false;
		}
		#endregion
	}
}
