/*
 * Runs a scan on a device and turns its streamed reply into page images. The outer command gives
 * the framework one XCommand and, after each response, decides whether another round is needed.
 * XCommand builds the request bytes, then parses reply blocks in one of two layouts chosen by
 * protocol generation. It passes each block to ScanImageContainer, which files the data per page
 * in cache-directory files via PageStore and Page. It reports progress, finished BrScanImage pages
 * and the end of the job through the callback. An incomplete block rewinds the stream and returns
 * null, so parsing resumes on a later call.
 */
using System.Collections.Generic;

namespace Norvirex.Common.DeviceControl
{
	using Norvirex.IO;
	using Norvirex.Common.Device;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Compression;
	using System.Linq;
	using System.Runtime.Serialization;
	using System.Text;
	using static BrScanCommandParameters;
	using Norvirex.Common.Util;

	public class BrScanCommandExecuteScan : BrScanCommand
	{
		/// <summary>
		/// The same XCommand instance serves every round, so its page index and continuation flag
		/// carry over between requests.
		/// </summary>
		private XCommand mCommand;

		private readonly IBrDirectoryInfo cacheDir;

		public BrScanCommandExecuteScan(BrScanCommandContext context, BrScanCommandCallback callback, IBrDirectoryInfo cacheDir)
		{
			mCommand = new XCommand(context, callback, cacheDir);
			this.cacheDir = cacheDir;
		}

		protected override BrScanCommand.Command getCommand()
		{
			return mCommand;
		}

		protected override BrScanCommand.PhaseType initializeCommand()
		{
			// The command starts in the phase that needs the device.
			return PhaseType.NeedDeviceAccess;
		}

		protected override BrScanState terminateCommand(BrScanCommand.Command.CommandResponse result)
		{
			// The final state is the status carried by the last response.
			return result.mStatus;
		}

		protected override bool continueCommand(BrScanCommand.Command.CommandResponse result)
		{
			// Only a successful response can continue. The cast relies on successful responses
			// being XCommandResponse objects built by processReceivedResponseImplementation.
			// Returning false ends the command.
			if (result.mSuccess)
			{
				XCommand.XCommandResponse xresponse = (XCommand.XCommandResponse)result;
				if (xresponse.PageContinued)
				{
					// Continue to next page.
					mCommand.proceedToNextPage();
					return true;
				}
			}
			return false;
		}

		//-----------------------

		public class XCommand : BrScanCommand.Command
		{
			/// <summary>
			/// In-page progress is scaled by a coordinator built with range 99, so 100 is sent only
			/// from the page-end branches and 0 at page start.
			/// </summary>
			private const int PROGRESS_PAGE_START = 0;
			private const int PROGRESS_PAGE_END = 100;

			/// <summary>
			/// Created only after the container reports that data has ended for this round.
			/// </summary>
			public class XCommandResponse : CommandResponse
			{
				public bool PageContinued; // True if more pages are to be scanned.
			}

			/// <summary>
			/// Written right after Escape as the command byte of every request.
			/// </summary>
			private const byte X = 0x58;

			private BrScanCommandContext mContext;
			private BrScanCommandCallback mCallback;
			private bool mCommandStarted;

			/// <summary>
			/// True for generation 2010 or later, since CompareTo &gt;= 0 includes 2010 itself. It
			/// selects the reply block layout and, for JPEG, the progress total.
			/// </summary>
			private bool mProtocolOver2010;

			/// <summary>
			/// Starts at 1 and rises once per continued page. Pre-2010 blocks carry no page number,
			/// so every such block is filed under this value.
			/// </summary>
			private int PageIndexForBefore2010; // To control page index before 2010.
			/// <summary>
			/// Once set, toByteArray sends only Escape, the command byte and the terminator, with
			/// no parameter lines.
			/// </summary>
			private bool ADFContinue; // True if ADF is turned ON.

			public XCommand(BrScanCommandContext context, BrScanCommandCallback callback, IBrDirectoryInfo cacheDir)
			{
				mContext = context;
				mCallback = callback;
				ADFContinue = false;
				PageIndexForBefore2010 = 1;
				mProtocolOver2010 = (mContext.scanProtocol.CompareTo(BrScanProtocolGeneration.ScanProtocol_2010) >= 0);
				// The container is built before the checks below and reads mContext and
				// mProtocolOver2010, which are already assigned at this point.
				mImageContainer = new ScanImageContainer(this, cacheDir);

				if (context.Mode == BrScanMode.C256)
				{
					throw new ArgumentException($"This library does not support {BrScanMode.C256} mode.");
				}
				// Any duplex setting other than Simplex needs protocol 2005 or later.
				if (context.scanProtocol < BrScanProtocolGeneration.ScanProtocol_2005
					&& context.duplex != BrDuplex.Simplex)
				{
					throw new ArgumentException("The scan protocol before 2005 does not support Duplex Scan.");
				}
				// Special modes other than NORMAL_SCAN need protocol 2009 or later.
				if (context.scanProtocol < BrScanProtocolGeneration.ScanProtocol_2009
					&& context.Special != BrScanSpecialMode.NORMAL_SCAN)
				{
					throw new ArgumentException("The scan protocol before 2005 does not support Special Mode Scan.");
				}
				if (context.scanProtocol < BrScanProtocolGeneration.ScanProtocol_2009)
				{
					// A negative level means no correction and is accepted on older protocols. Any
					// level of 0 or more is rejected.
					if (context.groundColorCorrectionLevel >= 0)
					{
						throw new ArgumentException("The scan protocol before 2009 does not support Ground Color Correction.");
					}
					// The list is accepted only if it is null, empty, or exactly one NoDetect
					// entry. For example, {NoDetect, another value} has two entries and fails.
					if (context.detectErrors != null && context.detectErrors.Count > 0)
					{
						if (context.detectErrors.Count != 1
							|| !context.detectErrors.Contains(BrScanErrorDetect.NoDetect))
						{
							throw new ArgumentException("The scan protocol before 2009 does not support Error Detect Scan.");
						}
					}
				}
			}

			/// <summary>
			/// To proceed to the next page when ADF scan.
			/// </summary>
			internal void proceedToNextPage()
			{
				// Called from continueCommand after a page ends with more to come. The increment
				// numbers the next pre-2010 page, and the flag switches the next request to the
				// short form.
				PageIndexForBefore2010++;
				ADFContinue = true;
			}

