/*
 * Sends one print job to a device over the LPR protocol as three steps on the same connection: a
 * receive-job command, then a control file, then a data file. The outer command runs its nested
 * commands in list order and stops at the first one whose state is not Success, so the control
 * file is sent only after the device accepted the job start. Each step writes bytes and then waits
 * for a one-byte zero acknowledgement through a helper shared by the abstract base. The data file
 * comes either from a stream of known length or from PDL data blocks read until exhausted. The
 * connection given to Send is kept so that Cancel can later use it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Norvirex.Common.DeviceControl {
    public class BrLprReceiveJobCommand : BrLprCommand {
        /// <summary>
        /// Set by Send and read by Cancel; it stays null until Send has run, so a cancel before
        /// that does nothing.
        /// </summary>
        private IBrConnection mConnection;
        /// <summary>
        /// Run in order by Send; the order is the protocol sequence job start, control file, data
        /// file.
        /// </summary>
        private List<Command> mCommands;
        private Command mCancelCommand;

        /// <summary>
        /// Used when the print data is one stream whose length is known up front, so the data file
        /// header can announce the exact byte count.
        /// </summary>
        public BrLprReceiveJobCommand(BrLprClient.LprContext context, IBrReadStream data, IBrProcessCallback callback) {
            mCommands = new List<Command>
            {
                new ReceiveJobStart(callback),
                new ReceiveControlFile(context, callback),
                new ReceiveDataFileWithStream(context, data, callback)
            };
            mCancelCommand = new AbortJob(callback);
        }
        /// <summary>
        /// Used when the print data arrives as PDL blocks whose total size is not known beforehand;
        /// the header then announces zero bytes and the blocks are streamed as they are handed out.
        /// </summary>
        public BrLprReceiveJobCommand(BrLprClient.LprContext context, BrPDLDataBlocks dataBlocks, IBrProcessCallback callback) {
            mCommands = new List<Command>
            {
                new ReceiveJobStart(callback),
                new ReceiveControlFile(context, callback),
                new ReceiveDataFileAtAnyTime(context, dataBlocks, callback)
            };
            mCancelCommand = new AbortJob(callback);
        }
        /// <summary>
        /// Returns Success only when all three steps succeed, otherwise the state of the first
        /// failing step, and later steps are not sent. Exceptions from a step, such as a
        /// non-timeout socket error while awaiting an acknowledgement, reach the caller.
        /// </summary>
        internal override BrPrintState Send(IBrConnection connection) {
            mConnection = connection;
            BrPrintState status = BrPrintState.Success;
            foreach (var cmd in mCommands) {
                status = cmd.Send(connection);
                if (status != BrPrintState.Success) break;
            }
            return status;
        }

        /// <summary>
        /// A forced cancel shuts the connection in both directions; a normal one writes the
        /// abort-job command on the connection Send used and waits for its acknowledgement like any
        /// other step.
        /// </summary>
        internal override void Cancel(bool force = false) {
            if (force) {
                mConnection?.Shutdown(BrConnectionDirection.Both);
            } else {
                if (mConnection != null) {
                    mCancelCommand.Send(mConnection);
                }
            }
        }

        /// <summary>
        /// Base for each protocol step: it holds the process callback and provides the
        /// write-then-acknowledge helpers that the steps share.
        /// </summary>
        private abstract class Command {
            protected const string UTF8 = "UTF-8";
            protected const string LF = "\n";
            protected IBrProcessCallback mCallback;

            internal abstract BrPrintState Send(IBrConnection connection);

            const int RETRY_COUNT = 10;
            const int WAIT_TIME = 200;
            /// <summary>
            /// Makes up to 10 reads into a 10-byte buffer, with a 200 ms pause after each one that
            /// fails. A read counts as acknowledged only when it returns data whose first byte is
            /// zero. An empty read or a non-zero first byte is retried, so a refusal also ends as
            /// ErrorPrintNoResponse after about 2 seconds of pauses plus read time.
            /// </summary>
            protected BrPrintState checkSendSuccess(IBrConnection connection) {
                byte[] recv = new byte[RETRY_COUNT];
                for (int retryCount = RETRY_COUNT; retryCount > 0; retryCount--) {
                    try {
                        int len = connection.Read(recv, 0, recv.Length);
                        if ((len > 0) && (recv[0] == 0)) {
                            return BrPrintState.Success;
                        }
                    }
                    catch (System.Net.Sockets.SocketException se) {
                        // Read timeouts are treated like an empty read and retried; any other
                        // socket error is rethrown to the caller of Send.
                        if (se.SocketErrorCode != System.Net.Sockets.SocketError.TimedOut) {
                            throw se;
                        }
                    }
                    System.Threading.Tasks.Task.Delay(WAIT_TIME).Wait();
                }
                return BrPrintState.ErrorPrintNoResponse;
            }

            protected Command(IBrProcessCallback callback) {
                mCallback = callback;
            }
            /// <summary>
            /// Reports liveness, writes the whole array in one call and returns the acknowledgement
            /// result. The loop body runs once because writelen reaches len after the first pass.
            /// </summary>
            protected BrPrintState Send(IBrConnection connection, byte[] data) {
                int len = data.Length;
                int writelen = 0;
                do {
                    mCallback.OnNotifyProcessAlive();
                    connection.Write(data, writelen, len);
                    writelen += len;
                } while (writelen < len);
                return checkSendSuccess(connection);
            }
        }

        private class ReceiveJobStart : Command {
            private byte[] mData;

            /// <summary>
            /// Builds the fixed job-start message once: the receive-job command byte, then the
            /// operand text and LF.
            /// </summary>
            internal ReceiveJobStart(IBrProcessCallback callback) : base(callback) {
                using (var ms = new MemoryStream()) {
                    using (var bw = new BinaryWriter(ms)) {
                        bw.Write((byte)BrLprClient.LprCommand.receive_job);
                        string userName = "binary_P1" + LF;
                        bw.Write(Encoding.UTF8.GetBytes(userName));
                        mData = ms.ToArray();
                    }
                }
            }
            internal override BrPrintState Send(IBrConnection connection) {
                return Send(connection, mData);
            }
        }

        private class AbortJob : Command {
            private byte[] mData;

            /// <summary>
            /// The abort message is the abort-job command byte followed only by LF, an empty
            /// operand.
            /// </summary>
            internal AbortJob(IBrProcessCallback callback) : base(callback) {
                using (var ms = new MemoryStream()) {
                    using (var bw = new BinaryWriter(ms)) {
                        bw.Write((byte)BrLprClient.LprCommand.abort_job);
                        string command = "" + LF;
                        bw.Write(Encoding.UTF8.GetBytes(command));
                        mData = ms.ToArray();
                    }
                }
            }
            internal override BrPrintState Send(IBrConnection connection) {
                return Send(connection, mData);
            }
        }

        private class ReceiveControlFile : Command {
            private Header mHeader;
            private byte[] mData;

            /// <summary>
            /// Builds the control file once from the context. It holds the host (H), the user (P),
            /// a print line for the data file (o when PostScript printing is requested, p
            /// otherwise), an unlink line for the same data file (U) and the document name (N),
            /// each ended by LF. The data file name dfA + job ID + host must match the name the
            /// data file header announces, so both are built from the same context calls.
            /// </summary>
            internal ReceiveControlFile(BrLprClient.LprContext context, IBrProcessCallback callback) : base(callback) {
                using (var ms = new MemoryStream()) {
                    using (var bw = new BinaryWriter(ms)) {
                        string controlFile = "";
                        controlFile += "H" + context.HostName + LF;	//current host
                        controlFile += "P" + context.User + LF;	//user name
                        controlFile += (context.PostScriptPrint ? "o" : "p") + "dfA" + context.getJobIDString() + context.HostName + LF;
                        controlFile += "UdfA" + context.getJobIDString() + context.HostName + LF;
                        controlFile += "N" + context.Document + LF;
                        bw.Write(Encoding.UTF8.GetBytes(controlFile));
                        // The trailing zero byte ends the control file transfer; it is part of
                        // mData but not of the announced length.
                        bw.Write((byte)0);
                        mData = ms.ToArray();
                    }
                }
                mHeader = new Header(context, mData);
            }

            /// <summary>
            /// Sends the receive-control-file header and waits for its acknowledgement, then sends
            /// the control file with its zero byte and waits again; a failed header skips the body.
            /// </summary>
            internal override BrPrintState Send(IBrConnection connection) {
                BrPrintState bRet = Send(connection, mHeader.mData);
                if (bRet == BrPrintState.Success) {
                    bRet = Send(connection, mData);
                }
                return bRet;
            }

            internal class Header {
                internal byte[] mData;

                internal Header(BrLprClient.LprContext context, byte[] controlFile) {
                    using (var ms = new MemoryStream()) {
                        using (var bw = new BinaryWriter(ms)) {
                            bw.Write((byte)BrLprClient.LprCommand.receive_control_file);
                            // The announced count leaves out the trailing zero byte: for a 60-byte
                            // control text mData is 61 bytes and the header says 60. The control
                            // file is named cfA + job ID + host.
                            string controlFileHeader = (controlFile.Length - 1) + " cfA" + context.getJobIDString() + context.HostName + LF;
                            bw.Write(Encoding.UTF8.GetBytes(controlFileHeader));
                            mData = ms.ToArray();
                        }
                    }
                }
            }
        }

        private class ReceiveDataFileWithStream : Command {
            private Header mHeader;
            private IBrReadStream mDataStream;

            /// <summary>
            /// The header is built here, so the stream length is read once at construction and must
            /// already be final.
            /// </summary>
            internal ReceiveDataFileWithStream(BrLprClient.LprContext context, IBrReadStream dataStream, IBrProcessCallback callback) : base(callback) {
                mDataStream = dataStream;
                mHeader = new Header(context, mDataStream);
            }
            internal override BrPrintState Send(IBrConnection connection) {
                BrPrintState bRet = Send(connection, mHeader.mData);
                if (bRet == BrPrintState.Success) {
                    bRet = SendData(connection);
                }
                return bRet;
            }

            /// <summary>
            /// Streams the data in 8192-byte chunks. The inner loop keeps writing from the offset
            /// reached so far, adding the count each Write returns, until the whole chunk is out.
            /// Progress runs from 0 to 99 while sending and reaches 100 only after a successful
            /// acknowledgement.
            /// </summary>
            private BrPrintState SendData(IBrConnection connection) {
                byte[] preMemory = new byte[8192];
                int dataLength = mDataStream.GetLength();
                mCallback?.OnUpdateProcessProgress(0);
                int totalReadLength = 0;
                do {
                    int readLength = mDataStream.Read(preMemory, 0, 8192);
                    if (readLength <= 0) break;
                    int writedLength = 0;
                    do {
                        mCallback.OnNotifyProcessAlive();
                        int length = connection.Write(preMemory, writedLength, readLength - writedLength);
                        writedLength += length;
                    } while (writedLength < readLength);
                    totalReadLength += readLength;
                    // The 99L keeps the product in long: for 30,000,000 bytes sent, 99 ×
                    // 30,000,000 exceeds int.MaxValue. Example: 16,384 of 32,768 bytes gives 49.
                    int progress = (int)(99L * totalReadLength / dataLength);
                    mCallback?.OnUpdateProcessProgress(progress);
                } while (totalReadLength < dataLength);

                // A single zero byte ends the data file. The acknowledgement is only awaited when
                // all announced bytes were sent, and a refused or missing acknowledgement is passed
                // back. A stream that ends early has been cancelled.
                preMemory[0] = 0;
                connection.Write(preMemory, 0, 1);
                if (totalReadLength >= dataLength) {
                    BrPrintState ack = checkSendSuccess(connection);
                    if (ack != BrPrintState.Success) return ack;
                } else {
                    return BrPrintState.ErrorPrintCancelJob;
                }

                mCallback?.OnUpdateProcessProgress(100);
                return BrPrintState.Success;
            }

            private class Header {
                internal byte[] mData;
                internal Header(BrLprClient.LprContext context, IBrReadStream dataStream) {
                    using (var ms = new MemoryStream()) {
                        using (var bw = new BinaryWriter(ms)) {
                            bw.Write((byte)BrLprClient.LprCommand.receive_data_file);
                            // Announces the stream's full length as the data file byte count,
                            // under the name dfA + job ID + host that the control file lines refer
                            // to.
                            string dataHeader = dataStream.GetLength() + " dfA" + context.getJobIDString() + context.HostName + LF;
                            bw.Write(Encoding.UTF8.GetBytes(dataHeader));
                            mData = ms.ToArray();
                        }
                    }
                }
            }
        }

        private class ReceiveDataFileAtAnyTime : Command {
            private Header _header;
            private BrPDLDataBlocks _pdlDataBlocks;

            internal ReceiveDataFileAtAnyTime(BrLprClient.LprContext context, BrPDLDataBlocks pdlDataBlocks, IBrProcessCallback callback) : base(callback) {
                _header = new Header(context);
                _pdlDataBlocks = pdlDataBlocks;
            }

            internal override BrPrintState Send(IBrConnection connection) {
                BrPrintState bRet = Send(connection, _header.mData);
                if (bRet == BrPrintState.Success) {
                    bRet = SendData(connection);
                }
                return bRet;
            }

            /// <summary>
            /// Sends each block the PDL source hands out until GetDataBlock returns null, then
            /// returns it through EndDataBlock. Job blocks only add to jobBlock. Other blocks
            /// report progress per page, and a block marked last for its page reports 100 and
            /// starts the next page. No zero byte and no per-file acknowledgement follow the data.
            /// </summary>
            private BrPrintState SendData(IBrConnection connection) {
                byte[] preMemory = new byte[8192];
                int page = 0;
                int jobBlock = 0;
                try {
                    BrPDLDataBlock dataBlock;
                    int dataBlockIndex = 0;
                    while ((dataBlock = _pdlDataBlocks.GetDataBlock()) != null) {
                        bool isDataBlockNotJob = false;

                        // Reset puts the block back to its start so that its full length is read.
                        dataBlock.Reset();
                        if (dataBlock.IsJobBlock()) {
                            jobBlock++;
                        } else {
                            // Only the first non-job block of a page reports 0, so each page
                            // starts once at 0.
                            if (dataBlockIndex == 0) {
                                // update progress per page
                                mCallback?.OnUpdateProcessProgress(0, page);
                            }
                            isDataBlockNotJob = true;
                            dataBlockIndex++;
                        }

                        int totalReadLength = 0;
                        int dataLength = dataBlock.GetLength();
                        do {
                            int readLength = dataBlock.Read(preMemory, 0, 8192);
                            if (readLength <= 0) break;
                            int writedLength = 0;
                            do {
                                mCallback.OnNotifyProcessAlive();
                                int length = connection.Write(preMemory, writedLength, readLength - writedLength);
                                writedLength += length;
                            } while (readLength > writedLength);
                            totalReadLength += readLength;

                            if (isDataBlockNotJob) {
                                // update progress in a page
                                int progress;
                                // For file and buffer blocks each block of a page is worth 10
                                // points: a third block half sent gives 10 × 2 + 10 × 0.5 = 25,
                                // capped at 99. A page made of a single block reports its own
                                // percentage instead, so 3 of 4 KB gives 75.
                                if (dataBlock is BrPDLDataBlockFile || dataBlock is BrPDLDataBlockBuffer) {
                                    if (dataBlockIndex == 1 && dataBlock.IsLastBlockForPage()) {
                                        // if the data block is the last block for a page, program can add progress "100%"
                                        progress = Convert.ToInt32(100.0 * Convert.ToDouble(totalReadLength) / dataLength);
                                    } else {
                                        progress = (10 * (dataBlockIndex - 1)) + (10 * totalReadLength / dataLength);
                                        progress = Math.Min(progress, 99); // To avoid a case that be 100% before last data is transfered
                                    }
                                } else {
                                    // Other block types report the percentage of the current block
                                    // alone.
                                    progress = Convert.ToInt32(100.0 * Convert.ToDouble(totalReadLength) / dataLength);
                                }
                                mCallback?.OnUpdateProcessProgress(progress, page);
                            }
                        } while (totalReadLength < dataLength);

                        // Resetting dataBlockIndex makes the next page's first block report 0 and
                        // restart the 10-point steps.
                        if (dataBlock.IsLastBlockForPage()) {
                            // update progress per page
                            mCallback?.OnUpdateProcessProgress(100, page);

                            dataBlockIndex = 0;
                            page++;
                        }

                        _pdlDataBlocks.EndDataBlock(dataBlock);
                    }
                    // The source's state decides the outcome after the last block: Cancelled maps
                    // to a cancelled job, the three listed error states map to a PDL creation
                    // failure, and any other state falls through to the success path.
                    switch (_pdlDataBlocks.State) {
                        case BrPDLDataBlocksErrorState.Cancelled:
                            return BrPrintState.ErrorPrintCancelJob;
                        case BrPDLDataBlocksErrorState.Undefined:
                        case BrPDLDataBlocksErrorState.ErrorByLowMemory:
                        case BrPDLDataBlocksErrorState.ErrorByInvalidArgument:
                            return BrPrintState.ErrorPrintCreatePDLFailure;
                    }
                } catch (System.Net.Sockets.SocketException) {
                    // Any exception while sending, socket or not, is reported as a connection
                    // failure.
                    return BrPrintState.ErrorPrintConnectionFailure;
                } catch (Exception) {
                    return BrPrintState.ErrorPrintConnectionFailure;
                }

                // if a job has data block after the end page, BrLprClient can not control to send RST packet
                // so BrLprClient is waiting a response from a target
                if (jobBlock > 1) {
                    // Closing the output side marks the end of the data; the acknowledgement
                    // result does not change the returned Success.
                    connection.Shutdown(BrConnectionDirection.Output);
                    checkSendSuccess(connection);
                }
                return BrPrintState.Success;
            }

            private class Header {
                internal byte[] mData;
                internal Header(BrLprClient.LprContext context) {
                    using (var ms = new MemoryStream()) {
                        using (var bw = new BinaryWriter(ms)) {
                            // Zero is announced because the total size of the blocks is not known
                            // when the header is built.
                            int dataLength = 0;
                            bw.Write((byte)BrLprClient.LprCommand.receive_data_file);
                            string dataHeader = dataLength + " dfA" + context.getJobIDString() + context.HostName + LF;
                            bw.Write(Encoding.UTF8.GetBytes(dataHeader));
                            mData = ms.ToArray();
                        }
                    }
                }
            }
        }
    }
}
