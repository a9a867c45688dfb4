/*
 * Asks the scanner to detect a placed document and turns the corner points it reports into a paper
 * size. ECommand sends an escape-E request carrying the context's resolution and mode, then parses
 * the reply into a resolution and two vertices. The outer command gives that command to the base
 * class, asks for device access and returns false from continueCommand for every response. On
 * success it maps the measured width to a BrMediaSize, which getResult returns.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using System;
using drawing = System.Drawing;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
    public class BrScanCommandEstimateDocumentSize : BrScanCommand
    {
        public class ECommand : Command
        {
            private const byte E = 0x45;

			private BrScanCommandContext mContext;

            public ECommand(BrScanCommandContext context)
            {
                mContext = context;
            }

            /// <summary>
            /// Writes Escape, 'E' and a newline, then an "R=" line and an "M=" line, then
            /// Terminator. If any step throws, the message goes to debug output and null is
            /// returned.
            /// </summary>
            public override byte[] toByteArray()
            {
                byte[] result = null;
                try
                {
                    MemoryStream stream = new MemoryStream();
                    stream.WriteByte(Escape);
					stream.WriteByte(E);
					stream.WriteByte((byte)'\n');

					// For a 300 by 200 resolution this gives "R=300,200" followed by a newline.
					string line = String.Format("R={0:D},{1:D}", mContext.resolution.Width, mContext.resolution.Height) + "\n";
                    byte[] bytearray = Encoding.UTF8.GetBytes(line);
                    stream.Write(bytearray, 0, bytearray.Length);

					line = String.Format("M={0}", mContext.Mode.ToString()) + "\n";
					bytearray = Encoding.UTF8.GetBytes(line);
					stream.Write(bytearray, 0, bytearray.Length);

					stream.WriteByte(Terminator);  // Add end of text mark.
                    result = stream.ToArray();
                }
                catch (Exception exp)
                {
                    System.Diagnostics.Debug.Write(exp.Message);
                }

                return result;
            }

            /// <summary>
            /// The reply is one status byte, then a two-byte length, then a text block of lines
            /// whose values are "x,y" pairs.
            /// </summary>
            protected override CommandResponse processReceivedResponseImplementation(MemoryStream responseStream)
            {
                ECommandResponse result = new ECommandResponse();

                // If the stream is already empty, InsufficientResponseException is thrown; a
                // nonzero status is passed to analyzeError for the thrown error.
                int readdata = responseStream.ReadByte(); // read status data
                if (readdata == -1)
                    throw new InsufficientResponseException();

                // check status
                if ((byte)readdata != 0x00)  // error
                    throw new BrScanErrorException("Auto Document Detect was failed.", analyzeError(readdata));

                // read data size.
                int n = readInteger(responseStream, 2);
                byte[] data = readDataBlock(responseStream, n);

                // Resultをパースする
                string response = Encoding.UTF8.GetString(data, 0, data.Length);
                List<BrScanCommandParameters.BrScanPoint> pointList = new List<BrScanCommandParameters.BrScanPoint>();
                // Each pass finds the next '=', takes the text up to the following newline and
                // splits it on commas. The text before '=' is never read, so only the order of the
                // lines matters.
                for (int index = 0; index < response.Length; )
                {
                    int sep = response.IndexOf("=", index);
                    if (sep < 0) break;
                    sep++;
                    int end = response.IndexOf("\n", sep);
                    string[] XY = response.Substring(sep, end - sep).Split(',');
                    // A value without exactly one comma rejects the whole response.
                    if (XY.Length != 2) throw new BrScanErrorException("Response had bad format.", BrScanState.ErrorScanUnknown);
                    pointList.Add(new BrScanCommandParameters.BrScanPoint(Int32.Parse(XY[0]), Int32.Parse(XY[1])));
                    // The scan resumes at the newline, so the next '=' search starts on the
                    // following line.
                    index = end;
                }
                // The first point holds the resolution and the next two hold the vertices. Any
                // further points are parsed but ignored.
                if (pointList.Count < 3) throw new BrScanErrorException("Response had bad format.", BrScanState.ErrorScanUnknown);
                var s = pointList[0];
                result.mResolution = new BrScanCommandParameters.BrScanResolution(s.x, s.y);
                result.mVertex1 = pointList[1];
                result.mVertex2 = pointList[2];

                return result;
            }
			public class ECommandResponse : CommandResponse
			{
				public BrScanCommandParameters.BrScanResolution mResolution;
				public BrScanCommandParameters.BrScanPoint mVertex1;
				public BrScanCommandParameters.BrScanPoint mVertex2;
			}
        }


        private ECommand mCommand;
		private BrScanCommandContext mContext;
		private BrMediaSize mDocumentSize;

		public BrScanCommandEstimateDocumentSize(BrScanCommandContext context)
        {
            mCommand = new ECommand(context);
			mContext = context;
        }

		public BrMediaSize getResult()
		{
			return mDocumentSize;
		}

		protected override Command getCommand()
		{
			return mCommand;
		}

		protected override PhaseType initializeCommand ()
		{
			return PhaseType.NeedDeviceAccess;
		}

		/// <summary>
		/// The paper size is only recomputed for a successful response. The status is returned
		/// either way.
		/// </summary>
		protected override BrScanState terminateCommand(Command.CommandResponse result)
		{
			if (result.mSuccess) {
				mDocumentSize = CalculatePaperSize((ECommand.ECommandResponse)result);
			}
			return result.mStatus;
		}

		protected override bool continueCommand(Command.CommandResponse result)
		{
			return false;
		}

		private BrMediaSize CalculatePaperSize(ECommand.ECommandResponse result)
		{
			double INCH_MILLI_CONVERT = 25.4;
			BrMediaSize document_paper_size = BrMediaSize.NA_Letter;

			// Width in millimetres is the horizontal pixel span divided by the reported horizontal
			// resolution, times 25.4, plus twice sideMargin.Width. Example: vertices at x 100 and
			// 2580 at 300 gives 2480 / 300 × 25.4 ≈ 209.97. With a zero margin this falls in the
			// 187 to 213 band, so the result is ISO_A4.
			double document_width = (double)(result.mVertex2.x - result.mVertex1.x) / result.mResolution.Width * INCH_MILLI_CONVERT + (mContext.sideMargin.Width * 2);

			// Below 69 the result depends on the model size: NA_Letter for an A4 model and ISO_A3
			// for any other.
			if (document_width < 69)
			{
				if (mContext.modelSize == BrScanCommandParameters.BrScannerModelSize.A4)
				{
					document_paper_size = BrMediaSize.NA_Letter;
				}
				else
				{
					document_paper_size = BrMediaSize.ISO_A3;
				}
			}
			else if (69 <= document_width && document_width < 94)
			{
				document_paper_size = BrMediaSize.PhotoL;
			}
			else if (94 <= document_width && document_width < 104)
			{
				// Widths from 94 up to 104 pick Hagaki for the Japan region and NA_Index4x6 for
				// every other region.
				if (mContext.Region == BrCountrySpec.Japan)
				{
					document_paper_size = BrMediaSize.Hagaki;
				}
				else
				{
					document_paper_size = BrMediaSize.NA_Index4x6;
				}
			}
			else if (104 <= document_width && document_width < 132)
			{
				document_paper_size = BrMediaSize.NA_Photo2L;
			}
			else if (132 <= document_width && document_width < 153)
			{
				document_paper_size = BrMediaSize.ISO_A5;	// Since A5 = 210x148, so true-A5 can be no-scanned one.
			}
			else if (153 <= document_width && document_width < 187)
			{
				if (mContext.Region == BrCountrySpec.Japan)
				{
					document_paper_size = BrMediaSize.JIS_B5;
				}
				else
				{
					document_paper_size = BrMediaSize.NA_Executive;
				}
			}
			else if (187 <= document_width && document_width < 213)
			{
				document_paper_size = BrMediaSize.ISO_A4;
			}
			else if (213 <= document_width && document_width < (215.9 + 5.0))		// letter size + capture's margin (defective pixels)
			{
				document_paper_size = BrMediaSize.NA_Letter;
			}
			else if ((215.9 + 5.0) <= document_width && document_width < 262)		// letter's Business Card's Landscape
			{
				document_paper_size = BrMediaSize.JIS_B4;
			}
			else if (262 <= document_width && document_width < 284.4)
			{
				document_paper_size = BrMediaSize.NA_Ledger;
			}
			else if (284.4 <= document_width)
			{
				document_paper_size = BrMediaSize.ISO_A3;
			}

			// The bands run without gaps from below 69 to 284.4 and above, so any ordinary width
			// picks exactly one branch.
			return document_paper_size;
		}
    }
}