			/// <summary>
			/// The request is Escape, the command byte and then, on the first round only, a line
			/// feed and one UTF-8 "key=value\n" line per setting. The terminator closes it. For
			/// example, resolution 300 by 300 gives "R=300,300\n". If anything throws, buffer stays
			/// null and null is returned.
			/// </summary>
			public override byte[] toByteArray()
			{
				byte[] buffer = null;
				try
				{
					using (MemoryStream ms = new MemoryStream())
					{
						ms.WriteByte(Escape);
						ms.WriteByte(X);
						if(!ADFContinue)
						{
							ms.WriteByte(LF);

							string params1 = string.Format("R={0:D},{1:D}", mContext.resolution.Width, mContext.resolution.Height) + "\n";
							byte[] paramb1 = Encoding.UTF8.GetBytes(params1);
							ms.Write(paramb1, 0, paramb1.Length);

							// AUTO mode sends no M line.
							if (mContext.Mode != BrScanMode.AUTO)
							{
								params1 = string.Format("M={0}", mContext.Mode.ToString()) + "\n";
								paramb1 = Encoding.UTF8.GetBytes(params1);
								ms.Write(paramb1, 0, paramb1.Length);
							}

							params1 = string.Format("C={0}", mContext.Compression.ToString()) + "\n";
							paramb1 = Encoding.UTF8.GetBytes(params1);
							ms.Write(paramb1, 0, paramb1.Length);

							// The J line goes out only for JPEG compression and carries the name
							// of the JPEG setting.
							if (mContext.Compression == BrScanDataCompression.JPEG)
							{
								params1 = string.Format("J={0}", mContext.Jpeg.ToString()) + "\n";
								paramb1 = Encoding.UTF8.GetBytes(params1);
								ms.Write(paramb1, 0, paramb1.Length);
							}

							params1 = string.Format("B={0:D}", mContext.brightness) + "\n";
							paramb1 = Encoding.UTF8.GetBytes(params1);
							ms.Write(paramb1, 0, paramb1.Length);

							params1 = string.Format("N={0:D}", mContext.contrast) + "\n";
							paramb1 = Encoding.UTF8.GetBytes(params1);
							ms.Write(paramb1, 0, paramb1.Length);

							// The area is sent as start then end: XStart,YStart,XEnd,YEnd.
							params1 = string.Format("A={0:D},{1:D},{2:D},{3:D}", mContext.Area.XStart, mContext.Area.YStart, mContext.Area.XEnd, mContext.Area.YEnd) + "\n";
							paramb1 = Encoding.UTF8.GetBytes(params1);
							ms.Write(paramb1, 0, paramb1.Length);

							params1 = string.Format("D={0}", convertDuplexType(mContext.duplex)) + "\n";
							paramb1 = Encoding.UTF8.GetBytes(params1);
							ms.Write(paramb1, 0, paramb1.Length);

							if (mContext.Special != BrScanSpecialMode.NORMAL_SCAN)
							{
								params1 = string.Format("S={0}", mContext.Special.ToString()) + "\n";
								paramb1 = Encoding.UTF8.GetBytes(params1);
								ms.Write(paramb1, 0, paramb1.Length);
							}

							// E, G and L lines are written only from protocol 2012 on.
							if (mContext.scanProtocol >= BrScanProtocolGeneration.ScanProtocol_2012)
							{
								if (mContext.detectErrors != null)
								{
									// Any non-null list, even an empty one, produces an E line
									// holding CalculateSum's result.
									params1 = string.Format("E={0:D}", CalculateSum(mContext.detectErrors)) + "\n";
									paramb1 = Encoding.UTF8.GetBytes(params1);
									ms.Write(paramb1, 0, paramb1.Length);
								}

								// A level of 0 or more sends G=1 followed by L with that level. A
								// negative level sends G=0 and L=0.
								if (mContext.groundColorCorrectionLevel >= 0)
								{
									params1 = string.Format("G=1") + "\n";
									paramb1 = Encoding.UTF8.GetBytes(params1);
									ms.Write(paramb1, 0, paramb1.Length);

									params1 = string.Format("L={0:D}", mContext.groundColorCorrectionLevel) + "\n";
									paramb1 = Encoding.UTF8.GetBytes(params1);
									ms.Write(paramb1, 0, paramb1.Length);
								}
								else
								{
									params1 = string.Format("G=0") + "\n";
									paramb1 = Encoding.UTF8.GetBytes(params1);
									ms.Write(paramb1, 0, paramb1.Length);

									params1 = string.Format("L=0") + "\n";
									paramb1 = Encoding.UTF8.GetBytes(params1);
									ms.Write(paramb1, 0, paramb1.Length);
								}
							}
						}
						// The terminator ends both the full and the continuation form.
						ms.WriteByte(Terminator);
						buffer = ms.ToArray();
					}
				}
				catch (Exception ex)
				{
					string message = ex.Message;
				}

				return buffer;
			}

			/// <summary>
			/// Consumes as many complete blocks as the stream holds from its current position and
			/// feeds each to the image container. The result is null while the container has not
			/// seen the end of data. After that, a response reports whether another page follows.
			/// </summary>
			protected override CommandResponse processReceivedResponseImplementation(MemoryStream responseStream)
			{
				if (!mCommandStarted)
				{
					mCommandStarted = true;
				}

				long start = responseStream.Position;
				if (!mProtocolOver2010)
				{
					while (start < responseStream.Length)
					{
						if (!ScannedBlockBefore2010.TryCreate(responseStream, out ScannedBlockBefore2010 scanBlock))
						{
							// A failed TryCreate may already have consumed the header and part of
							// the block. Seeking back to the block's first byte lets the whole
							// block be parsed again later.
							responseStream.Seek(start, SeekOrigin.Begin);
							return null;
						}
						// The rewind point moves only after a complete block, so it always sits on
						// a block boundary.
						start = responseStream.Position;

						mImageContainer.Add(scanBlock);
					}
				}
				else
				{
					while (start < responseStream.Length)
					{
						if (!ScannedBlock2010.TryCreate(responseStream, out ScannedBlock2010 scanBlock))
						{
							responseStream.Seek(start, SeekOrigin.Begin);
							return null;
						}
						start = responseStream.Position;

						mImageContainer.Add(scanBlock);
					}
				}

				// An all-pages-end block sets DataEnded. For pre-2010 data, a page end also sets
				// it.
				if (!mImageContainer.DataEnded)
				{
					return null;
				}

				mCommandStarted = false;
				return new XCommandResponse
				{
					PageContinued = mImageContainer.PageContinued
				};
			}

