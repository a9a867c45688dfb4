/*
 * Runs one scanner exchange as a template. A subclass decides in initializeCommand whether the
 * device is needed, supplies the command to send, decides after each response whether to send it
 * again, and turns the final response into a scan state. The nested Command class builds request
 * bytes and parses replies that may arrive in pieces. Bytes it cannot parse yet are kept as
 * residue and joined to the next read. Parsers signal missing bytes with
 * InsufficientResponseException and device errors with BrScanErrorException, and both are turned
 * into return values here.
 */
using Norvirex.Common.Device;
using System.IO;

namespace Norvirex.Common.DeviceControl {
    public abstract class BrScanCommand  {
		protected enum PhaseType {
			ProcessJustContext,
			NeedDeviceAccess
		}

		protected abstract Command getCommand();

		protected abstract PhaseType initializeCommand();

        protected abstract BrScanState terminateCommand(Command.CommandResponse result);

        protected abstract bool continueCommand(Command.CommandResponse result);

		/// <summary>
		/// Limits the waiting on empty reads to 500 ms pauses, about 90 seconds in all.
		/// </summary>
		const int READ_RETRY_COUNT = 3 * 60;
		const int READ_TIME_WAIT = 500;

        /// <summary>
        /// The same command object is written again for each round that continueCommand allows, and
        /// its residue carries over between reads. Replies are read into a 65,535-byte buffer and
        /// parsed until the command returns a response. An empty read still goes through the
        /// parser, which re-parses the residue, and then counts toward the retry limit. A negative
        /// read length ends the loop with the last result, possibly null. When no device access is
        /// needed, terminateCommand receives null.
        /// </summary>
        public virtual BrScanState commit(IBrConnection sock) {
            Command.CommandResponse result = null;

            if (initializeCommand() == PhaseType.NeedDeviceAccess) {
                Command cmd = getCommand();
                do {
                    byte[] toWrite = cmd.toByteArray();
                    sock.Write(toWrite, 0, toWrite.Length);
                    int readLength = 0;
                    int readRetryCount = 0;
                    byte[] preMemory = new byte[ushort.MaxValue];
                    while ((readLength = sock.Read(preMemory, 0, preMemory.Length)) >= 0) {
                        result = cmd.processReceivedResponse(preMemory, 0, readLength);
                        if (result != null) break;

						if (readLength == 0) {
							// The failure comes on the 182nd consecutive empty read, after 181
							// pauses; any read with data resets the count.
							if(READ_RETRY_COUNT < readRetryCount) {
								result = new Command.CommandResponse() {
									mStatus = BrScanState.ErrorScanConnectionFailure,
									mErrorMessage = "Read to connection has failed.",
									mSuccess = false
								};
								break;
							}
							++readRetryCount;
							System.Threading.Tasks.Task.Delay(READ_TIME_WAIT).Wait();
						} else {
							readRetryCount = 0;
						}
                    }
                } while (continueCommand(result));
            }
            return terminateCommand(result);
        } 

		public abstract class Command {
            /// <summary>
            /// Defaults to success, so a parser only needs to set fields on failure.
            /// </summary>
            public class CommandResponse {
                public bool mSuccess { get; set; }
                public string mErrorMessage { get; set; }
                public BrScanState mStatus { get; set; }

                public CommandResponse() {
                    mSuccess = true;
                    mErrorMessage = "";
                    mStatus = BrScanState.Success;
                }
            }

			protected const string UTF8 = "UTF-8";
			protected const byte Escape = 0x1b;
			protected const byte Terminator = 0x80;
			protected const byte LF = 0x0a;
            /// <summary>
            /// Bytes from earlier reads that were not parsed yet; each parse attempt replaces or
            /// clears them.
            /// </summary>
            private MemoryStream mResidueBuffer;

            protected class InsufficientResponseException : System.Exception
            {
                /// <summary>
                /// Offset in the joined response stream from which bytes are kept for the next
                /// attempt; the parameterless constructor keeps everything from offset 0.
                /// </summary>
                internal int mRollbackPosition;
                internal InsufficientResponseException() {
                    mRollbackPosition = 0;
                }
                internal InsufficientResponseException(int pos) {
                    mRollbackPosition = pos;
                }
            }

			public abstract byte[] toByteArray();

            protected Command() {
                mResidueBuffer = new MemoryStream();
            }

            private void dispose() {
                disposeUnprocessedBuffer();
            }

			internal CommandResponse processReceivedResponse(Stream stream) {
				return innerProcessReceivedResponse(() => {
					return createCurrentResponseStream(stream);
				});
			}
			internal CommandResponse processReceivedResponse(byte[] buffer, int bufferOffset, int bufferCount) {
				return innerProcessReceivedResponse(() => {
					return createCurrentResponseStream(buffer, bufferOffset, bufferCount);
				});
			}

