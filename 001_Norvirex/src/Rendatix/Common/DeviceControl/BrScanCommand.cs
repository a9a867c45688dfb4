/*
 * Runs a scanner request-and-reply exchange over an IBrConnection. The outer class drives the
 * exchange and the nested Command encodes the request and decodes the reply. commit writes the
 * Command's bytes, then reads chunks and feeds each one to processReceivedResponse until a
 * response comes back. continueCommand decides whether to repeat the round with the same Command,
 * and terminateCommand turns the last response into a BrScanState. When a reply arrives
 * incomplete, the Command keeps it and puts it in front of the next chunk, so each parser starts
 * again from the first byte of the whole reply.
 */
using System;
using System.IO;
using Rendatix.Common.Device;

namespace Rendatix.Common.DeviceControl
{
    /// <summary>
    /// Subclasses supply four hooks. initializeCommand decides whether the device is contacted at
    /// all, getCommand gives the object that is sent, continueCommand controls repeated rounds, and
    /// terminateCommand produces the final state.
    /// </summary>
    public abstract class BrScanCommand
    {
        /// <summary>
        /// Consecutive zero-byte reads are tolerated up to this count, with a 500 ms wait after
        /// each one. That allows about 181 waits, or roughly 90 seconds of silence, before the read
        /// is reported as a connection failure.
        /// </summary>
        private const int READ_RETRY_COUNT = 180;
        private const int READ_TIME_WAIT = 500;

        /// <summary>
        /// ProcessJustContext makes commit skip all socket traffic, so terminateCommand is then
        /// called with a null response.
        /// </summary>
        protected enum PhaseType
        {
            ProcessJustContext,
            NeedDeviceAccess
        }

        /// <summary>
        /// A single encoder and decoder for one request. It is stateful because it holds the
        /// leftover bytes of an unfinished reply between calls to processReceivedResponse.
        /// </summary>
        public abstract class Command
        {
            protected const string UTF8 = "UTF-8";
            protected const byte Escape = 27;
            /// <summary>
            /// This byte is appended to a request body, and the document-check reply is compared
            /// with it to detect success.
            /// </summary>
            protected const byte Terminator = 128;
            protected const byte LF = 10;

            /// <summary>
            /// Holds the bytes of a reply that was too short to parse, so they can be put in front
            /// of the next chunk. It is null once disposed and is recreated only when more
            /// leftovers are stored.
            /// </summary>
            private MemoryStream mResidueBuffer;

            public abstract byte[] toByteArray();

            /// <summary>
            /// Thrown by parsers when the combined stream ends too early. mRollbackPosition is the
            /// offset in that stream from which bytes are kept for the next attempt; the default of
            /// 0 keeps everything.
            /// </summary>
            protected class InsufficientResponseException : Exception
            {
                internal int mRollbackPosition;

                internal InsufficientResponseException()
                {
                    mRollbackPosition = 0;
                }

                internal InsufficientResponseException(int pos)
                {
                    mRollbackPosition = pos;
                }
            }

            /// <summary>
            /// Starts out as success with an empty message, so a parser that returns it unchanged
            /// reports BrScanState.Success.
            /// </summary>
            public class CommandResponse
            {
                public bool mSuccess { get; set; }
                public string mErrorMessage { get; set; }
                public BrScanState mStatus { get; set; }
                public CommandResponse()
                {
                    mSuccess = true;
                    mErrorMessage = "";
                    mStatus = BrScanState.Success;
                }
            }
            /// <summary>
            /// Implementations read from position 0 of the combined residue-plus-chunk stream. They
            /// throw InsufficientResponseException when data is short and BrScanErrorException for
            /// a device error code.
            /// </summary>
            protected abstract CommandResponse processReceivedResponseImplementation(MemoryStream responseStream);

            protected Command()
            {
                mResidueBuffer = new MemoryStream();
            }

            /// <summary>
            /// Only the residue buffer is released here; the Command itself stays usable for
            /// another round.
            /// </summary>
            private void dispose()
            {
                disposeUnprocessedBuffer();
            }