			/// <summary>
			/// One parsed reply block: its header, the length read from the stream, and the
			/// payload, already unpacked for run-length data. Dispose only drops the payload
			/// reference; Header and Length stay readable.
			/// </summary>
			[Serializable]
			private class ScannedBlock : IDisposable
			{
				internal readonly BlockHeader Header;
				/// <summary>
				/// The length as read from the stream. For run-length data this is the packed size,
				/// not the size of the unpacked BlockData.
				/// </summary>
				internal int Length;
				internal byte[] BlockData;

				#region Serialized helpers

				[Serializable]
				internal class BlockHeader
				{
					internal bool FullWhite;
					internal BrScanDataCompression Compression;
					internal ColorType Color;
					internal HeaderType Type;
					internal BrScanState Status;

					/// <summary>
					/// With bit 7 clear, the byte is a data header. Bits 0–1 hold compression, bits
					/// 2–4 color, and bit 5 marks JPEG. FullWhite is true when bit 6 is 0. For
					/// example, 0x25 has compression 1, color field 1 and bit 5 set, so it becomes
					/// JPEG with Color 1+8, which is Color24bits. With bit 7 set, only the exact
					/// values listed map to a type; any other value is passed to analyzeError and
					/// throws.
					/// </summary>
					internal BlockHeader(int headerByte)
					{
						if ((headerByte & 0x80) == 0x00)
						{
							int comp = headerByte & 0x03;
							int color = (headerByte >> 2) & 0x07;
							int fullwhite = (headerByte >> 6) & 0x03;
							if (((headerByte >> 5) & 0x01) == 0x00)
							{
								Compression = (BrScanDataCompression)comp;
								Color = (ColorType)color;
								FullWhite = ((fullwhite & 0x01) == 0);
							}
							else
							{ // JPEG
								Compression = BrScanDataCompression.JPEG;
								// JPEG color fields are shifted by 8, so field 0 maps to
								// TrueGray8bits and field 1 to Color24bits.
								Color = (ColorType)(color + 8);
								FullWhite = false;
							}
							Type = HeaderType.BlockDataHeader;
						}
						else
						{
							switch (headerByte)
							{
								case 0x80:
									Type = HeaderType.AllPagesEnd;
									break;
								case 0x81:
								case 0x82:
									Type = HeaderType.ThisPageEnd;
									break;
								case 0x84:
									Type = HeaderType.NormalOrderBlockPage;
									break;
								case 0x85:
									Type = HeaderType.ReverseOrderBlockPage;
									break;
								case 0x87:
									Type = HeaderType.EdgeInformation;
									break;
								default:
									Status = analyzeError(headerByte);
									throw new BrScanErrorException("Error occurred in scanning.", Status);
							}
						}
					}
				}

				/// <summary>
				/// Reads one byte and returns false only at the end of the stream. An unrecognized
				/// header byte throws from the BlockHeader constructor instead of returning false.
				/// </summary>
				protected static bool TryCreateBlockHeader(Stream stream, out BlockHeader result)
				{
					int value = stream.ReadByte();
					if (value == -1)
					{
						result = null;
						return false;
					}
					result = new BlockHeader(value);
					return true;
				}

				/// <summary>
				/// Reads byteLength bytes little-endian. For example, bytes 0x34 0x12 give 0x1234,
				/// which is 4660. Availability is checked first, so nothing is read when too few
				/// bytes remain.
				/// </summary>
				protected static bool TryReadInteger(Stream stream, int byteLength, out int result)
				{
					result = 0;
					if (stream.Length - stream.Position < byteLength)
					{
						return false;
					}
					int degree = 1;
					for (int i = 0; i < byteLength; i++)
					{
						int value = stream.ReadByte() & 0xFF;
						result += (value * degree);
						degree *= 256;
					}
					return true;
				}

				protected static bool TryReadDataBlock(Stream stream, int length, out byte[] result)
				{
					// Nothing is read when fewer than length bytes remain, which keeps the
					// caller's rewind simple.
					if (stream.Length - stream.Position < length)
					{
						result = null;
						return false;
					}
					result = new byte[length];
					stream.Read(result, 0, length);
					return true;
				}

				protected ScannedBlock(BlockHeader header, int length, byte[] blockData)
				{
					Header = header;
					Length = length;
					BlockData = blockData;
				}

				public void Dispose()
				{
					BlockData = null;
				}

				#endregion
			}

			private class ScannedBlockBefore2010 : ScannedBlock
			{
				/// <summary>
				/// Pre-2010 layout: a header byte, then, for a data header that is not full-white,
				/// a 2-byte length and that many payload bytes. Non-data headers and full-white
				/// headers carry nothing more, so they give a block with length 0 and null data.
				/// Run-length payloads are expanded with readPackbits. Any other compression
				/// throws. A false return can leave bytes consumed, which the caller undoes by
				/// seeking.
				/// </summary>
				internal static bool TryCreate(Stream stream, out ScannedBlockBefore2010 result)
				{
					result = null;
					if (!TryCreateBlockHeader(stream, out BlockHeader header))
					{
						return false;
					}

					if (header.Type != HeaderType.BlockDataHeader)
					{
						result = new ScannedBlockBefore2010(header, 0, null);

					}
					else if (!header.FullWhite)
					{
						if (!TryReadInteger(stream, 2, out int length))
						{
							return false;
						}

						if (header.Compression == BrScanDataCompression.JPEG || header.Compression == BrScanDataCompression.NONE)
						{
							if (!TryReadDataBlock(stream, length, out byte[] data))
							{
								return false;
							}
							result = new ScannedBlockBefore2010(header, length, data);
						}
						else if (header.Compression == BrScanDataCompression.RLENGTH)
						{
							if (!TryReadDataBlock(stream, length, out byte[] packedData))
							{
								return false;
							}
							byte[] unpacked = readPackbits(packedData);
							result = new ScannedBlockBefore2010(header, length, unpacked);
						}
						else
						{
							throw new BrScanErrorException("Unexpected data format was received.", BrScanState.ErrorScanUnknown);
						}
					}
					else
					{
						result = new ScannedBlockBefore2010(header, 0, null);
					}
					return true;
				}

