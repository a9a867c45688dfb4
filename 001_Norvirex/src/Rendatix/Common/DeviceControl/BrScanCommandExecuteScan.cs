/*
 * Builds the binary EXECUTE SCAN request for a scanner, parses the block stream the device sends
 * back, and rebuilds each scanned page before handing it to a callback. The outer command starts
 * in the device-access phase. After each response it advances XCommand to the next page only when
 * the response succeeded and says a page follows. XCommand writes the full settings request the
 * first time and a short continuation request afterwards. It feeds every received block, in the
 * 2010-or-later format or the older one as chosen at construction, into a ScanImageContainer,
 * which groups data per page, reports progress, emits finished images and records when the data
 * has ended.
 */
using System;
using System.Net.Sockets;
using System.Drawing;
using System.IO;
using System.Collections.Generic;

/**
 * Class to create binary command for EXECUTE SCAN and request to scanner device, and analyze response message.
 * 
 * @note This class does not support C256 mode.
 * @note This class does not support MSV yet.
 */
namespace Rendatix.Common.DeviceControl
{
    /// <summary>
    /// Thin wrapper that hands the base command machinery one XCommand and decides, after each
    /// response, whether another page round is needed.
    /// </summary>
    public class BrScanCommandExecuteScan : BrScanCommand
    {
        /// <summary>
        /// Single XCommand reused for every page round, so its page index, continuation flag and
        /// image container persist between rounds.
        /// </summary>
        private XCommand mCommand;

        public BrScanCommandExecuteScan(BrScanCommandContext context, BrScanCommandCallback callback)
        {
            // The XCommand constructor validates the context and throws ArgumentException for
            // unsupported combinations, so an invalid request fails here rather than at send time.
            this.mCommand = new XCommand(context, callback);
        }

        protected override BrScanCommand.Command getCommand()
        {
            return this.mCommand;
        }

        protected override BrScanCommand.PhaseType initializeCommand()
        {
            // The command begins in the phase that needs device access.
            return PhaseType.NeedDeviceAccess;
        }

        protected override BrScanState terminateCommand(Command.CommandResponse result)
        {
            // The status carried by the last response becomes the command's final state.
            return result.mStatus;
        }

        protected override bool continueCommand(Command.CommandResponse result)
        {
            // Only the pre-2010 block path ever sets PageContinued, so 2010-or-later scans never
            // loop here; the cast assumes a successful response came from XCommand.
            if (result.mSuccess && ((XCommand.XCommandResponse)result).PageContinued)
            {
                // Advancing sets the continuation flag, so the next toByteArray sends the short
                // form without settings.
                this.mCommand.proceedToNextPage();
                return true;
            }

            return false;
        }

        /**
         * Class to construct EXECUTE SCAN command and analyze responses.
         * 
         * @note This class does not support C256 mode.
         * @note This class does not support MSV yet.
         */
        public class XCommand : Command
        {
            /**
             * Progress value (range 0-100) about starting EXECUTE SCAN.
             */
            private const int PROGRESS_COMMAND_START = 1;
            /**
             * Progress value (range 0-100) about ended EXECUTE SCAN.
             */
            private const int PROGRESS_COMMAND_END = 100;
            /**
             * Character ('X').
             */
            private const byte X = 0x58;

            /**
             * Information to send this command.
             */
            private BrScanCommandContext mContext;
            /**
             * Callback to get (sent) progress and scanned image.
             */
            private BrScanCommandCallback mCallback;
            /**
             * Indicate whether this command was started.
             */
            private bool mCommandStarted;
            /**
             * Indicate whether scan protocol generation is over 2010 or not.
             */
            private bool mProtocolOver2010;

            /**
             * Page index value (0, 1, 2,...).
             */
            private int PageIndex;
            /**
             * Indicate whether scan ADF continue or not.
             */
            private bool ADFContinue;
            /**
             * Holder of received scanned data.
             */
            private ScanImageContainer mImageContainer;

            /**
             * Create command for EXECUTE SCAN.
             * 
             * @param context Information to send this command.
             * @param callback Callback to get (sent) progress and scanned image.
             */
            public XCommand(BrScanCommandContext context, BrScanCommandCallback callback)
            {
                // Context and callback must be stored before the image container is built, because
                // its constructor reads them through the parent.
                this.mContext = context;
                this.mCallback = callback;

                this.ADFContinue = false;
                this.PageIndex = 0;
                // Enum ordering decides the format: ScanProtocol_2010 or any later generation
                // selects the extended block layout with an extra header per block.
                this.mProtocolOver2010 = (context.scanProtocol.CompareTo(BrScanCommandParameters.BrScanProtocolGeneration.ScanProtocol_2010) >= 0);
                // Created after mProtocolOver2010 is set, since the container picks its progress
                // formula from that flag.
                this.mImageContainer = new ScanImageContainer(this);

                // Checks run in order and the first mismatch throws, so a context with several
                // problems reports only the earliest one.
                if (context.Mode == BrScanCommandParameters.BrScanMode.C256)
                {
                    throw new ArgumentException("This library does not support C256 mode.");
                }
                else if (context.scanProtocol < BrScanCommandParameters.BrScanProtocolGeneration.ScanProtocol_2005 && context.duplex != BrScanCommandParameters.BrScanDuplex.NoDuplex)
                {
                    throw new ArgumentException("The scan protocol before 2005 does not support Duplex Scan.");
                }
                else if (context.scanProtocol < BrScanCommandParameters.BrScanProtocolGeneration.ScanProtocol_2009 && context.Special != BrScanCommandParameters.BrScanSpecial.NormalScan)
                {
                    throw new ArgumentException("The scan protocol before 2005 does not support Special Mode Scan.");
                }
                else if (context.scanProtocol < BrScanCommandParameters.BrScanProtocolGeneration.ScanProtocol_2009)
                {
                    // A negative ground color correction level means correction is off; any value
                    // of zero or more asks for it.
                    if (context.groundColorCorrectionLevel >= 0)
                    {
                        throw new ArgumentException("The scan protocol before 2009 does not support Ground Color Correction.");
                    }
                    else if (context.detectErrors != null && context.detectErrors.Count > 0 &&
                        (context.detectErrors.Count > 1 || !context.detectErrors.Contains(BrScanCommandParameters.BrScanErrorDetect.NoDetect)))
                    {
                        throw new ArgumentException("The scan protocol before 2009 does not support Error Detect Scan.");
                    }
                }
            }