            /// <summary>
            /// Returns null only when the reply is incomplete, which tells commit to keep reading.
            /// Any other outcome, success or failure, returns a response and discards the residue,
            /// so the next round starts clean.
            /// </summary>
            internal CommandResponse processReceivedResponse(byte[] buffer, int bufferOffset, int bufferCount)
            {
                MemoryStream unprocessedBuffer = null;

                try
                {
                    unprocessedBuffer = createCurrentResponseStream(buffer, bufferOffset, bufferCount);
                    CommandResponse response = processReceivedResponseImplementation(unprocessedBuffer);
                    dispose();
                    return response;
                }
                catch (InsufficientResponseException e )
                {
                    // Example: 3 stored bytes plus 2 new bytes give a 5-byte stream. With rollback
                    // 0, all 5 bytes are stored again. If the rollback is at or beyond the end,
                    // nothing is worth keeping and the residue is dropped.
                    if (unprocessedBuffer.Length > e.mRollbackPosition)
                    {
                        byte[] buf = unprocessedBuffer.ToArray();
                        storeUnprocessedBuffer(buf, e.mRollbackPosition, (int)(buf.Length-e.mRollbackPosition));
                    }
                    else
                    {
                        disposeUnprocessedBuffer();
                    }
                    return null;
                }
                catch (BrScanErrorException e)
                {
                    // The device error carried by the exception becomes the response status, and
                    // the message is copied for callers.
                    CommandResponse response = new CommandResponse();
                    response.mSuccess = false;
                    response.mErrorMessage = e.Message;
                    response.mStatus = e.error();
                    dispose();
                    return response;
                }                
                catch (Exception e)
                {
                    // Any other parsing failure, such as an index past the end of the data, is
                    // reported as ErrorScanUnknown rather than being thrown to commit.
                    CommandResponse response = new CommandResponse();
                    response.mSuccess = false;
                    response.mErrorMessage = e.Message;
                    response.mStatus = BrScanState.ErrorScanUnknown;
                    dispose();
                    return response;
                }
            }

            private void disposeUnprocessedBuffer()
            {
                if (mResidueBuffer != null)
                {
                    mResidueBuffer.Dispose();
                    mResidueBuffer = null;
                }
            }

            /// <summary>
            /// The caller passes a copy made by ToArray, so disposing the old residue first does
            /// not destroy the bytes being stored.
            /// </summary>
            private void storeUnprocessedBuffer(byte[] residueBuffer, int bufferOffset, int bufferCount)
            {
                dispose();
                mResidueBuffer = new MemoryStream();
                mResidueBuffer.Write(residueBuffer, bufferOffset, bufferCount);
            }

            /// <summary>
            /// The old residue is written before the new bytes and the stream is rewound, so
            /// parsing always starts at the first byte of the reply. A zero-length chunk yields
            /// just the residue.
            /// </summary>
            private MemoryStream createCurrentResponseStream(byte[] responseBuffer, int bufferOffset, int bufferCount)
            {
                MemoryStream responseStream = new MemoryStream();

                if (mResidueBuffer != null && mResidueBuffer.Length > 0)
                {
                    mResidueBuffer.WriteTo(responseStream);
                }

                responseStream.Write(responseBuffer, bufferOffset, bufferCount);
                responseStream.Seek(0, SeekOrigin.Begin);
                return responseStream;
            }