				private ScannedBlockBefore2010(BlockHeader header, int length, byte[] blockData)
					: base(header, length, blockData)
				{
				}
			}

			private class ScannedBlock2010 : ScannedBlock
			{
				internal readonly ExtraHeader Extra;

				internal class ExtraHeader
				{
					/// <summary>
					/// The same value that marks a reverse-order page in the block header.
					/// </summary>
					private const int ReverseOrderValue = 0x85;

					internal readonly int Length;
					internal readonly int PageNumber;
					internal readonly int StatusCode;
					internal readonly int LineCounts;

					public bool ReverseOrder
					{
						get { return StatusCode == ReverseOrderValue; }
					}

					/// <summary>
					/// The extra header has variable length. A 2-byte length L comes first. A
					/// 2-byte page number follows if L &gt; 1, a 1-byte status if L &gt; 2, and a
					/// line count in the remaining L−3 bytes if L &gt; 3. For example, L=7 reads
					/// the page, the status and a 4-byte line count. L=1 reads nothing more and
					/// leaves page 0.
					/// </summary>
					internal static bool TryCreate(Stream stream, out ExtraHeader result)
					{
						result = null;
						if (!TryReadInteger(stream, 2, out int length))
						{
							return false;
						}

						int pageNumber = 0;
						int status = 0;
						int lineCounts = 0;
						if (length > 1)
						{
							if (!TryReadInteger(stream, 2, out pageNumber))
							{
								return false;
							}

							if (length > 2)
							{
								if (!TryReadInteger(stream, 1, out status))
								{
									return false;
								}

								if (length > 3)
								{
									if (!TryReadInteger(stream, (length - 3), out lineCounts))
									{
										return false;
									}
								}
								else
								{
									lineCounts = 0;
								}
							}
						}

						result = new ExtraHeader(length, pageNumber, status, lineCounts);
						return true;
					}

					private ExtraHeader(int length, int pageNumber, int statusCode, int lineCounts)
					{
						Length = length;
						PageNumber = pageNumber;
						StatusCode = statusCode;
						LineCounts = lineCounts;
					}
				}

				/// <summary>
				/// The 2010 layout puts an extra header after the header byte for data, page-end
				/// and edge blocks. Data blocks then follow the pre-2010 length and payload rules.
				/// Page-end blocks carry only the extra header. Edge blocks always have a 2-byte
				/// length and a raw payload. All other types, such as all-pages-end or order
				/// markers, have no extra header, so Extra is null.
				/// </summary>
				internal static bool TryCreate(Stream stream, out ScannedBlock2010 result)
				{
					result = null;
					if (!TryCreateBlockHeader(stream, out BlockHeader header))
					{
						return false;
					}

					if (header.Type == HeaderType.BlockDataHeader)
					{
						if (!ExtraHeader.TryCreate(stream, out ExtraHeader extraHeader))
						{
							return false;
						}

						if (!header.FullWhite)
						{
							if (!TryReadInteger(stream, 2, out int length))
							{
								return false;
							}

							if (header.Compression == BrScanDataCompression.JPEG
								|| header.Compression == BrScanDataCompression.NONE)
							{
								if (!TryReadDataBlock(stream, length, out byte[] data))
								{
									return false;
								}
								result = new ScannedBlock2010(header, length, data, extraHeader);
							}
							else if (header.Compression == BrScanDataCompression.RLENGTH)
							{
								if (!TryReadDataBlock(stream, length, out byte[] packedData))
								{
									return false;
								}
								byte[] unpacked = readPackbits(packedData);
								result = new ScannedBlock2010(header, length, unpacked, extraHeader);
							}
							else
							{
								throw new BrScanErrorException("Unexpected data format was received.", BrScanState.ErrorScanUnknown);
							}
						}
						else
						{
							result = new ScannedBlock2010(header, 0, null, extraHeader);
						}
					}
					else if (header.Type == HeaderType.ThisPageEnd)
					{
						if (!ExtraHeader.TryCreate(stream, out ExtraHeader extraHeader))
						{
							return false;
						}
						result = new ScannedBlock2010(header, 0, null, extraHeader);
					}
					else if (header.Type == HeaderType.EdgeInformation)
					{
						if (!ExtraHeader.TryCreate(stream, out ExtraHeader extraHeader))
						{
							return false;
						}

						if(!TryReadInteger(stream, 2, out int length))
						{
							return false;
						}

						if (!TryReadDataBlock(stream, length, out byte[] data))
						{
							return false;
						}

						result = new ScannedBlock2010(header, length,data, extraHeader);
					}
					else
					{
						result = new ScannedBlock2010(header, 0, null, null);
					}
					return true;
				}

				private ScannedBlock2010(BlockHeader header, int length, byte[] blockData, ExtraHeader extraHeader)
					: base(header, length, blockData)
				{
					Extra = extraHeader;
				}
			}

			/// <summary>
			/// Keeps one progress value per page number.
			/// </summary>
			private class ProgressContainer
			{
				private const int START_VALUE = 0;
				private const int END_VALUE = 100;

				private Dictionary<int, int> mProgress = new Dictionary<int, int>();

				internal ProgressContainer()
				{
				}

				/// <summary>
				/// With add set, the new value is added to the stored one; otherwise it is taken as
				/// an absolute value. Either way a stored value never decreases. For example,
				/// stored 500 plus 200 gives 700, and a later absolute 300 leaves 700.
				/// </summary>
				internal void updateProgress(int pageIndex, int currentValue, bool add)
				{
					if (mProgress.ContainsKey(pageIndex) && add)
					{
						currentValue += mProgress[pageIndex];
					}

					if (!mProgress.ContainsKey(pageIndex))
					{
						mProgress.Add(pageIndex, currentValue);
					}
					else
					{
						if (currentValue > mProgress[pageIndex])
						{
							mProgress[pageIndex] = currentValue;
						}
					}
				}

