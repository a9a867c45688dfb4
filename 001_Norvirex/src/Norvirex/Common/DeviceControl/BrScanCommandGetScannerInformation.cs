using System;
using System.IO;
using System.Text;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
	public class BrScanCommandGetScannerInformation : BrScanCommand
	{
		private BrScanCommandGetScannerInformation.ICommand mCommand;
		private BrScanCommandParameters.BrScannerInformation mScannerInformation;
		
		public BrScanCommandGetScannerInformation(BrScanCommandContext context)
		{
			this.mCommand = new ICommand(context);
		}
		
		public BrScanCommandParameters.BrScannerInformation getResult()
		{
			return this.mScannerInformation;
		}

		#region implements BrScanCommandRunnerEventMethod
		protected override BrScanCommand.Command getCommand()
		{
			return this.mCommand;
		}

		protected override BrScanCommand.PhaseType initializeCommand()
		{
			return BrScanCommand.PhaseType.NeedDeviceAccess;
		}

		protected override BrScanState terminateCommand(BrScanCommand.Command.CommandResponse result)
		{
			if (result.mSuccess)
			{
				ICommand.ICommandResponse wrappedResult = (ICommand.ICommandResponse)result;
				this.mScannerInformation = wrappedResult.mScannerInformation;
			}

			return result.mStatus;
		}

		protected override bool continueCommand(BrScanCommand.Command.CommandResponse result)
		{
			return false;
		}
		#endregion

		public class ICommand : BrScanCommand.Command
		{
			private const byte I = 0x49;   // ('I')
			/// <summary>
			/// Held by reference and read again while parsing; if scanProtocol changed between
			/// sending and receiving, the reply would be read with the wrong layout.
			/// </summary>
			private BrScanCommandContext mContext;

			public ICommand(BrScanCommandContext context)
			{
				this.mContext = context;
			}

			public override byte[] toByteArray()
			{
				byte[] cmd = null;
				try
				{
					MemoryStream mem = new MemoryStream();

					mem.WriteByte(Escape);
					mem.WriteByte(I);
					mem.WriteByte(LF);
					// Each parameter is a UTF-8 line ending in a newline; a 300 by 600 resolution
					// with CGRAY mode gives 'R=300,600\nM=CGRAY\n'.
					string commandPara = string.Format("R={0:D},{1:D}", this.mContext.resolution.Width, this.mContext.resolution.Height) + "\n";
					byte[] data = Encoding.UTF8.GetBytes(commandPara);
					mem.Write(data, 0, data.Length);
					commandPara = string.Format("M={0}", this.mContext.Mode.ToString()) + "\n";
					data = Encoding.UTF8.GetBytes(commandPara);
					mem.Write(data, 0, data.Length);
					// CompareTo on the enum compares underlying values, so ScanProtocol_2009 (6)
					// and every later generation, ScanProtocol_NewGen included, add the duplex
					// line.
					if (this.mContext.scanProtocol.CompareTo(BrScanCommandParameters.BrScanProtocolGeneration.ScanProtocol_2009) >= 0)
					{
						commandPara = string.Format("D={0}", BrScanCommand.Command.convertDuplexType(this.mContext.duplex)) + "\n";
						data = Encoding.UTF8.GetBytes(commandPara);
						mem.Write(data, 0, data.Length);
					}
					// Add for 0.47
					if (this.mContext.Special == BrScanCommandParameters.BrScanSpecialMode.COPYQUALITY_SCAN)
					{
						// The S line is written only for COPYQUALITY_SCAN, using the member name;
						// every other special mode, LABEL_COPYQUALITY_SCAN included, adds nothing.
						commandPara = string.Format("S={0}", this.mContext.Special.ToString()) + "\n";
						data = Encoding.UTF8.GetBytes(commandPara);
						mem.Write(data, 0, data.Length);
					}

					mem.WriteByte(Terminator);

					cmd = mem.ToArray();
				}
				catch(Exception e)
				{
					string str = e.Message;
				}
				return cmd;
			}

			public class ICommandResponse : BrScanCommand.Command.CommandResponse
			{
				public BrScanCommandParameters.BrScannerInformation mScannerInformation;

				internal ICommandResponse()
				{
					this.mScannerInformation = new BrScanCommandParameters.BrScannerInformation();
				}
			}

			protected override BrScanCommand.Command.CommandResponse processReceivedResponseImplementation(MemoryStream responseStream)
			{
				ICommandResponse response = new ICommandResponse();
				// Matches the check used when writing: the leading status byte is present only
				// from ScanProtocol_2009 on, and 0 means success. Older replies start directly
				// with the length.
				if (this.mContext.scanProtocol.CompareTo(BrScanCommandParameters.BrScanProtocolGeneration.ScanProtocol_2009) >= 0)
				{
					// Read information Gettiung result
					int replyStatus = responseStream.ReadByte();
					if (replyStatus == -1)
					{
						throw new BrScanCommand.Command.InsufficientResponseException();
					}
					if ((byte)replyStatus != 0)
					{
						// Error Status
						throw new BrScanErrorException("Error occurred on device processing.", BrScanCommand.Command.analyzeError(replyStatus));
					}
				}

				// Read document length
				int bodyLength = BrScanCommand.Command.readInteger(responseStream, 2);
				byte[] bodyDataBlock = BrScanCommand.Command.readDataBlock(responseStream, bodyLength);
				string[] data = Encoding.UTF8.GetString(bodyDataBlock, 0, bodyDataBlock.Length).Split(',');

				// Seven fields are required and extra ones are ignored.
				// '300,300,1,215,2550,355,4200' gives resolution 300 by 300 and source ADF,
				// followed by width in mm and pixels, then height in mm and pixels.
				if (data.Length < 7)
				{
					throw new BrScanErrorException("Output had bad Format.", BrScanState.ErrorScanUnknown);
				}

				response.mScannerInformation.mResolution = new BrScanCommandParameters.BrScanResolution(int.Parse(data[0]), 
				                                                                                          int.Parse(data[1]));
				// The integer is cast without a range check, so a value with no named member is
				// kept as that raw number; non-numeric fields make int.Parse throw.
				response.mScannerInformation.mSource = (BrScanCommandParameters.BrScanPaperSource)int.Parse(data[2]);
				response.mScannerInformation.mMaxWidthMM = int.Parse(data[3]);
				response.mScannerInformation.mMaxWidthPixel = int.Parse(data[4]);
				response.mScannerInformation.mMaxHeightMM = int.Parse(data[5]);
				response.mScannerInformation.mMaxHeightPixel = int.Parse(data[6]);

				return response;                      
			}
		}
	}
}
