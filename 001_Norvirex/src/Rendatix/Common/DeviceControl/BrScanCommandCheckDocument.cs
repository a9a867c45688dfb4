/*
 * Asks the device whether paper is ready at a source. It sends ESC 'D' LF, the source name and a
 * newline, then the terminator byte, and expects exactly the terminator byte back. One round is
 * made, and the parsed status is returned as is.
 */
using Rendatix.Common.Device;
using System;
using System.IO;
using System.Linq;

namespace Rendatix.Common.DeviceControl
{
    public class BrScanCommandCheckDocument : BrScanCommand
    {
        public class DCommand : BrScanCommand.Command
        {
            private const byte D = 68;

            private BrScanCommandParameters.BrScanPaperSource mSource;

            /// <summary>
            /// AUTO is not sent as it stands; it is replaced by ADF, so only concrete source names
            /// reach the device.
            /// </summary>
            public DCommand(BrScanCommandParameters.BrScanPaperSource source )
            {
                if (source == BrScanCommandParameters.BrScanPaperSource.AUTO )
                {
                    source = BrScanCommandParameters.BrScanPaperSource.ADF;
                }

                mSource = source;
            }

            public override byte[] toByteArray()
            {
                byte[] ret = null;

                try
                {
                    MemoryStream stream = new MemoryStream();

                    stream.WriteByte(BrScanCommand.Command.Escape);
                    stream.WriteByte(DCommand.D);
                    stream.WriteByte(BrScanCommand.Command.LF);

                    // The enum member's name is sent as text. For example, ADF becomes the bytes
                    // "ADF\n".
                    string text = string.Format("{0}",mSource.ToString()) + "\n";

                    byte[] body = System.Text.UTF8Encoding.UTF8.GetBytes(text);

                    stream.Write(body, 0, body.Length);

                    stream.WriteByte(BrScanCommand.Command.Terminator);

                    ret = stream.ToArray();
                }
                catch (Exception)
                {
                }

                return ret;
            }

            protected override BrScanCommand.Command.CommandResponse processReceivedResponseImplementation(MemoryStream responseStream)
            {
                BrScanCommand.Command.CommandResponse response = new BrScanCommand.Command.CommandResponse();

                // Only the first byte is examined; any further bytes in the chunk are ignored.
                int data = responseStream.ReadByte();

                if (data == -1)
                {
                    // An empty stream has nothing to keep, so the base class drops the residue and
                    // returns null, which makes commit keep reading.
                    throw new Command.InsufficientResponseException();
                }
                else if ((byte)data != BrScanCommand.Command.Terminator)
                {
                    // The unexpected byte is treated as a device error code and mapped through
                    // analyzeError. The base class turns this into a failed response carrying that
                    // state.
                    throw new BrScanErrorException("Indicated PaperSource was not found.", BrScanCommand.Command.analyzeError(data));
                }

                return response;
            }
        }

        private DCommand mCommand;

        public BrScanCommandCheckDocument(BrScanCommandParameters.BrScanPaperSource paperSource)
        {
            mCommand = new DCommand(paperSource);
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

        protected override bool continueCommand(Command.CommandResponse result)
        {
            // A single exchange is enough because the reply is one byte.
            return false;
        }
    }
}