				internal void popProgress(int pageIndex)
				{
					// Removing a page that is not present does nothing. Pages are removed when
					// they end, so a reused number starts fresh.
					if (mProgress.ContainsKey(pageIndex))
					{
						mProgress.Remove(pageIndex);
					}
				}

				internal int getCurrentProgress(int pageIndex)
				{
					int targetIndex = pageIndex;
					foreach (int keyIndex in mProgress.Keys)
					{
						if (keyIndex < pageIndex)
						{
							targetIndex = keyIndex;
							break;
						}
					}
					if (mProgress.ContainsKey(targetIndex))
					{
						return mProgress[targetIndex];
					}
					return START_VALUE;
				}
			}

			#region Scanned page holder

			/// <summary>
			/// The small stream surface that lets Page hold either memory-backed or file-backed
			/// buffers.
			/// </summary>
			private interface IMyStream : IDisposable
			{
				void Write(byte[] bytes, int offset, int length);

				long Length { get; }

				void CopyTo(Stream destination);

				void Seek(long offset, SeekOrigin origin);
			}

			private class MyMemoryStream : IMyStream
			{
				private const int BufferSize = 4096;
				/// <summary>
				/// Keeps page bytes in memory behind a 4096-byte buffer.
				/// </summary>
				private readonly Stream stream = new BufferedStream(new MemoryStream(), BufferSize);

				public void Write(byte[] bytes, int offset, int length)
				{
					stream.Write(bytes, offset, length);
				}

				public long Length
				{
					get { return stream.Length; }
				}

				public void CopyTo(Stream destination)
				{
					stream.CopyTo(destination);
				}

				public void Dispose()
				{
					stream.Dispose();
				}

				public void Seek(long offset, SeekOrigin origin)
				{
					stream.Seek(offset, origin);
				}
			}

			private class MyFileStream : IMyStream
			{
				private const int BufferSize = 4096;
				private readonly IBrFileInfo fileInfo;

				private readonly Stream fileStream;

				public MyFileStream(IBrFileInfo fileInfo)
				{
					this.fileInfo = fileInfo;

					// The cache file is opened with OpenOrCreate and wrapped in a 4096-byte
					// buffer.
					this.fileStream = new BufferedStream(fileInfo.Open(BrFileMode.OpenOrCreate), BufferSize);
				}

				public void Write(byte[] bytes, int offset, int length)
				{
					fileStream.Write(bytes, 0, bytes.Length);
				}

				public long Length => fileStream.Length;

				public void CopyTo(Stream destination)
				{
					fileStream.CopyTo(destination);
				}

				private bool disposedValue = false; // To detect redundant calls

				/// <summary>
				/// Flushes, closes and then deletes the cache file, ignoring any error during that
				/// cleanup. The flag makes repeated calls do nothing.
				/// </summary>
				protected virtual void Dispose(bool disposing)
				{
					if (!disposedValue)
					{
						if (disposing)
						{
							try
							{
								fileStream.Flush();
								fileStream.Dispose();
								fileInfo.Delete();
							}
							catch { }
						}

						disposedValue = true;
					}
				}

				public void Dispose()
				{
					Dispose(true);
				}

				public void Seek(long offset, SeekOrigin origin)
				{
					fileStream.Seek(offset, origin);
				}
			}

			/// <summary>
			/// Collects one page's blocks, with one cache-file stream per color type.
			/// Plane-separated R, G and B data lands in three streams; interleaved data lands in
			/// one.
			/// </summary>
			private class Page : IDisposable
			{
				public int BlockCount { get; private set; }

				public int LineCount { get; private set; }

				private readonly Dictionary<ColorType, IMyStream> streamDict = new Dictionary<ColorType, IMyStream>();

				public bool JpegCompression { get; private set; }

				public int Stride { get; private set; }

				public BrScanImageDataFormat Format { get; private set; }

				private readonly BrScanMode scanMode;
				private readonly IBrDirectoryInfo cacheDir;

				public Page(BrScanMode scanMode, IBrDirectoryInfo cacheDir)
				{
					this.scanMode = scanMode;

					this.cacheDir = cacheDir;
				}

				private byte[] fullWhiteBytes;

				private byte[] FullWhiteBytes
				{
					get
					{
						// Rebuilt only when Stride changes. Every byte is 255, standing in for one
						// full-white block.
						if (fullWhiteBytes == null || fullWhiteBytes.Length != Stride)
						{
							fullWhiteBytes = new byte[Stride];
							byte ch = 255;
							for (int i = 0; i < fullWhiteBytes.Length; i++)
							{
								fullWhiteBytes[i] = ch;
							}
						}
						return fullWhiteBytes;
					}
				}

				public void Add(ScannedBlock block)
				{
					lock (this)
					{
						// The first block with a non-empty payload fixes Stride as its payload
						// length, along with the JPEG flag and Format. Later blocks leave them
						// unchanged.
						if (block.BlockData != null && block.BlockData.Length != 0 && Stride == 0)
						{
							JpegCompression = block.Header.Compression == BrScanDataCompression.JPEG;
							Stride = block.BlockData.Length;

							if (JpegCompression)
							{
								Format = BrScanImageDataFormat.Jpeg;
							}
							else
							{
								// R, G and B planes map to the 24-bit R_G_B format. BGR and all
								// other colors go through ConvertScanModeToScanImageDataFormat,
								// whose flag says whether the order is BGR.
								switch (block.Header.Color)
								{
									case ColorType.R:
									case ColorType.G:
									case ColorType.B:
										Format = BrScanImageDataFormat.Bitmap_R_G_B_24;
										break;
									case ColorType.BGR:
										Format = ConvertScanModeToScanImageDataFormat(scanMode, true);
										break;
									default:
										Format = ConvertScanModeToScanImageDataFormat(scanMode, false);
										break;
								}
							}
						}

						if (!streamDict.TryGetValue(block.Header.Color, out IMyStream stream))
						{
							stream = CreateStream();
							streamDict[block.Header.Color] = stream;
						}

						byte[] bytes = block.Header.FullWhite ? FullWhiteBytes : block.BlockData;

						stream.Write(bytes, 0, bytes.Length);

						// Only 2010 blocks carry a line count, so LineCount holds the latest one;
						// pre-2010 pages leave it at 0.
						if (block is ScannedBlock2010 sb2)
						{
							LineCount = sb2.Extra.LineCounts;
						}

						BlockCount++;
					}
				}