            /// <summary>
            /// Maps a reply byte that is not the expected one to a device error state. Several
            /// codes share one state, and any code not listed maps to ErrorScanUnknown.
            /// </summary>
            protected static BrScanState analyzeError(int data)
            {
                BrScanState state = BrScanState.ErrorScanUnknown;

                switch (data)
                {
                    case 195:
                        state = BrScanState.ErrorScanDocumentJam;
                        break;
                    case 196:
                    case 199:
                        state = BrScanState.ErrorScanCoverOpen;
                        break;
                    case 197:
                        state = BrScanState.ErrorScanScannerBusy;
                        break;
                    case 198:
                        state = BrScanState.ErrorScanDeviceMemoryFull;
                        break;
                    case 201:
                        state = BrScanState.ErrorScanSecureLock;
                        break;
                    case 232:
                        state = BrScanState.ErrorScanADFCoverOpen;
                        break;
                    case 200:
                        state = BrScanState.ErrorScanDuplexSizeTooLarge;
                        break;
                    case 234:
                        state = BrScanState.ErrorScanMultiFeed;
                        break;
                    case 202:
                        state = BrScanState.ErrorScanFBCoverOpen;
                        break;
                    case 203:
                    case 205:
                        state = BrScanState.ErrorScanCardTrayOpen;
                        break;
                    case 204:
                    case 206:
                        state = BrScanState.ErrorScanCardTrayClose;
                        break;
                    case 194:
                        state = BrScanState.ErrorScanNoPaper;
                        break;
                    case 131:
                        state = BrScanState.ErrorScanCancelAcknowledged;
                        break;
                    case 134:
                        state = BrScanState.ErrorScanStopKeyPressed;
                        break;
                    case 208:
                        state = BrScanState.ErrorScanInvalidCommand;
                        break;
                    case 229:
                    case 230:
                    case 231:
                        state = BrScanState.ErrorScanSensorErr;
                        break;
                    case 235:
                        state = BrScanState.ErrorScanTopCoverOpenDuringCardSlotScanning;
                        break;
                    case 236:
                        state = BrScanState.ErrorScanTopCoverOpenBeforeCardSlotScanning;
                        break;
                    case 237:
                        state = BrScanState.ErrorScanCardInsertDuringADFScanning;
                        break;
                    case 238:
                        state = BrScanState.ErrorScanNoCardInCardSlot;
                        break;
                    case 239:
                        state = BrScanState.ErrorScanJamInCardSlot;
                        break;
                    default:
                        state = BrScanState.ErrorScanUnknown;
                        break;
                }

                return state;
            }

            /// <summary>
            /// Little-endian: the first byte is the least significant. For example, the bytes 0x34
            /// 0x12 with length 2 give 0x1234, which is 4660. Length is checked before anything is
            /// read, so a short stream leaves the position unchanged. With 4 bytes, a top byte of
            /// 128 or more wraps to a negative int under default unchecked arithmetic.
            /// </summary>
            protected static int readInteger(MemoryStream stream, int byteLength)
            {
                if (stream.Length - stream.Position < byteLength)
                {
                    throw new InsufficientResponseException();
                }

                int ret = 0;
                int ratio = 1;

                for (int i = 0; i < byteLength; ++i)
                {
                    int b = stream.ReadByte() & 0xff;

                    ret += b * ratio;

                    ratio = ratio * 256;
                }

                return ret;
            }

            /// <summary>
            /// Like readInteger, it refuses to read unless the whole block is present, so a partial
            /// block never moves the stream position.
            /// </summary>
            protected static byte[] readDataBlock(MemoryStream stream, int length)
            {
                if (stream.Length - stream.Position < length)
                {
                    throw new InsufficientResponseException();
                }

                byte[] ret = new byte[length];
                stream.Read(ret, 0, length);

                return ret;
            }

            /// <summary>
            /// PackBits decoding. A flag below 128 copies the next flag+1 bytes literally, and a
            /// higher flag repeats the single following byte. Input that ends partway through a run
            /// makes the write or the array index throw.
            /// </summary>
            protected static byte[] readPackbits(byte[] packbits)
            {
                using (MemoryStream decodedStream = new MemoryStream())
                {
                    int i = 0;
                    while (i < packbits.Length)
                    {
                        int count = 0;
                        int flag = (packbits[i++] & 0xff);

                        if (flag < 128)
                        {
                            count = flag + 1;
                            decodedStream.Write(packbits, i, count);
                            i += count;
                        }
                        else
                        {
                            // The repeat count is 257 minus the flag. For example, 0xFF repeats 2
                            // times, 0xFE repeats 3 times, and 0x80 repeats 129 times.
                            count = 0xff - flag + 2;
                            byte valueByte = packbits[i++];

                            for (int j = 0; j < count; ++j)
                            {
                                decodedStream.WriteByte(valueByte);
                            }
                        }
                    }

                    return decodedStream.ToArray();
                }
            }