            /**
             * Request to scan next page.
             */
            internal void proceedToNextPage()
            {
                // Called between rounds; the page index drives the PageIndex reported on pre-2010
                // images.
                this.PageIndex++;
                this.ADFContinue = true;
                // Clearing the end flags forces the next response to bring its own end marker,
                // otherwise processReceivedResponseImplementation throws
                // InsufficientResponseException.
                this.mImageContainer.DataEnded = false;
                this.mImageContainer.PageContinued = false;
            }

            public override byte[] toByteArray()
            {
                byte[] result = null;
                try
                {
                    MemoryStream stream = new MemoryStream();
                    // Every request starts with ESC followed by 'X'.
                    stream.WriteByte(0x1B); // ESC
                    stream.WriteByte(X);
                    // Only the first round sends LF and the settings lines; a continuation round
                    // is just ESC, 'X', 0x80.
                    if (!this.ADFContinue)
                    {
                        stream.WriteByte(0x0A); // LF

                        // STATUS SETTINGS
                        String status = String.Format("R={0:D},{1:D}", mContext.resolution.Width, mContext.resolution.Height) + "\n";
                        // Each setting is a "key=value" text line ending in LF, encoded as UTF-8;
                        // a 300 by 300 resolution gives "R=300,300\n".
                        byte[] data = System.Text.Encoding.UTF8.GetBytes(status);
                        stream.Write(data, 0, data.Length);
                        // The mode line is left out for AUTO, so the device uses its own choice.
                        if (mContext.Mode != BrScanCommandParameters.BrScanMode.AUTO)
                        {
                            // Modes and compressions are sent as their enum names, so the names
                            // must match what the device expects.
                            status = String.Format("M={0}", mContext.Mode.ToString()) + "\n";
                            data = System.Text.Encoding.UTF8.GetBytes(status);
                            stream.Write(data, 0, data.Length);
                        }
                        status = String.Format("C={0}", mContext.Compression.ToString()) + "\n";
                        data = System.Text.Encoding.UTF8.GetBytes(status);
                        stream.Write(data, 0, data.Length);
                        // The JPEG setting line is sent only when JPEG compression is selected.
                        if (mContext.Compression == BrScanCommandParameters.BrScanDataCompression.JPEG)
                        {
                            status = String.Format("J={0}", mContext.Jpeg.ToString()) + "\n";
                            data = System.Text.Encoding.UTF8.GetBytes(status);
                            stream.Write(data, 0, data.Length);
                        }

                        // GUI SETTINGS
                        status = String.Format("B={0:D}", mContext.brightness) + "\n";
                        // Brightness and contrast go out as plain decimal integers.
                        data = System.Text.Encoding.UTF8.GetBytes(status);
                        stream.Write(data, 0, data.Length);
                        status = String.Format("N={0:D}", mContext.contrast) + "\n";
                        data = System.Text.Encoding.UTF8.GetBytes(status);
                        stream.Write(data, 0, data.Length);
                        status = String.Format("A={0:D},{1:D},{2:D},{3:D}", mContext.Area.XStart, mContext.Area.YStart, mContext.Area.XEnd, mContext.Area.YEnd) + "\n";
                        // The scan area is sent as XStart,YStart,XEnd,YEnd, for example
                        // "A=0,0,2480,3508\n".
                        data = System.Text.Encoding.UTF8.GetBytes(status);
                        stream.Write(data, 0, data.Length);
                        // Duplex is not sent by enum name but translated through
                        // Command.convertDuplexType.
                        status = String.Format("D={0}", Command.convertDuplexType(mContext.duplex)) + "\n";
                        data = System.Text.Encoding.UTF8.GetBytes(status);
                        stream.Write(data, 0, data.Length);
                        // The special-mode line appears only for modes other than NormalScan.
                        if (mContext.Special != BrScanCommandParameters.BrScanSpecial.NormalScan)
                        {
                            status = String.Format("S={0}", mContext.Special.ToString()) + "\n";
                            data = System.Text.Encoding.UTF8.GetBytes(status);
                            stream.Write(data, 0, data.Length);
                        }

                        // ADDITIONAL SETTINGS
                        if (mContext.scanProtocol >= BrScanCommandParameters.BrScanProtocolGeneration.ScanProtocol_2012)
                        {
                            if (mContext.detectErrors != null)
                            {
                                // The list is sent as one number computed by CalculateSum, so
                                // several detect flags travel in a single line.
                                status = String.Format("E={0:D}", BrScanCommandParameters.CalculateSum(mContext.detectErrors)) + "\n";
                                data = System.Text.Encoding.UTF8.GetBytes(status);
                                stream.Write(data, 0, data.Length);
                            }

                            // At 2012 or later the G and L pair is always sent: G=1 with the level
                            // when the level is zero or more, otherwise G=0 and L=0.
                            if (mContext.groundColorCorrectionLevel >= 0)
                            {
                                status = String.Format("G=1") + "\n";
                                data = System.Text.Encoding.UTF8.GetBytes(status);
                                stream.Write(data, 0, data.Length);
                                status = String.Format("L={0:D}", mContext.groundColorCorrectionLevel) + "\n";
                                data = System.Text.Encoding.UTF8.GetBytes(status);
                                stream.Write(data, 0, data.Length);
                            }
                            else
                            {
                                status = String.Format("G=0") + "\n";
                                data = System.Text.Encoding.UTF8.GetBytes(status);
                                stream.Write(data, 0, data.Length);
                                status = String.Format("L=0") + "\n";
                                data = System.Text.Encoding.UTF8.GetBytes(status);
                                stream.Write(data, 0, data.Length);
                            }
                        }
                    }
                    // Both the full and the short request end with byte 0x80.
                    stream.WriteByte(0x80);
                    result = stream.ToArray();
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                }
                return result;
            }