				private IMyStream CreateStream()
				{
					// Each color stream gets its own randomly named file in the cache directory.
					return new MyFileStream(cacheDir.CreateNewFile((Path.GetRandomFileName())));
				}

				/// <summary>
				/// Flattens the page into one array. A single stream is copied as is. Otherwise
				/// there must be R, G and B streams of equal length, concatenated in R, G, B order;
				/// anything else throws. The copied streams are disposed, which deletes their
				/// files, and the dictionary is cleared.
				/// </summary>
				public byte[] CreateBuffer()
				{
					byte[] buffer = null;
					using (MemoryStream ms = new MemoryStream())
					{
						if (streamDict.Count == 1)
						{
							var kvp = streamDict.First();
							using (IMyStream stream = kvp.Value)
							{
								// Writes left the stream at its end, so it must be rewound before
								// copying.
								stream.Seek(0, SeekOrigin.Begin);
								stream.CopyTo(ms);
							}
						}
						else if (streamDict.TryGetValue(ColorType.R, out IMyStream stream1)
							&& streamDict.TryGetValue(ColorType.G, out IMyStream stream2)
							&& streamDict.TryGetValue(ColorType.B, out IMyStream stream3)
							&& stream1.Length == stream2.Length && stream2.Length == stream3.Length)
						{
							using (stream1)
							{
								using (stream2)
								{
									using (stream3)
									{
										stream1.Seek(0, SeekOrigin.Begin);
										stream1.CopyTo(ms);

										stream2.Seek(0, SeekOrigin.Begin);
										stream2.CopyTo(ms);

										stream3.Seek(0, SeekOrigin.Begin);
										stream3.CopyTo(ms);
									}
								}
							}
						}
						else
						{
							throw new BrScanErrorException("Error occurred in scanning.", BrScanState.ErrorScanUnknown);
						}
						
						ms.Seek(0, SeekOrigin.Begin);

						buffer = ms.ToArray();

						streamDict.Clear();
					}

					GC.Collect();

					return buffer;
				}

				private bool disposedValue = false; // To detect redundant calls

				/// <summary>
				/// Disposes only the streams still in the dictionary. After CreateBuffer that is
				/// none.
				/// </summary>
				protected virtual void Dispose(bool disposing)
				{
					if (!disposedValue)
					{
						if (disposing)
						{
							foreach (IMyStream stream in streamDict.Values)
							{
								stream.Dispose();
							}
						}

						disposedValue = true;
					}
				}

				public void Dispose()
				{
					Dispose(true);
				}
			}

			/// <summary>
			/// Maps page numbers to Page objects and creates a page on its first block. GetPage
			/// returns null for an unknown number, and Dispose disposes every page still held.
			/// </summary>
			private class PageStore : IDisposable
			{
				private readonly BrScanMode scanMode;
				private readonly IBrDirectoryInfo cacheDir;

				public PageStore(BrScanMode scanMode, IBrDirectoryInfo cacheDir)
				{
					this.scanMode = scanMode;
					this.cacheDir = cacheDir;
				}

				private readonly Dictionary<int, Page> pageDict = new Dictionary<int, Page>();

				public void Add(int pageNum, ScannedBlock block)
				{
					lock (this)
					{
						if (!pageDict.TryGetValue(pageNum, out Page page))
						{
							page = new Page(scanMode, cacheDir);
							pageDict[pageNum] = page;
						}
						page.Add(block);
					}
				}

				public bool HasPage(int pageNum)
				{
					return pageDict.Keys.Contains(pageNum);
				}

				public Page GetPage(int pageNum)
				{
					if (!pageDict.ContainsKey(pageNum))
						return null;
					return pageDict[pageNum];
				}

				#region IDisposable Support

				private bool disposedValue = false;

				protected virtual void Dispose(bool disposing)
				{
					if (!disposedValue)
					{
						if (disposing)
						{
							foreach (Page page in pageDict.Values)
							{
								page.Dispose();
							}
						}

						disposedValue = true;
					}
				}

				public void Dispose()
				{
					Dispose(true);
				}

				#endregion
			}

			#endregion

			#region Image container

			private ScanImageContainer mImageContainer;

			/// <summary>
			/// Routes parsed blocks to pages and turns page-end markers into BrScanImage results.
			/// 2010 blocks carry their own page number. Pre-2010 blocks are filed under the
			/// parent's PageIndexForBefore2010. processReceivedResponseImplementation reads
			/// DataEnded and PageContinued after each batch.
			/// </summary>
			private class ScanImageContainer : IDisposable
			{
				private readonly PageStore store;
				private const int PROGRESS_RANGE = 99;
				private readonly BrValueCoordinator mProgressCalculator;
				private readonly ProgressContainer mProgressContainer;
				private readonly IBrDirectoryInfo cacheDir;

				internal bool DataEnded;
				internal bool PageContinued;

				private bool ContainerReverseOrder;
				/// <summary>
				/// Corner info per page from edge blocks, attached to that page's image when the
				/// page ends.
				/// </summary>
				internal Dictionary<int, BrScanImage.ImageCornerInfo> EdgeCoordinates = new Dictionary<int, BrScanImage.ImageCornerInfo>();
				/// <summary>
				/// Running payload byte count for the current pre-2010 page.
				/// </summary>
				private int mCurrentValue;
				private XCommand mParent;
				/// <summary>
				/// Number of 2010 pages delivered, passed to OnScanAllPagesEnd.
				/// </summary>
				private int totalPages;

				internal ScanImageContainer(XCommand parent, IBrDirectoryInfo cacheDir)
				{
					mParent = parent;
					DataEnded = false;
					PageContinued = false;
					totalPages = 0;
					mProgressCalculator = CreateProgressCalculator();
					mProgressContainer = new ProgressContainer();
					store = new PageStore(mParent.mContext.Mode, cacheDir);
					this.cacheDir = cacheDir;
				}

