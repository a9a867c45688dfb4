using Rendatix.Common.Device;
using System;
using System.IO;
using System.Linq;

namespace Rendatix.Common.DeviceControl
{
    /// <summary>
    /// Cancel sends ESC R and reads the device's one-byte reply; success means only that the write
    /// accepted some bytes.
    /// </summary>
    public class BrScanCommandCancelScan : BrScanCommand
    {
        public class RCommand : BrScanCommand.Command
        {
            private const byte R = 82;

            public RCommand()
            {
            }

            public override byte[] toByteArray()
            {
                byte[] ret = null;

                try
                {
                    MemoryStream stream = new MemoryStream();
                    stream.WriteByte(BrScanCommand.Command.Escape);
                    stream.WriteByte(RCommand.R);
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

                // Any single byte counts as the acknowledgement; an empty stream asks for more
                // data.
                if (responseStream.ReadByte() == -1)
                {
                    throw new InsufficientResponseException();
                }

                return response;
            }
        }

        private RCommand mCommand;

        public BrScanCommandCancelScan()
        {
            mCommand = new RCommand();
        }

        /// <summary>
        /// Overrides the base loop: one write, then one read of the single reply byte.
        /// </summary>
        public override BrScanState commit(IBrConnection sock)
        {
            byte[] requestBuffer = mCommand.toByteArray();
            int length = sock.Write(requestBuffer, 0, requestBuffer.Length);
            if (length <= 0)
            {
                return BrScanState.ErrorScanConnectionFailure;
            }
            else
            {
                // The reply is read so that it is not taken as the next command's reply.
                sock.Read(new byte[1], 0, 1);
                return BrScanState.Success;
            }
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
            return false;
        }
    }
}