            /// <summary>
            /// Only Simplex gives "SIN"; every other duplex value gives "DUP".
            /// </summary>
            protected static string convertDuplexType(BrDuplex type)
            {
                string text = "SIN";

                if (type != BrDuplex.Simplex)
                {
                    text = "DUP";
                }

                return (text);
            }

            /// <summary>
            /// Little-endian like readInteger, but it reads from an array at an offset, with no
            /// check that offset plus length fits the array.
            /// </summary>
            protected static int readByteBlockToInteger(byte[] data, int offset, int length)
            {
                int value = 0;
                for (int i = 0; i < length; ++i)
                {
                    int tmp = data[i + offset];
                    int mul = (int)System.Math.Pow(256, i);
                    value += tmp * mul;
                }

                return value;
            }
        }

        /// <summary>
        /// Called once per commit, and the same object is resent on every round of the do-while
        /// loop, so its residue state carries across rounds.
        /// </summary>
        protected abstract Command getCommand();

        protected abstract PhaseType initializeCommand();

        /// <summary>
        /// Receives null when initializeCommand chose ProcessJustContext. It can also receive null
        /// when the read loop ends without a response.
        /// </summary>
        protected abstract BrScanState terminateCommand(Command.CommandResponse result);

        /// <summary>
        /// Returning true sends the Command again and reads a new reply. Returning false ends the
        /// exchange.
        /// </summary>
        protected abstract bool continueCommand(Command.CommandResponse result);

        /// <summary>
        /// The default driver. For each round it writes the request once, then reads until a
        /// response is parsed, the connection stays silent too long, or Read returns a negative
        /// count. In that last case result keeps its previous value.
        /// </summary>
        public virtual BrScanState commit(IBrConnection sock)
        {
            Command.CommandResponse result = null;

            if (initializeCommand() == PhaseType.NeedDeviceAccess)
            {
                Command command = getCommand();

                do
                {
                    byte[] requestBuffer = command.toByteArray();

                    sock.Write(requestBuffer, 0, requestBuffer.Length);

                    int readBytes = 0;
                    int retryCount = 0;
                    // A fresh 4096-byte buffer is used for each round. Replies larger than this
                    // arrive over several reads and are joined through the residue buffer.
                    byte[] responseBuffer = new byte[4096];

                    while ((readBytes = sock.Read(responseBuffer, 0, responseBuffer.Length)) >= 0)
                    {
                        // Zero-byte reads are parsed too, which simply re-examines the stored
                        // residue.
                        result = command.processReceivedResponse(responseBuffer, 0, readBytes);
                        if (result != null)
                        {
                            break; 
                        }
                        else if (readBytes == 0)
                        {
                            // The counter is checked before it is incremented, so failure comes on
                            // the 182nd consecutive empty read.
                            if( retryCount > READ_RETRY_COUNT )
                            {
                                result = new Command.CommandResponse{ mStatus = BrScanState.ErrorScanConnectionFailure, mErrorMessage = "Read to connection has failed.", mSuccess = false };
                                break;
                            }

                            ++retryCount;

                            //Why Sleep is written? -> For when timeout is very short (iOS) zero is read many times, and then connection is closed. 
                            System.Threading.Tasks.Task.Delay(READ_TIME_WAIT).Wait();
                        }
                        else
                        {
                            // Any non-empty read that still did not complete the reply restarts
                            // the silence count.
                            retryCount = 0;
                        }
                    }
                }
                while (continueCommand(result));
            }

            // Every path ends here, including the one with no device access, so terminateCommand
            // always decides the returned state.
            return (terminateCommand(result));
        }
    }
}