				/// <summary>
				/// Sets the expected total used to scale progress. Non-JPEG uses width × height /
				/// 8, JPEG on 2010 or later uses the area height to match line counts, and older
				/// JPEG uses width × height. For example, area 0,0 to 800,1000 without JPEG gives
				/// 800000 / 8 = 100000.
				/// </summary>
				private BrValueCoordinator CreateProgressCalculator()
				{
					int x = mParent.mContext.Area.XEnd - mParent.mContext.Area.XStart;
					int y = mParent.mContext.Area.YEnd - mParent.mContext.Area.YStart;
					int totalData;
					if (mParent.mContext.Compression != BrScanDataCompression.JPEG)
					{
						totalData = (x * y / 8);
					}
					else
					{
						if (mParent.mProtocolOver2010)
						{
							totalData = getHeight();
						}
						else
						{
							totalData = x * y;
						}
					}
					return new BrValueCoordinator(totalData, PROGRESS_RANGE);
				}

				internal void Add(ScannedBlock2010 blockData)
				{
					if (blockData.Header.Type == HeaderType.BlockDataHeader)
					{
						int pageNumber = blockData.Extra.PageNumber;

						// If the block data is the first block data of the page.
						if (!store.HasPage(pageNumber))
						{
							// Call the OnUpdateProcessProgress() at start scan.
							mParent.mCallback.OnUpdateProcessProgress(PROGRESS_PAGE_START, pageNumber);
						}

						store.Add(pageNumber, blockData);
						// This only nulls BlockData, so Length and Extra stay readable for the
						// progress update below.
						blockData.Dispose();

						// Call OnUpdateProcessProgress() method.
						if (mParent.mContext.Compression == BrScanDataCompression.JPEG)
						{
							// JPEG progress uses the absolute line count, which matches the height
							// total. Other compression adds each block's length as read from the
							// stream.
							mProgressContainer.updateProgress(pageNumber, blockData.Extra.LineCounts, false);
						}
						else
						{
							mProgressContainer.updateProgress(pageNumber, blockData.Length, true);
						}

						mParent.mCallback.OnUpdateProcessProgress(
							mProgressCalculator.coordinateValueInRange(
								mProgressContainer.getCurrentProgress(pageNumber)), pageNumber);
					}
					else if (blockData.Header.Type == HeaderType.ThisPageEnd)
					{
						int pageNumber = blockData.Extra.PageNumber;

						Page page = store.GetPage(pageNumber);
						byte[] buffer = page.CreateBuffer();
						// Edge info is optional. Without an edge block, the image has no corner
						// info.
						BrScanImage.ImageCornerInfo imageCornerInfo = EdgeCoordinates.ContainsKey(pageNumber) ? EdgeCoordinates[pageNumber] : null;
						BrScanImage scanData = new BrScanImage
						{
							LineCount = page.LineCount,
							PageIndex = pageNumber,
							ReverseOrder = blockData.Extra.ReverseOrder,
							Width = getWidth(),
							Height = getHeight(),
							Stride = page.Stride,
							Format = page.Format,
							Data = buffer,
							documentSize = mParent.mContext.documentSize,
							RealScanWidth = mParent.mContext.realScanSize.Width,
							RealScanHeight = mParent.mContext.realScanSize.Height,
							CornerInfo = imageCornerInfo
						};

						// The page stays in the store, and its disposed flag makes the store's
						// later Dispose skip it.
						page.Dispose();

						// Call OnUpdateProcessProgress() method.
						mParent.mCallback.OnUpdateProcessProgress(PROGRESS_PAGE_END, pageNumber);

						// Call OnScanImageRead() method
						mParent.mCallback.OnScanImageRead(scanData);

						// Remove the page info from progress container.
						mProgressContainer.popProgress(pageNumber);

						totalPages++;
					}
					else if (blockData.Header.Type == HeaderType.AllPagesEnd)
					{
						// Call the OnScanAllPagesEnd() method
						mParent.mCallback.OnScanAllPagesEnd(totalPages);

						// For 2010 data only this branch ends the round. PageContinued stays
						// false, so continueCommand stops after it.
						DataEnded = true;
					}
					else if(blockData.Header.Type == HeaderType.EdgeInformation)
					{
						try
						{
							// The edge payload is eight 4-byte integers for the left-top,
							// right-top, left-bottom and right-bottom corners, X before Y. A short
							// payload or a second edge block for the same page surfaces as
							// BrScanErrorException.
							using (var responseStream = new MemoryStream(blockData.BlockData))
							{
								BrScanImage.ImageCornerInfo imageCornerInfo = new BrScanImage.ImageCornerInfo();
								imageCornerInfo.LeftTopX = readInteger(responseStream, 4);
								imageCornerInfo.LeftTopY = readInteger(responseStream, 4);
								imageCornerInfo.RightTopX = readInteger(responseStream, 4);
								imageCornerInfo.RightTopY = readInteger(responseStream, 4);
								imageCornerInfo.LeftBottomX = readInteger(responseStream, 4);
								imageCornerInfo.LeftBottomY = readInteger(responseStream, 4);
								imageCornerInfo.RightBottomX = readInteger(responseStream, 4);
								imageCornerInfo.RightBottomY = readInteger(responseStream, 4);
								EdgeCoordinates.Add(blockData.Extra.PageNumber, imageCornerInfo);
							}
						}
						catch(Exception e)
						{
							throw new BrScanErrorException(e.Message, BrScanState.ErrorScanUnknown);
						}
					}
				}

