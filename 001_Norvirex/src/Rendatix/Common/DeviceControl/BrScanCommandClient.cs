/*
 * Connects and runs a BrScanCommand, returning its state and replacing exceptions with error
 * states; Cancel aborts a command in progress by shutting the connection down.
 */
using System;

namespace Rendatix.Common.DeviceControl
{
    public abstract class BrScanCommandClient : BrSocketClient
    {
        private const int CONNECT_TIMEOUT = 10000;
        private const int CONNECT_TRYCOUNT = 3;

        /// <summary>
        /// The connection of the most recent request. Cancel uses it from outside the request path
        /// to break a blocking read or write.
        /// </summary>
        private IBrConnection mConnection;
        private bool mCancel;

        public BrScanCommandClient()
        {
        }

        /// <summary>
        /// Failures are signalled by setting result and then throwing, so one catch handles all of
        /// them. An exception from commit leaves result at ErrorScanUnknown unless a cancel
        /// happened.
        /// </summary>
        public BrScanState RequestCommand(BrScanCommand command)
        {
            BrScanState result = BrScanState.ErrorScanUnknown;

            try
            {
                if (command == null)
                {
                    result = BrScanState.ErrorScanInvalidArgument;
                    throw new Exception();
                }

                mConnection = GetConnection();

                if (mConnection == null)
                {
                    result = BrScanState.ErrorScanConnectionFailure;
                    throw new Exception();
                }

                result = command.commit(mConnection);
            }
            catch (Exception)
            {
                // A failure after Cancel is reported as ErrorScanApplicationHostError instead. The
                // flag is never cleared here, so this applies to every later failure on this
                // instance.
                if (mCancel)
                {
                    result = BrScanState.ErrorScanApplicationHostError;
                }
            }

            return result;
        }

        public override void Cancel()
        {
            mCancel = true;

            if (mConnection != null)
            {
                // Shutting down both directions makes a pending Read or Write in commit fail or
                // return, which ends the command.
                mConnection.Shutdown(BrConnectionDirection.Both);
            }
        }
    }
}