			/// <summary>
			/// With InsufficientResponseException, the bytes from the rollback offset on are kept.
			/// The default offset 0 keeps the whole joined stream, which is parsed again from its
			/// start once more bytes arrive. A scan error yields its own status, any other
			/// exception yields ErrorScanUnknown, and both drop the residue.
			/// </summary>
			private CommandResponse innerProcessReceivedResponse(System.Func<MemoryStream> createStreamFunc) {
				//try to process stream
				//success    : return result which is not null.
				//incomplete : return null, regist residue.
				//error      : return imformation of the error.
				MemoryStream responseStream = null;
				try {
					responseStream = createStreamFunc();
					CommandResponse result = processReceivedResponseImplementation(responseStream);
					// The stream itself becomes the residue and keeps its position, so the next
					// join copies only the unread tail.
					if(responseStream.Length - responseStream.Position > 0) {
						storeUnprocessedBuffer(responseStream);
					}
					if (result == null) return null;
					return result;
				} catch(InsufficientResponseException ex_insufficient) {
					// If the rollback offset is at or past the end, nothing is kept, because the
					// residue was already cleared when the stream was built.
					if(responseStream.Length > ex_insufficient.mRollbackPosition) {
						byte[] alldata = responseStream.ToArray();
						storeUnprocessedBuffer(alldata, ex_insufficient.mRollbackPosition, alldata.Length - ex_insufficient.mRollbackPosition);
					}
					return null;
				} catch (BrScanErrorException ex_scanerr) {
					CommandResponse error = new CommandResponse();
					error.mSuccess = false;
					error.mErrorMessage = ex_scanerr.Message;
					error.mStatus = ex_scanerr.error();
                    dispose();
					return error;
				}
				catch ( System.Exception ex_any ) {
					CommandResponse error = new CommandResponse();
					error.mSuccess = false;
					error.mErrorMessage = ex_any.Message;
					error.mStatus = BrScanState.ErrorScanUnknown;
                    dispose();
					return error;
				}
			}

            private void disposeUnprocessedBuffer()
            {
                storeUnprocessedBuffer(null);
            }

			private void storeUnprocessedBuffer(MemoryStream memoryStream) {
                // The previous residue is disposed before it is replaced; passing null clears it.
                mResidueBuffer?.Dispose();
				mResidueBuffer = memoryStream;
			}

            private void storeUnprocessedBuffer(byte[] residueBuffer, int bufferOffset, int bufferCount) {
				mResidueBuffer = new MemoryStream();
				mResidueBuffer.Write(residueBuffer, bufferOffset, bufferCount);
				mResidueBuffer.Seek(0, SeekOrigin.Begin);
			}

			/// <summary>
			/// Copies the residue from its current position, clears it, appends the new bytes and
			/// rewinds, so parsing sees old bytes before new ones. Example: 3 leftover bytes plus a
			/// 10-byte read give a 13-byte stream at position 0.
			/// </summary>
			private MemoryStream createCurrentResponseStream(byte[] responseBuffer, int bufferOffset, int bufferCount) {
				int previous_len = (int)(mResidueBuffer?.Length ?? 0);
				MemoryStream streamOfthisProcess = new MemoryStream(previous_len + bufferCount);
				if (previous_len > 0) mResidueBuffer.CopyTo(streamOfthisProcess);
				disposeUnprocessedBuffer();
				streamOfthisProcess.Write(responseBuffer, bufferOffset, bufferCount);
				streamOfthisProcess.Seek(0, SeekOrigin.Begin);
				return streamOfthisProcess;
			}
			/// <summary>
			/// Does the same join for a stream source, reading that stream from its current
			/// position to its end.
			/// </summary>
			private MemoryStream createCurrentResponseStream(Stream stream) {
				int previous_len = (mResidueBuffer != null) ? (int)(mResidueBuffer.Length - mResidueBuffer.Position) : 0;
				MemoryStream streamOfthisProcess = new MemoryStream(previous_len + (int)(stream.Length - stream.Position));
				if (previous_len > 0) mResidueBuffer.CopyTo(streamOfthisProcess);
				disposeUnprocessedBuffer();
				stream.CopyTo(streamOfthisProcess);
				streamOfthisProcess.Seek(0, SeekOrigin.Begin);
				return streamOfthisProcess;
			}

			protected abstract CommandResponse processReceivedResponseImplementation(MemoryStream responseStream);