            protected override BrScanCommand.Command.CommandResponse processReceivedResponseImplementation(MemoryStream responseStream)
            {
                // Start progress is reported once per round; the flag is cleared only after a
                // complete response, so a call that throws partway leaves it set and a later call
                // does not report the start again.
                if (!this.mCommandStarted)
                {
                    this.mCommandStarted = true;
                    this.mCallback.OnUpdateProcessProgress(PROGRESS_COMMAND_START);
                }

                // The parser class is fixed per command by the protocol generation chosen in the
                // constructor.
                if (this.mProtocolOver2010)
                {
                    // Each block constructor advances the stream past its own bytes, so the loop
                    // consumes the whole buffer; a truncated block throws
                    // InsufficientResponseException carrying that block's start position.
                    while (responseStream.Position < responseStream.Length)
                    {
                        ScannedBlock2010 blockData = new ScannedBlock2010(responseStream);
                        mImageContainer.Add(blockData);
                    }
                }
                else
                {
                    while (responseStream.Position < responseStream.Length)
                    {
                        ScannedBlockBefore2010 blockData = new ScannedBlockBefore2010(responseStream);
                        mImageContainer.Add(blockData);
                    }
                }

                // Next block was not comming and channel was closed at KDI after last block was sent.
                if (!mImageContainer.DataEnded)
                {
                    // DataEnded is set only by an all-pages-end block (2010 or later) or by either
                    // end block in the older format; without one, the response counts as
                    // incomplete at the current position.
                    throw new InsufficientResponseException((int)responseStream.Position);
                }

                // The final 100 is reported only here; per-block progress in the container is
                // scaled to a range of 99.
                this.mCallback.OnUpdateProcessProgress(PROGRESS_COMMAND_END);
                this.mCommandStarted = false;
                // continueCommand reads this flag to decide whether to request the next page.
                XCommandResponse response = new XCommandResponse { PageContinued = this.mImageContainer.PageContinued };

                return response;
            }

            /**
             * Response of this command.
             */
            public class XCommandResponse : CommandResponse
            {
                /**
                 * Indicate whether scan ADF continue or not.
                 */
                public bool PageContinued;
            }

            /// <summary>
            /// Base for one received block: reads and decodes the single header byte, then leaves
            /// the length and payload to the format-specific subclasses.
            /// </summary>
            private class ScannedBlock
            {
                /// <summary>
                /// Length holds the encoded payload size read from the stream, while BlockData
                /// holds the payload after any PackBits decoding, so the two can differ.
                /// </summary>
                internal ScannedBlock.BlockHeader Header;
                internal int Length;
                internal byte[] BlockData;

                /// <summary>
                /// Remembered so that subclasses can rethrow a truncation with the offset where the
                /// incomplete block began.
                /// </summary>
                protected int StreamStartPos;

                protected ScannedBlock(MemoryStream stream)
                {
                    this.StreamStartPos = (int)stream.Position;
                    this.Header = null;
                    this.Length = -1;
                    this.BlockData = null;

                    int headerByte = stream.ReadByte();
                    // ReadByte returns -1 at end of stream, meaning the header byte itself has not
                    // arrived yet.
                    if (headerByte == -1)
                    {
                        throw new InsufficientResponseException(this.StreamStartPos);
                    }

                    this.Header = new ScannedBlock.BlockHeader(headerByte);
                }

                /// <summary>
                /// Splits the header byte into either data-block attributes or a control code.
                /// </summary>
                internal class BlockHeader
                {
                    internal Boolean FullWhite;
                    internal BrScanCommandParameters.BrScanDataCompression Compression;
                    internal ColorType Color;
                    internal HeaderType Type;
                    internal BrScanState Status;