				internal void Add(ScannedBlockBefore2010 blockData)
				{
					// A page end in the previous round left DataEnded set, so this is the first
					// block of a new round. The order flag and byte count reset, and the page
					// start is announced. On the very first block DataEnded is false, so this does
					// not run.
					if (DataEnded)
					{
						DataEnded = false;

						// Call the OnUpdateProcessProgress().
						mParent.mCallback.OnUpdateProcessProgress(PROGRESS_PAGE_START, mParent.PageIndexForBefore2010);

						ContainerReverseOrder = false;
						mCurrentValue = 0;
					}

					int pageIndex = mParent.PageIndexForBefore2010;

					if (blockData.Header.Type == HeaderType.BlockDataHeader)
					{
						store.Add(pageIndex, blockData);
						// Full-white blocks have null data and add nothing to the count.
						mCurrentValue += blockData.BlockData == null ? 0 : blockData.BlockData.Length;

						// Call OnUpdateProcessProgress() method.
						mProgressContainer.updateProgress(mParent.PageIndexForBefore2010, mCurrentValue, false);
						mParent.mCallback.OnUpdateProcessProgress(
							mProgressCalculator.coordinateValueInRange(
								mProgressContainer.getCurrentProgress(mParent.PageIndexForBefore2010)),
							mParent.PageIndexForBefore2010);
					}
					else if (blockData.Header.Type == HeaderType.ThisPageEnd
						|| blockData.Header.Type == HeaderType.AllPagesEnd)
					{
						// Both a page end and an all-pages end close the current page. The image
						// is always delivered before the all-pages callback, which gets the page
						// index as its count.
						Page page = store.GetPage(pageIndex);
						byte[] buffer = page.CreateBuffer();
						BrScanImage scanData = new BrScanImage
						{
							LineCount = -1,
							PageIndex = mParent.PageIndexForBefore2010,
							ReverseOrder = ContainerReverseOrder,
							Width = getWidth(),
							Height = getHeight(),
							Stride = page.Stride,
							Format = page.Format,
							Data = buffer,
							documentSize = mParent.mContext.documentSize,
							RealScanWidth = mParent.mContext.realScanSize.Width,
							RealScanHeight = mParent.mContext.realScanSize.Height,
							CornerInfo = null
						};

						page.Dispose();

						// Call OnUpdateProcessProgress() method.
						mParent.mCallback.OnUpdateProcessProgress(PROGRESS_PAGE_END, mParent.PageIndexForBefore2010);

						// Call OnScanImageRead() method.
						mParent.mCallback.OnScanImageRead(scanData);

						// Call OnScanAllPagesEnd() method
						if (blockData.Header.Type == HeaderType.AllPagesEnd)
						{
							mParent.mCallback.OnScanAllPagesEnd(scanData.PageIndex);
						}

						DataEnded = true;
						// A page end sets PageContinued, which makes continueCommand request the
						// next page. The start of that next page is announced now.
						PageContinued = (blockData.Header.Type == HeaderType.ThisPageEnd);
						if (PageContinued)
						{
							// Scanning should be continued.
							mProgressContainer.popProgress(mParent.PageIndexForBefore2010);

							// Call OnUpdateProcessProgress() method.
							mParent.mCallback.OnUpdateProcessProgress(PROGRESS_PAGE_START, mParent.PageIndexForBefore2010 + 1);
						}
					}
					else if (blockData.Header.Type == HeaderType.ReverseOrderBlockPage)
					{
						// Marks the rest of the current page as reverse order. Normal-order
						// markers change nothing.
						ContainerReverseOrder = true;
					}
				}

				private int getWidth()
				{
					// Width and height come from the requested area, not from the received data.
					return mParent.mContext.Area.XEnd - mParent.mContext.Area.XStart;
				}

				private int getHeight()
				{
					return mParent.mContext.Area.YEnd - mParent.mContext.Area.YStart;
				}

				#region IDisposable Support

				private bool disposedValue = false;

				/// <summary>
				/// Errors from the store's cleanup are ignored, and repeated calls do nothing.
				/// </summary>
				protected virtual void Dispose(bool disposing)
				{
					if (!disposedValue)
					{
						if (disposing)
						{
							try
							{
								store.Dispose();
							}
							catch { }
						}

						disposedValue = true;
					}
				}

				public void Dispose()
				{
					Dispose(true);
				}

				#endregion
			}

			#endregion

			#region Tester

			// not used
			private class BrScannedBlockStoredList<T> : IEnumerable where T : ScannedBlock
			{
				public int Store(T obj)
				{
					// Each block is written with DataContractSerializer to its own temp file, and
					// the path is recorded. The return value is 0 in every case.
					storedFileList.Add(Serialize(obj, "ScannedBlock"));
					return 0;
				}

				public IEnumerator GetEnumerator()
				{
					// Each item is read back from its file when requested, so callers get newly
					// deserialized objects rather than the stored instances.
					foreach (var filepath in storedFileList)
					{
						yield return Deserialize(filepath);
					}
				}

				public int Count => storedFileList.Count;

				public T this[int key]
				{
					get { return Deserialize(storedFileList[key]); }
				}

				public void Clear()
				{
					// Delete failures are ignored, and the paths are forgotten either way.
					foreach (var file in storedFileList)
					{
						try { File.Delete(file); }
						catch { }
					}
					storedFileList.Clear();
				}

				private static T Deserialize(string filepath)
				{
					using (var fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
					{
						DataContractSerializer fo = new DataContractSerializer(typeof(T));
						return fo.ReadObject(fs) as T;
					}
				}

				private static string Serialize(T obj, string namebody = "ScannedBlock")
				{
					var filepath = Path.Combine(Path.GetTempPath(), namebody + "_" + Path.GetRandomFileName());
					// CreateNew never overwrites an existing file; a name collision throws.
					using (var fs = new FileStream(filepath, FileMode.CreateNew, FileAccess.ReadWrite))
					{
						DataContractSerializer fo = new DataContractSerializer(typeof(T));
						fo.WriteObject(fs, obj);
					}
					return filepath;
				}

				private List<string> storedFileList = new List<string>();
			}

			#endregion

			// States for response analyze.
			private enum HeaderType
			{
				BlockDataHeader, // Block Data Header.
				AllPagesEnd, // Terminator of all pages.
				ThisPageEnd, // Terminator of a page.
				NormalOrderBlockPage, // The scanned image is normally scanned order.
				ReverseOrderBlockPage, // The scanned image is upside down order.
				StatusCode, // Status code.
				EdgeInformation // Information of cut-out parts.
			}

			private enum ColorType
			{
				/// <summary>
				/// The order matters because BlockHeader casts the 3-bit color field directly and
				/// JPEG adds 8. That mapping only holds while TrueGray8bits and Color24bits stay at
				/// 8 and 9.
				/// </summary>
				Monochrome, /*<! MONO2 */
				R, /*<! only red grayscale */
				G, /*<! only green grayscale */
				B, /*<! only blue grayscale */
				RGB, /*<! RGB, pixel sequence */
				BGR, /*<! BGR, pixel sequence */
				ColorIndices16, /*<! 16 color, pixel sequence */
				ColorIndices256, /*<! 256 color, pixel sequence */
				TrueGray8bits, /*<! grayscale, pixel sequence */
				Color24bits, /*<! 24 bit color, pixel sequence */
			}
		}
	}
}