			/// <summary>
			/// Maps a device status code to a scan state; codes not listed give ErrorScanUnknown,
			/// and some states have more than one code.
			/// </summary>
			protected static BrScanState analyzeError(int data) {
				BrScanState eError = BrScanState.ErrorScanUnknown;
				switch (data) {
					case 195:
						eError = BrScanState.ErrorScanDocumentJam;
						break;
					case 196:
					case 199:
						eError = BrScanState.ErrorScanCoverOpen;
						break;
                    case 197:
						eError = BrScanState.ErrorScanScannerBusy;
						break;
					case 198:
						eError = BrScanState.ErrorScanDeviceMemoryFull;
						break;
					case 201:
						eError = BrScanState.ErrorScanSecureLock;
						break;
					case 232:
						eError = BrScanState.ErrorScanADFCoverOpen;
						break;
					case 200:
						eError = BrScanState.ErrorScanDuplexSizeTooLarge;
						break;
					case 234:
						eError = BrScanState.ErrorScanMultiFeed;
						break;
					case 202:
						eError = BrScanState.ErrorScanFBCoverOpen;
						break;
					case 203:
					case 205:
						eError = BrScanState.ErrorScanCardTrayOpen;
						break;
					case 204:
					case 206:
						eError = BrScanState.ErrorScanCardTrayClose;
						break;
					case 194:
						eError = BrScanState.ErrorScanNoPaper;
						break;
					case 131:
						eError = BrScanState.ErrorScanCancelAcknowledged;
						break;
					case 134:
						eError = BrScanState.ErrorScanStopKeyPressed;
						break;
					case 208:
						eError = BrScanState.ErrorScanInvalidCommand;
						break;
					case 209:
						eError = BrScanState.ErrorScanLongPaperUnavailable;
						break;
					case 210:
						eError = BrScanState.ErrorScanInvalidSelector;
						break;
					case 211:
						eError = BrScanState.ErrorScanBothADFandCardSlotHaveDocuments;
						break;
					case 212:
						eError = BrScanState.ErrorScanFunctionUnavaliableByDeviceMode;
						break;
					case 229:
					case 230:
					case 231:
						eError = BrScanState.ErrorScanSensorErr;
						break;
					case 235:
						eError = BrScanState.ErrorScanTopCoverOpenDuringCardSlotScanning;
						break;
					case 236:
						eError = BrScanState.ErrorScanTopCoverOpenBeforeCardSlotScanning;
						break;
					case 237:
						eError = BrScanState.ErrorScanCardInsertDuringADFScanning;
						break;
					case 238:
						eError = BrScanState.ErrorScanNoCardInCardSlot;
						break;
					case 239:
						eError = BrScanState.ErrorScanJamInCardSlot;
						break;
				}

				return eError;
			}

            /// <summary>
            /// Reads byteLength bytes as a little-endian integer, so 0x34 0x12 gives 0x1234 (4660).
            /// Too few bytes throws InsufficientResponseException before any byte is consumed, so
            /// the caller can wait for more data.
            /// </summary>
            protected static int readInteger(MemoryStream stream, int byteLength) {
				if(stream.Length - stream.Position < byteLength) {
					throw new InsufficientResponseException();
				}
				int ret = 0;
                int bit = 1;
                for (int i = 0; i < byteLength; i++) {
                    int data = stream.ReadByte() & 0xFF;
                    ret += data * bit;
                    bit *= 256;
                }
                return ret;
            }

            /// <summary>
            /// Uses the same length check as readInteger, then copies exactly length bytes.
            /// </summary>
            protected static byte[] readDataBlock(MemoryStream stream, int length) {
				if (stream.Length - stream.Position < length) {
					throw new InsufficientResponseException();
				}
				byte[] ret = new byte[length];
                stream.Read(ret, 0, length);
                return ret;
            }

            /// <summary>
            /// Decodes runs: a flag below 128 copies flag + 1 literal bytes, and any other flag
            /// repeats the next byte 257 − flag times. Examples: 0x02 A B C gives ABC, 0xFE X gives
            /// XXX, and 0x80 followed by a byte gives 129 copies.
            /// </summary>
            protected static byte[] readPackbits(byte[] packbits) {
                using (MemoryStream ret = new MemoryStream())
                {
                    int seek = 0;
                    while (seek < packbits.Length)
                    {
                        int rep = 0;

                        int flag = packbits[seek++] & 0xff;
                        if (flag < 128) {
                            rep = flag + 1;
                            ret.Write(packbits, seek, rep);
                            seek += rep;
                        } else {
                            rep = 255 - flag + 2;
                            byte data = packbits[seek++];
                            for (int i = 0; i < rep; i++)
                            {
                                ret.WriteByte(data);
                            }
                        }
                    }
                    return ret.ToArray();
                }
            }

			/// <summary>
			/// Any value other than Simplex yields DUP.
			/// </summary>
			protected static string convertDuplexType(BrDuplex type) {
				string ret = "SIN";
				if (type != BrDuplex.Simplex)
					ret = "DUP";
				return ret;
			}

			/// <summary>
			/// Reads little-endian like readInteger but from a byte array at an offset, with no
			/// length check; bytes 0x00 0x01 give 256.
			/// </summary>
			protected static int readByteBlockToInteger(byte[] data, int offset, int length) {
				int ret = 0;
				for(int i=0;i<length;++i) {
					int data1 = data[i + offset];
					int bit = (int)System.Math.Pow(256, i);
					ret += data1 * bit;
				}
				return ret;
			}
		}
	}

	/// <summary>
	/// Combines the process callback and the scan image listener into one abstract base that a scan
	/// caller implements.
	/// </summary>
	public abstract class BrScanCommandCallback : IBrProcessCallback, IBrScanImageListener {
		#region IBrProcessCallback Members
		abstract public void OnUpdateProcessProgress(int progress, int page = 0);
		abstract public void OnNotifyProcessAlive();
		#endregion

		#region IBrScanImageListener Members
		abstract public void OnScanImageRead(BrScanImage image);
        abstract public void OnScanAllPagesEnd(int TotalPages);
        #endregion
    }
}
