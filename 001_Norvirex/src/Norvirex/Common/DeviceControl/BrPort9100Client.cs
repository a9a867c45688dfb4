/*
 * Sends print data to a device as a raw byte stream over a connection from the base socket client,
 * with no protocol framing and no acknowledgement. One entry point takes a stream of known length
 * and the other takes PDL data blocks. Both report liveness and progress through the callback and
 * turn any exception into a print state. Argument and connection failures set the state first and
 * then throw, so the shared catch returns that state unless a cancel is pending. Cancel sets a
 * flag and shuts the connection that the running send uses.
 */
using System;

namespace Norvirex.Common.DeviceControl {
	/// <summary>
	/// IP Port9100 Print Client
	/// </summary>
	public abstract class BrPort9100Client : BrSocketClient {
		const int CONNECT_TIMEOUT = 10 * 1000;
		const int CONNECT_TRYCOUNT = 3;
		static readonly int DATA_LENGTH = 8192;

		/// <summary>
		/// Chunk size for the stream variant, which subclasses may override; the block variant uses
		/// DATA_LENGTH directly.
		/// </summary>
		protected virtual int DataLength {
			get { return DATA_LENGTH; }
		}

		const int PROGRESS_START = 0;
		const int PROGRESS_END = 100;

        private IBrConnection mConnection;

        /// <summary>
        /// Only Cancel writes it, setting it to true; both Send methods read it before a chunk or
        /// in their catch block.
        /// </summary>
        private bool mCancel;

        public BrPort9100Client() : base() {}

        /// <summary>
        /// Send print data
        /// </summary>
        /// <param name="data">Print data</param>
        /// <param name="callback">Process callback</param>
        /// <returns>Print state of the send</returns>
        public BrPrintState Send(IBrReadStream data, IBrProcessCallback callback) {
            // ErrorPrint is returned when an exception occurs with no more specific state set and
            // no cancel pending.
            BrPrintState bRet = BrPrintState.ErrorPrint;
            try {
                #region check args.
                if (data == null || callback == null) {
                    bRet = BrPrintState.ErrorPrintInvalidArgument;
                    throw new Exception();
                }

                mConnection = GetConnection();
                if (mConnection == null) {
                    bRet = BrPrintState.ErrorPrintConnectionFailure;
                    throw new Exception();
                }
                #endregion

                int readData = DataLength;
                byte[] preMemory = new byte[readData];

                int dataLength = data.GetLength();
                if (callback != null) {
                    callback.OnUpdateProcessProgress(PROGRESS_START);
                }
                int totalReadLength = 0;
                do {
                    if (mCancel) break;
                    callback.OnNotifyProcessAlive();
                    int readLength = data.Read(preMemory, 0, readData);
                    if (readLength <= 0) break;
                    int writedLength = 0;
                    do {
                        mConnection.Write(preMemory, writedLength, readLength);
                        writedLength += readLength;
                    } while (writedLength < readLength);
                    totalReadLength += readLength;
                    // Progress stays at or below 99 while sending, and the long product avoids int
                    // overflow; for example 4,096 of 8,192 bytes gives 49.
                    int progress = (int)(99L * totalReadLength / dataLength);
                    if (callback != null) {
                        callback.OnUpdateProcessProgress(progress);
                    }
                } while (totalReadLength < dataLength);

                // 100 is reported even when the loop ended through a cancel or an early end of
                // stream; the returned state tells those cases apart.
                if (callback != null) {
                    callback.OnUpdateProcessProgress(PROGRESS_END);
                }
                // A stream that yields fewer bytes than its announced length counts as cancelled,
                // just like an explicit cancel.
                bRet = mCancel || totalReadLength < dataLength ? BrPrintState.ErrorPrintCancelJob : BrPrintState.Success;
            }
            catch (Exception) {
                if (mCancel) {
                    bRet = BrPrintState.ErrorPrintCancelJob;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Sends every block in order until GetDataBlock returns null; only BrPDLDataBlockPage
        /// blocks report progress and advance the page number. There is no cancel check between
        /// blocks, so a cancel changes the result only through an exception, which the catch maps
        /// to a cancelled job.
        /// </summary>
        public BrPrintState Send(BrPDLDataBlocks pdlData, IBrProcessCallback callback) {
            BrPrintState bRet = BrPrintState.ErrorPrint;
            try {
                #region check args.
                if (pdlData == null || callback == null) {
                    bRet = BrPrintState.ErrorPrintInvalidArgument;
                    throw new Exception();
                }

                mConnection = GetConnection();
                if (mConnection == null) {
                    bRet = BrPrintState.ErrorPrintConnectionFailure;
                    throw new Exception();
                }
                #endregion

                byte[] preMemory = new byte[DATA_LENGTH];

                int page = 0;
                BrPDLDataBlock dataBlock;
                while ((dataBlock = pdlData.GetDataBlock()) != null) {
                    bool isDataBlockNotJob = false;

                    dataBlock.Reset();
                    if (dataBlock is BrPDLDataBlockPage) {
                        isDataBlockNotJob = true;
                        if (callback != null) {
                            callback.OnUpdateProcessProgress(PROGRESS_START, page);
                        }
                    }

                    int totalReadLength = 0;
                    int dataLength = dataBlock.GetLength();
                    do {
                        int readLength = dataBlock.Read(preMemory, 0, DATA_LENGTH);
                        if (readLength <= 0) break;
                        int writedLength = 0;
                        do {
                            callback.OnNotifyProcessAlive();
                            mConnection.Write(preMemory, writedLength, readLength);
                            writedLength += readLength;
                        } while (writedLength < readLength);
                        totalReadLength += readLength;

                        if (isDataBlockNotJob) {
                            // update progress in a page
                            int progress = Convert.ToInt32(100.0 * Convert.ToDouble(totalReadLength) / dataLength);
                            if (callback != null) {
                                callback.OnUpdateProcessProgress(progress, page);
                            }
                        }
                    } while (totalReadLength < dataLength);

                    if (isDataBlockNotJob) {
                        // update progress per page
                        if (callback != null) {
                            callback.OnUpdateProcessProgress(PROGRESS_END, page);
                        }
                        page++;
                    }

                    pdlData.EndDataBlock(dataBlock);
                }
                bRet = BrPrintState.Success;
            } catch (Exception) {
                if (mCancel) {
                    bRet = BrPrintState.ErrorPrintCancelJob;
                }
            }
            return bRet;
        }

        /// <summary>
        /// The flag is set before the shutdown, so an exception raised in an interrupted send is
        /// mapped to ErrorPrintCancelJob.
        /// </summary>
        public override void Cancel(bool force = false) {
            mCancel = true;
            if(mConnection != null) {
                mConnection.Shutdown(BrConnectionDirection.Both);
            }
        }
    }
}