                    internal BlockHeader(int headerByte)
                    {
                        // With the high bit clear, the byte describes data: bits 0-1 compression,
                        // bits 2-4 color, bit 5 the JPEG flag, bits 6-7 the white flag.
                        if ((headerByte & 0x80) == 0x00)
                        {
                            int comp = (headerByte & 0x03);
                            int color = (headerByte >> 2) & 0x07;
                            // Only bit 6 matters for white: 0x44 gives compression 0, color 1 (R),
                            // bit 5 clear, and bit 6 set, so FullWhite is false; 0x04 differs only
                            // in bit 6 and gives FullWhite true.
                            int fullwhite = (headerByte >> 6) & 0x03;
                            if (((headerByte >> 5) & 0x01) == 0x00)
                            {   //non JPEG
                                // The two-bit code is cast directly, so the compression enum
                                // values must match the device's codes.
                                this.Compression = (BrScanCommandParameters.BrScanDataCompression)comp;
                                this.Color = (ColorType)color;
                                this.FullWhite = ((fullwhite & 0x01) == 0x00);
                            }
                            else
                            {   //JPEG
                                this.Compression = BrScanCommandParameters.BrScanDataCompression.JPEG;
                                // JPEG blocks shift the color code by 8 into the later ColorType
                                // entries: 0 becomes TRUE_GRAY_8BITS and 1 becomes COLOR_24BITS.
                                this.Color = (ColorType)(color + 8);
                                this.FullWhite = false;
                            }
                            this.Type = HeaderType.BLOCKDATAHEADER;
                        }
                        else
                        {
                            // With the high bit set the byte is a control code; 0x81 and 0x82 both
                            // mean page end, and any code not listed, such as 0x83 or 0x86, is
                            // treated as a device error and thrown.
                            switch (headerByte)
                            {
                                case 0x80:
                                    this.Type = HeaderType.ALLPAGESEND;
                                    break;
                                case 0x81:
                                case 0x82:
                                    this.Type = HeaderType.THISPAGEEND;
                                    break;
                                case 0x84:
                                    this.Type = HeaderType.NORMALORDERBLOCKPAGE;
                                    break;
                                case 0x85:
                                    this.Type = HeaderType.REVERSEORDERBLOCKPAGE;
                                    break;
                                case 0x87:
                                    this.Type = HeaderType.EDGEINFORMATION;
                                    break;
                                default:
                                    this.Status = analyzeError(headerByte);
                                    throw new BrScanErrorException("Error occurred in scanning.", this.Status);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Older block layout: data blocks that are not all white carry a length followed by
            /// the payload, and nothing else follows the header byte.
            /// </summary>
            private class ScannedBlockBefore2010 : ScannedBlock
            {
                internal ScannedBlockBefore2010(MemoryStream stream)
                    : base(stream)
                {
                    if (this.Header != null)
                    {
                        // All-white data blocks and every control code carry no bytes after the
                        // header, so Length becomes 0.
                        if (this.Header.Type == HeaderType.BLOCKDATAHEADER &&
                            this.Header.FullWhite == false)
                        {
                            try
                            {
                                // The two-byte length counts the encoded bytes that follow.
                                this.Length = readInteger(stream, 2);
                                if (this.Header.Compression == BrScanCommandParameters.BrScanDataCompression.JPEG ||
                                    this.Header.Compression == BrScanCommandParameters.BrScanDataCompression.UNCOMPRESSED)
                                {
                                    this.BlockData = readDataBlock(stream, this.Length);
                                }
                                else if (this.Header.Compression == BrScanCommandParameters.BrScanDataCompression.RLENGTH)
                                {
                                    // Run-length blocks are decoded right away with readPackbits,
                                    // so later code only sees raw image bytes.
                                    this.BlockData = readPackbits(readDataBlock(stream, this.Length));
                                }
                                else
                                {
                                    // Any other compression code in a data block is rejected as an
                                    // unknown scan error.
                                    throw new BrScanErrorException("Unexpected data format was received.", BrScanState.ErrorScanUnknown);
                                }
                            }
                            catch (InsufficientResponseException)
                            {
                                // A truncated length or payload is reported from the block start
                                // instead of the inner read position, so the whole block counts as
                                // missing.
                                throw new InsufficientResponseException(this.StreamStartPos);
                            }
                        }
                        else
                        {
                            this.Length = 0;
                            this.BlockData = null;
                        }
                    }
                }
            }

            /// <summary>
            /// 2010-or-later block layout: data, page-end and edge blocks all carry an extra header
            /// with the page number before any payload.
            /// </summary>
            private class ScannedBlock2010 : ScannedBlock
            {
                internal ScannedBlock2010.ExtraHeader Extra;

                internal ScannedBlock2010(MemoryStream stream)
                    : base(stream)
                {
                    if (this.Header != null)
                    {
                        // A data block always reads its extra header, even when all white; only
                        // the length and payload are skipped for white blocks.
                        if (this.Header.Type == HeaderType.BLOCKDATAHEADER)
                        {
                            try
                            {
                                this.Extra = new ScannedBlock2010.ExtraHeader(stream);
                                if (this.Header.FullWhite == false)
                                {
                                    this.Length = readInteger(stream, 2);
                                    if (this.Header.Compression == BrScanCommandParameters.BrScanDataCompression.JPEG ||
                                        this.Header.Compression == BrScanCommandParameters.BrScanDataCompression.UNCOMPRESSED)
                                    {
                                        this.BlockData = readDataBlock(stream, this.Length);
                                    }
                                    else if (this.Header.Compression == BrScanCommandParameters.BrScanDataCompression.RLENGTH)
                                    {
                                        this.BlockData = readPackbits(readDataBlock(stream, this.Length));
                                    }
                                    else
                                    {
                                        throw new BrScanErrorException("Unexpected data format was received.", BrScanState.ErrorScanUnknown);
                                    }
                                }
                                else
                                {
                                    this.Length = 0;
                                    this.BlockData = null;
                                }
                            }
                            catch (InsufficientResponseException)
                            {
                                throw new InsufficientResponseException(this.StreamStartPos);
                            }
                        }
                        else if (this.Header.Type == HeaderType.THISPAGEEND)
                        {
                            try
                            {
                                this.Extra = new ScannedBlock2010.ExtraHeader(stream);
                                this.Length = 0;
                                this.BlockData = null;
                            }
                            catch (InsufficientResponseException)
                            {
                                throw new InsufficientResponseException(this.StreamStartPos);
                            }
                        }
                        else if (this.Header.Type == HeaderType.EDGEINFORMATION)
                        {
                            try
                            {
                                this.Extra = new ScannedBlock2010.ExtraHeader(stream);
                                this.Length = readInteger(stream, 2);
                                this.BlockData = readDataBlock(stream, this.Length);
                            }
                            catch (InsufficientResponseException)
                            {
                                throw new InsufficientResponseException(this.StreamStartPos);
                            }
                        }
                        else
                        {
                            // All-pages-end and the two block-order codes have nothing after the
                            // header byte in this format.
                            this.Extra = null;
                            this.Length = 0;
                            this.BlockData = null;
                        }
                    }
                }

                /// <summary>
                /// Variable-size header whose two-byte Length says how many more bytes follow;
                /// fields are read only as far as that count reaches.
                /// </summary>
                internal class ExtraHeader
                {
                    internal int Length;
                    internal int PageNumber;
                    internal int StatusCode;
                    internal int LineCounts;

                    internal ExtraHeader(MemoryStream stream)
                    {
                        this.Length = readInteger(stream, 2);
                        // For example, Length 7 gives a two-byte page number, a one-byte status,
                        // and a four-byte line count (7 - 3); with Length 1 or less the other
                        // fields stay 0.
                        if (this.Length > 1)
                        {
                            this.PageNumber = readInteger(stream, 2);
                            if (this.Length > 2)
                            {
                                this.StatusCode = stream.ReadByte();
                                if (this.Length > 3)
                                {
                                    this.LineCounts = readInteger(stream, this.Length - 3);
                                }
                                else
                                {
                                    this.LineCounts = 0;
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Keeps one progress value per page number so that interleaved pages (2010 or later)
            /// can be tracked separately.
            /// </summary>
            private class ProgressContainer
            {
                private const int END_VALUE = 100;

                private Dictionary<int, int> mProgress = new Dictionary<int,int>();

                internal ProgressContainer()
                {
                }

                /// <summary>
                /// With add true the value accumulates, otherwise it replaces the old one; for
                /// example, 100 then 50 with add gives 150, and without add gives 50.
                /// </summary>
                internal void updateProgress(int pageIndex, int currentValue, bool add)
                {
                    if (this.mProgress.ContainsKey(pageIndex) && add)
                    {
                        currentValue += this.mProgress[pageIndex];
                    }
                    if (!this.mProgress.ContainsKey(pageIndex))
                    {
                        this.mProgress.Add(pageIndex, currentValue);
                    }
                    else
                    {   // need to update
                        this.mProgress[pageIndex] = currentValue;
                    }
                }

                internal void popProgress(int pageIndex)
                {
                    if (this.mProgress.ContainsKey(pageIndex))
                    {
                        this.mProgress.Remove(pageIndex);
                    }
                }

                /// <summary>
                /// Returns the value of the first key met in the dictionary's enumeration that is
                /// below pageIndex, falling back to pageIndex itself; with pages 1 and 2 tracked,
                /// asking for page 2 returns page 1's value.
                /// </summary>
                internal int getCurrentProgress(int pageIndex)
                {
                    int index = pageIndex;
                    foreach (var key in this.mProgress.Keys)
                    {
                        if (key < pageIndex)
                        {
                            index = key;
                            break;
                        }
                    }
                    if (this.mProgress.ContainsKey(index))
                    {
                        return this.mProgress[index];
                    }
                    else
                    {
                        // A page with no entry, for example one already removed by popProgress,
                        // reads as END_VALUE (100).
                        return END_VALUE;
                    }
                }
            }

            /// <summary>
            /// Collects blocks per page, turns a finished page into a BrScanImage for the callback,
            /// and converts the amount received into progress.
            /// </summary>
            private class ScanImageContainer
            {
                private const int PROGRESS_RANGE = 99;

                /// <summary>
                /// Used only by the pre-2010 path; set by the reverse-order control code and reset
                /// whenever a new page starts.
                /// </summary>
                private bool ContainerReverseOrder;
                internal bool DataEnded;
                internal bool PageContinued;
                /// <summary>
                /// Keyed by the extra header's page number in the 2010-or-later format; the older
                /// format only ever uses key 0.
                /// </summary>
                internal Dictionary<int, List<ScannedBlock>> _container;
                /// <summary>
                /// Corner coordinates per page number, filled by edge blocks that arrive before
                /// that page's end.
                /// </summary>
                internal Dictionary<int, BrScanImage.ImageCornerInfo> EdgeCoordinates;

                private Rendatix.Common.Util.BrValueCoordinator mProgressCalculator;
                private ProgressContainer mProgressContainer;
                /// <summary>
                /// Raw amount received so far on the progress path, which the progress calculator
                /// then scales.
                /// </summary>
                private int mCurrentValue;
                /// <summary>
                /// Gives the container access to the parent's private context, callback, protocol
                /// flag and page index.
                /// </summary>
                private XCommand mParent;

                internal ScanImageContainer(XCommand parent)
                {
                    this.mParent = parent;
                    this.DataEnded = false;
                    this.PageContinued = false;
                    this._container = new Dictionary<int, List<ScannedBlock>>();
                    this.EdgeCoordinates = new Dictionary<int, BrScanImage.ImageCornerInfo>();

                    // The expected total must use the same unit that Add later accumulates: lines
                    // for 2010-or-later JPEG, bytes in the other cases.
                    if (this.mParent.mProtocolOver2010)
                    {
                        if (this.mParent.mContext.Compression == BrScanCommandParameters.BrScanDataCompression.JPEG)
                        {
                            // 2010-or-later JPEG progress tracks the line count from the extra
                            // header, so the expected total is the area height.
                            this.mProgressCalculator = new Rendatix.Common.Util.BrValueCoordinator(this.getHeight(), PROGRESS_RANGE);
                        }
                        else
                        {
                            int width = (this.mParent.mContext.Area.XEnd - this.mParent.mContext.Area.XStart);
                            int height = (this.mParent.mContext.Area.YEnd - this.mParent.mContext.Area.YStart);
                            // One bit per pixel: a 2480 by 3508 area expects 8,699,840 / 8 =
                            // 1,087,480 bytes.
                            int expected = (width * height) / 8; // 8 means 8 bits/1 doted monochrome image.
                            this.mProgressCalculator = new Rendatix.Common.Util.BrValueCoordinator(expected, PROGRESS_RANGE);
                        }
                    }
                    else
                    {
                        int width = (this.mParent.mContext.Area.XEnd - this.mParent.mContext.Area.XStart);
                        int height = (this.mParent.mContext.Area.YEnd - this.mParent.mContext.Area.YStart);
                        if (this.mParent.mContext.Compression == BrScanCommandParameters.BrScanDataCompression.JPEG)
                        {
                            // Pre-2010 JPEG counts decoded payload bytes but expects one byte per
                            // pixel, width times height.
                            int expected = width * height;
                            this.mProgressCalculator = new Rendatix.Common.Util.BrValueCoordinator(expected, PROGRESS_RANGE);
                        }
                        else
                        {
                            int expected = (width * height) / 8; // 8 means 8 bits/1 doted monochrome image.
                            this.mProgressCalculator = new Rendatix.Common.Util.BrValueCoordinator(expected, PROGRESS_RANGE);
                        }
                    }
                    this.mProgressContainer = new ProgressContainer();
                }

                internal void Add(ScannedBlock2010 blockData)
                {
                    // Data blocks are appended to their page's list in arrival order; createBuffer
                    // later relies on that order.
                    if (blockData.Header.Type == HeaderType.BLOCKDATAHEADER)
                    {
                        if (!this._container.ContainsKey(blockData.Extra.PageNumber))
                        {
                            List<ScannedBlock> newBlock = new List<ScannedBlock>();
                            newBlock.Add(blockData);
                            this._container.Add(blockData.Extra.PageNumber, newBlock);
                        }
                        else
                        {
                            this._container[blockData.Extra.PageNumber].Add(blockData);
                        }

                        // JPEG progress replaces the value with the latest cumulative line count,
                        // while other compressions add each block's encoded length (0 for white
                        // blocks).
                        if (this.mParent.mContext.Compression == BrScanCommandParameters.BrScanDataCompression.JPEG)
                        {
                            this.mProgressContainer.updateProgress(blockData.Extra.PageNumber, blockData.Extra.LineCounts, false);
                        }
                        else
                        {
                            this.mProgressContainer.updateProgress(blockData.Extra.PageNumber, blockData.Length, true);
                        }

                        this.mCurrentValue = this.mProgressContainer.getCurrentProgress(blockData.Extra.PageNumber);
                    }
                    else if (blockData.Header.Type == HeaderType.THISPAGEEND)
                    {
                        // The lookups below require at least one data block for this page; if none
                        // arrived, the dictionary lookup throws.
                        int pageIndex = blockData.Extra.PageNumber;
                        // Status 0x84 means normal line order; any other status marks the page as
                        // reversed.
                        bool reverse = (blockData.Extra.StatusCode != 0x84);
                        DataInfo info = this.getDataInfo(this._container[pageIndex]);
                        int blockCount = this._container[pageIndex].Count;
                        // The line count comes from the last data block's extra header, which
                        // holds the running total for the page.
                        int lineCount = ((ScannedBlock2010)this._container[pageIndex][blockCount - 1]).Extra.LineCounts;
                        // createBuffer also fills info.Format, so it must run before image.Format
                        // is read below.
                        byte[] data = this.createBuffer(this._container[pageIndex], info);
                        // Edge coordinates are attached only if an edge block for this page came
                        // before its end, and they stay in the dictionary afterward.
                        BrScanImage.ImageCornerInfo edgeInfo = this.EdgeCoordinates.ContainsKey(pageIndex) ? this.EdgeCoordinates[pageIndex] : null ;

                        BrScanImage image = new BrScanImage();
                        image.LineCount = lineCount;
                        image.PageIndex = pageIndex;
                        image.ReverseOrder = reverse;
                        image.Width = this.getWidth();
                        image.Height = this.getHeight();
                        image.Stride = info.Stride;
                        image.Format = info.Format;
                        image.Data = data;
                        image.documentSize = this.mParent.mContext.documentSize;
                        image.RealScanWidth = this.mParent.mContext.realScanSize.Width;
                        image.RealScanHeight = this.mParent.mContext.realScanSize.Height;
                        image.CornerInfo = edgeInfo;

                        this.mParent.mCallback.OnScanImageRead(image);

                        // Clearing the page's blocks and progress entry lets getCurrentProgress
                        // move on to the remaining pages.
                        this._container.Remove(pageIndex);
                        this.mProgressContainer.popProgress(pageIndex);
                    }
                    else if (blockData.Header.Type == HeaderType.ALLPAGESEND)
                    {
                        // Only all-pages-end ends the data in this format; page ends alone leave
                        // DataEnded false.
                        this.DataEnded = true;
                    }
                    else if (blockData.Header.Type == HeaderType.EDGEINFORMATION)
                    {
                        try
                        {
                            // The payload is eight 4-byte values: left-top, right-top, left-bottom
                            // and right-bottom corners, each X then Y, 32 bytes in all.
                            using (var edgeinfo = new MemoryStream(blockData.BlockData))
                            {
                                BrScanImage.ImageCornerInfo info = new BrScanImage.ImageCornerInfo();
                                info.LeftTopX = readInteger(edgeinfo, 4);
                                info.LeftTopY = readInteger(edgeinfo, 4);
                                info.RightTopX = readInteger(edgeinfo, 4);
                                info.RightTopY = readInteger(edgeinfo, 4);
                                info.LeftBottomX = readInteger(edgeinfo, 4);
                                info.LeftBottomY = readInteger(edgeinfo, 4);
                                info.RightBottomX = readInteger(edgeinfo, 4);
                                info.RightBottomY = readInteger(edgeinfo, 4);

                                // A second edge block for the same page number makes Add throw,
                                // which the catch below turns into a BrScanErrorException.
                                this.EdgeCoordinates.Add(blockData.Extra.PageNumber, info);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new BrScanErrorException(ex.Message, BrScanState.ErrorScanUnknown);
                        }
                    }

                    // Progress is reported after every block, but mCurrentValue changes only on
                    // data blocks.
                    this.mParent.mCallback.OnUpdateProcessProgress(this.mProgressCalculator.coordinateValueInRange(this.mCurrentValue));
                }

                internal void Add(ScannedBlockBefore2010 blockData)
                {
                    // An empty container marks a new page, which always sits under key 0, so the
                    // order flag and progress counter are reset here.
                    if (this._container.Count == 0)
                    {
                        this.ContainerReverseOrder = false;
                        this._container.Add(0, new List<ScannedBlock>());
                        this.mCurrentValue = 0; // initial value of current value.
                    }

                    if (blockData.Header.Type == HeaderType.BLOCKDATAHEADER)
                    {
                        this._container[0].Add(blockData);

                        // Pre-2010 progress sums decoded payload bytes; white blocks add nothing.
                        this.mCurrentValue += (blockData.BlockData != null)?blockData.BlockData.Length:0;
                    }
                    else if (blockData.Header.Type == HeaderType.THISPAGEEND ||
                        blockData.Header.Type == HeaderType.ALLPAGESEND)
                    {   // Retrieve all scanned image data of one(1) page from _container
                        DataInfo info = this.getDataInfo(this._container[0]);
                        byte[] data = this.createBuffer(this._container[0], info);

                        BrScanImage image = new BrScanImage();
                        // The older format gives no line count, so -1 is reported.
                        image.LineCount = -1;
                        image.PageIndex = this.mParent.PageIndex;
                        image.ReverseOrder = this.ContainerReverseOrder;
                        image.Width = this.getWidth();
                        image.Height = this.getHeight();
                        image.Stride = info.Stride;
                        image.Format = info.Format;
                        image.Data = data;
                        image.documentSize = this.mParent.mContext.documentSize;
                        image.RealScanWidth = this.mParent.mContext.realScanSize.Width;
                        image.RealScanHeight = this.mParent.mContext.realScanSize.Height;
                        image.CornerInfo = null;

                        this.mParent.mCallback.OnScanImageRead(image);

                        // Clearing makes the next block start a fresh page under key 0.
                        this._container.Clear();

                        this.DataEnded = true;
                        // Only a single-page end asks for another round; all-pages-end finishes
                        // the scan.
                        this.PageContinued = (blockData.Header.Type == HeaderType.THISPAGEEND);
                    }
                    else if (blockData.Header.Type == HeaderType.REVERSEORDERBLOCKPAGE)
                    {
                        this.ContainerReverseOrder = true;
                    }

                    this.mParent.mCallback.OnUpdateProcessProgress(this.mProgressCalculator.coordinateValueInRange(this.mCurrentValue));
                }

                private int getWidth()
                {
                    // Pixel width of the requested area; for example XStart 0 and XEnd 2480 give
                    // 2480.
                    return (this.mParent.mContext.Area.XEnd - this.mParent.mContext.Area.XStart);
                }

                private int getHeight()
                {
                    return (this.mParent.mContext.Area.YEnd - this.mParent.mContext.Area.YStart);
                }

                /// <summary>
                /// Joins a page's block payloads into one buffer; white blocks become a
                /// stride-sized run of 0xFF bytes.
                /// </summary>
                private byte[] createBuffer(List<ScannedBlock> blocks, DataInfo info)
                {
                    byte[] result = null;

                    List<ScannedBlock> rBlocks = new List<ScannedBlock>();
                    List<ScannedBlock> gBlocks = new List<ScannedBlock>();
                    List<ScannedBlock> bBlocks = new List<ScannedBlock>();
                    List<ScannedBlock> grayBlocks = new List<ScannedBlock>();
                    foreach (ScannedBlock block in blocks)
                    {
                        switch (block.Header.Color)
                        {
                            case ColorType.R:
                                rBlocks.Add(block);
                                break;
                            case ColorType.G:
                                gBlocks.Add(block);
                                break;
                            case ColorType.B:
                                bBlocks.Add(block);
                                break;
                            // Every color code other than R, G and B, including BGR, the indexed
                            // colors and the JPEG codes, goes to the single-plane list.
                            default:
                                grayBlocks.Add(block);
                                break;
                        }
                    }

                    int stride = info.Stride;

                    // If any single-plane blocks exist, only those are written and any R, G or B
                    // blocks are left out.
                    if (grayBlocks.Count > 0)
                    {
                        bool BGR = false;
                        MemoryStream stream = new MemoryStream();
                        byte[] blank = new byte[stride];
                        for (int j = 0; j < blank.Length; ++j)
                        {
                            blank[j] = 0xFF;
                        }
                        foreach (ScannedBlock b in grayBlocks)
                        {
                            if (b.Header.FullWhite)
                            {
                                stream.Write(blank, 0, blank.Length);
                            }
                            else
                            {
                                stream.Write(b.BlockData, 0, b.BlockData.Length);
                                // One non-white BGR block is enough to make the whole page's
                                // format BGR.
                                if (b.Header.Color == ColorType.BGR)
                                {
                                    BGR = true;
                                }
                            }
                        }
                        result = stream.ToArray();
                        if (!info.JpegCompression)
                        {
                            // Non-JPEG single-plane data takes its format from the scan mode and
                            // the BGR flag.
                            info.Format = BrScanCommandParameters.ConvertScanModeToScanImageDataFormat(this.mParent.mContext.Mode, BGR);
                        }
                        else
                        {
                            info.Format = BrScanCommandParameters.BrScanImageDataFormat.Jpeg;
                        }
                    }
                    else
                    {
                        // Separate color planes need equal block counts; three red blocks with two
                        // green fails as a scan error.
                        if (rBlocks.Count != gBlocks.Count ||
                            gBlocks.Count != bBlocks.Count)
                        {
                            throw new BrScanErrorException("Error occurred in scanning.", BrScanState.ErrorScanUnknown);
                        }

                        // Output is planar: every R block, then every G block, then every B block,
                        // each group in arrival order.
                        info.Format = BrScanCommandParameters.BrScanImageDataFormat.Bitmap_R_G_B_24;
                        MemoryStream stream = new MemoryStream();
                        byte[] blank = new byte[stride];
                        for (int j = 0; j < blank.Length; ++j)
                        {
                            blank[j] = 0xFF;
                        }
                        foreach (ScannedBlock b in rBlocks)
                        {
                            byte[] d = b.Header.FullWhite ? blank : b.BlockData;
                            stream.Write(d, 0, d.Length);
                        }
                        foreach (ScannedBlock b in gBlocks)
                        {
                            byte[] d = b.Header.FullWhite ? blank : b.BlockData;
                            stream.Write(d, 0, d.Length);
                        }
                        foreach (ScannedBlock b in bBlocks)
                        {
                            byte[] d = b.Header.FullWhite ? blank : b.BlockData;
                            stream.Write(d, 0, d.Length);
                        }
                        result = stream.ToArray();
                    }
                    return result;
                }

                /// <summary>
                /// Stride and the JPEG flag come from the first block with a non-empty decoded
                /// payload; if every block is white, Stride stays 0 and the blank runs written for
                /// white blocks are empty.
                /// </summary>
                private DataInfo getDataInfo(List<ScannedBlock> blocks)
                {
                    DataInfo info = new DataInfo();
                    foreach (ScannedBlock block in blocks)
                    {
                        if (block.BlockData != null && block.BlockData.Length > 0)
                        {
                            info.JpegCompression = (block.Header.Compression == BrScanCommandParameters.BrScanDataCompression.JPEG);
                            info.Stride = block.BlockData.Length;
                            break;
                        }
                    }
                    return info;
                }

                /// <summary>
                /// Passed by reference into createBuffer, which sets Format for the caller to read
                /// afterward.
                /// </summary>
                private class DataInfo
                {
                    internal Boolean JpegCompression;
                    internal int Stride;
                    internal BrScanCommandParameters.BrScanImageDataFormat Format;
                }
            }

            /// <summary>
            /// Order matters: values 0-7 match header bits 2-4 for non-JPEG blocks, and JPEG blocks
            /// add 8 to reach the last two entries.
            /// </summary>
            private enum ColorType
            {
                MONOCHROME = 0, //monochrome
                R, // R
                G, // G
                B, // B
                RGB, // RGB
                BGR, // BGR
                COLOR_INDICES_16, //16 Color Indices Color
                COLOR_INDICES_256, //256 Color Indices Color
                TRUE_GRAY_8BITS, //True Gray (8 bits)
                COLOR_24BITS, //Color (24 bits)
            }

            /// <summary>
            /// Internal classification of header bytes; these numbers are not the codes sent by the
            /// device.
            /// </summary>
            enum HeaderType
            {
                BLOCKDATAHEADER = 0,        // Block header, Block data it is interpreted answer.
                ALLPAGESEND = 1,            // Scanning of all pages END
                THISPAGEEND = 2,            // This page scanning END
                NORMALORDERBLOCKPAGE = 3,   // Header about the block data of next single page
                REVERSEORDERBLOCKPAGE = 4,  // Header about the block data of next single page(Reverse order)
                //(Because of the non-JPEG compression, line sequences of this block data is reverse.)
                STATUSCODE = 5,             // status code
                EDGEINFORMATION = 6,        // Header about EDGEINFORMATION 
            }
        }
    }
}
