/*
 * Runs one LPR print job. A command object given at construction is sent over a connection from
 * the socket base class, and the outcome comes back as a BrPrintState. Cancel can run while
 * executeCommand is in progress: it sets a flag that executeCommand checks, so failures caused by
 * cancelling are reported as ErrorPrintCancelJob instead of a connection or print error.
 * LprCommand and LprContext hold the byte codes and per-job values of the protocol.
 */
using System;
using System.Net.Sockets;

namespace Norvirex.Common.DeviceControl
{
    public abstract class BrLprClient : BrSocketClient, IBrPrintClient
    {
        private const int CONNECT_TIMEOUT = 10000;
        private const int CONNECT_TRYCOUNT = 3;

        private bool mCancel = false;
        private BrLprCommand mCommand;
        private IBrConnection mConnection = null;

        public BrLprClient(BrLprCommand command)
        {
            mCommand = command;
        }


        public BrPrintState Send()
        {
            return executeCommand();
        }

        /// <summary>
        /// result starts as ErrorPrint. Each of the two checks sets a specific result and throws
        /// only to jump to the catch, which keeps that result unless the job was cancelled. Any
        /// exception from GetConnection or from the command's Send likewise leaves the last result
        /// that was set.
        /// </summary>
        public BrPrintState executeCommand()
        {
            BrPrintState result = BrPrintState.ErrorPrint;

            try
            {
                if (mCommand == null)
                {
                    result = BrPrintState.ErrorPrintInvalidArgument;
                    throw new System.Exception();
                }

                mConnection = GetConnection();
                if (mConnection == null)
                {
                    result = BrPrintState.ErrorPrintConnectionFailure;
                    throw new System.Exception();
                }

                result = mCommand.Send(mConnection);
                // A connection failure is expected after a non-forced Cancel, because that shuts
                // the connection down.
                if (result == BrPrintState.ErrorPrintConnectionFailure && mCancel)
                {
                    result = BrPrintState.ErrorPrintCancelJob;
                }
            }
            catch (Exception)
            {
                if (mCancel)
                {
                    result = BrPrintState.ErrorPrintCancelJob;
                }
            }

            return result;
        }

        /// <summary>
        /// A forced cancel leaves the connection open and relies on the command's own Cancel.
        /// Otherwise both directions are shut down, so a pending transfer on the connection ends
        /// early.
        /// </summary>
        public override void Cancel(bool force = false)
        {
            mCancel = true;
            if (mCommand != null)
            {
                mCommand.Cancel(force);
            }
            if (!force && mConnection != null)
            {
                mConnection.Shutdown(BrConnectionDirection.Both);
            }
        }

        /// <summary>
        /// LPR (RFC 1179) command bytes: receive_job opens a job on the queue, the other three are
        /// its subcommands.
        /// </summary>
        public enum LprCommand : byte
        {
            abort_job = 0x01,
            receive_job = 0x02,
            receive_control_file = 0x02,
            receive_data_file = 0x03
        }

        public class LprContext
        {
            // Job id
            public int JobID;

            /// <summary>
            /// Keeps the last three decimal digits, zero-padded: 1234 gives "234" and 7 gives
            /// "007".
            /// </summary>
            public string getJobIDString()
            {
                int id = JobID % 1000;
                return string.Format("{0:D3}", id);
            }

            public string User = "Android";

            public bool PostScriptPrint = true;

            // Host name
            public string HostName = "";

            public string Document = "";
        }

    }
}
