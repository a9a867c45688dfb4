/*
 * Defines the shared parameter types for scan commands. These are enums whose names or numbers are
 * written to or read from the device, small data-contract records for sizes, areas and scanner
 * information, and the property bag filled from the K reply. Two static helpers derive values from
 * these types: one picks a bitmap layout for a scan mode and one sums distinct error-detect
 * options. Classes marked DataContract expose their DataMember fields to data-contract
 * serialization, but BrScanKeyInformation has no such attribute.
 */
using System;
using System.Collections.Generic;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
	using System.Runtime.Serialization;

	[DataContract]
	public class BrScanCommandParameters
	{
		/// <summary>
		/// Commands compare members with CompareTo, so the numeric order matters;
		/// ScanProtocol_NewGen is 16, above every other member.
		/// </summary>
		public enum BrScanProtocolGeneration
		{
			ScanProtocol_Pre1999 = 0,
			ScanProtocol_2000 = 1,
			ScanProtocol_2001 = 2,
			ScanProtocol_2003 = 3,
			ScanProtocol_2005 = 4,
			ScanProtocol_2008 = 5,
			ScanProtocol_2009 = 6,
			ScanProtocol_2010 = 7,
			ScanProtocol_2011 = 8,
			ScanProtocol_2012 = 9,
			ScanProtocol_2013 = 10,
			ScanProtocol_2014 = 11,
			ScanProtocol_2014_2 = 12,
			ScanProtocol_2015 = 13,
			ScanProtocol_NewGen = 16
		}

		public enum BrScanCarrierSheet : int
		{
			NoSupport = 0,
			ADS = 1
		}

		public enum BrScanImageDataFormat : int
		{
			Jpeg = 0,
			Bitmap_BlackAndWhite = 1,
			Bitmap_Gray8 = 2,
			Bitmap_RGB24 = 4,
			Bitmap_BGR24 = 5,
			Bitmap_R_G_B_24 = 6,
			Bitmap_BlackAndWhiteReversal = 7
		}

		public enum BrScanDataCompression : int
		{
			NONE = 0,
			MH = 1,
			RLENGTH = 2,
			JPEG = 3
		}

		public enum BrScanJpegQuality : int
		{
			MAX = 0,
			MID = 1,
			MIN = 2
		}

		public enum BrScanMode : int
		{
			AUTO = -1,
			TEXT = 0,
			ERRDIF = 1,
			GRAY256 = 2,
			C256 = 3,
			CGRAY = 4
		}

		/// <summary>
		/// TEXT and ERRDIF both give black-and-white and GRAY256 gives 8-bit gray. CGRAY gives
		/// 24-bit color whose byte order follows bBGR. C256 throws, and AUTO or any unmatched value
		/// returns the Jpeg default.
		/// </summary>
		public static BrScanImageDataFormat ConvertScanModeToScanImageDataFormat (BrScanMode mode, bool bBGR)
		{
			BrScanImageDataFormat retValue = BrScanImageDataFormat.Jpeg;
			switch (mode) {
				case BrScanMode.TEXT:
					retValue = BrScanImageDataFormat.Bitmap_BlackAndWhite;
					break;
				case BrScanMode.ERRDIF:
					retValue = BrScanImageDataFormat.Bitmap_BlackAndWhite;
					break;
				case BrScanMode.GRAY256:
					retValue = BrScanImageDataFormat.Bitmap_Gray8;
					break;
				case BrScanMode.C256:
					throw new NotSupportedException ("This library does not support C256");
				case BrScanMode.CGRAY:
					if (bBGR) {
						retValue = BrScanImageDataFormat.Bitmap_BGR24;
					} else {
						retValue = BrScanImageDataFormat.Bitmap_RGB24;
					}
					break;
			}
			return retValue;
		}

		public enum BrScanLongLengthEdge : int
		{
			NoSupport = 0,
			Support863mm = 1
		}

		public enum BrScanDPIType : int
		{
			/// <summary>
			/// DPI can up to 200dpi
			/// </summary>
			DPI_200	= 1,

			/// <summary>
			/// DPI can up to 300dpi
			/// </summary>
			DPI_200_300	= 2,

			/// <summary>
			/// DPI can up to 600dpi.
			/// </summary>
			DPI_100_200_300	= 3,

			/// <summary>
			/// Use device's default resolution
			/// </summary>
			DPI_DEVICE_NOTICE = 4
		}


		public enum BrScanEdgeCoordinate : int
		{
			NormalEdge = 0,
			ADSEdge = 1
		}
	
		
		public enum BrScanErrorDetect : int
		{
			/// <summary>
			/// Not Support
			/// </summary>
			NoDetect = 0,
			
			/// <summary>
			/// Contains multicast Detect
			/// </summary>
			MultiPaperFeedDetect = 1,
			/// <summary>
			/// Shorter than B4 Detect
			/// </summary>
			LessThanB4InADF = 2, 			
		}
		
		/// <summary>
		/// Duplicates are dropped before summing, so each option counts once:
		/// [MultiPaperFeedDetect, MultiPaperFeedDetect, LessThanB4InADF] gives 1 + 2 = 3. With
		/// nonzero members 1 and 2, each distinct combination has its own sum, and null or an empty
		/// list gives 0.
		/// </summary>
		public static int CalculateSum(List<BrScanErrorDetect> errors)
		{
			int sum = 0;
			if (errors != null)
			{
				List<BrScanErrorDetect> cleanedErrors = new List<BrScanErrorDetect>();
				foreach(BrScanErrorDetect type in errors)
				{
					if (!cleanedErrors.Contains(type))
					{
						cleanedErrors.Add(type);
					}
				}
				foreach(BrScanErrorDetect type in cleanedErrors)
				{
					sum += (int)type;
				}
			}
			return sum;
		}
		
		[DataContract]
		public class BrScanArea
		{
			[DataMember]
			public int XStart;
			[DataMember]
			public int YStart;
			[DataMember]
			public int XEnd;
			[DataMember]
			public int YEnd;
		}
		
		[DataContract]
		public class BrScannerInformation
		{
			[DataMember]
			public BrScanResolution mResolution;
			[DataMember]
			public BrScanPaperSource mSource;
			[DataMember]
			public int mMaxWidthMM;
			[DataMember]
			public int mMaxWidthPixel;
			[DataMember]
			public int mMaxHeightMM;
			[DataMember]
			public int mMaxHeightPixel;
		}
				
		public enum BrScanPaperSource : int
		{
			AUTO = 0,
			ADF = 1,
			FB = 2,
			CARDSLOT = 3,
		}
		
		public enum BrScanSpecialMode : int
		{
			NORMAL_SCAN = 0,
			EDGE_SCAN = 1,
			ORIGINAL_SCAN = 2,
			CORNER_SCAN = 3,
			SKEW_ADJUST = 4,
			OVER_SCAN = 5,
			LABEL_SCAN_CIRCLE = 6,
			LABEL_SCAN_SQUARE = 7,
			COPYQUALITY_SCAN = 8,				// Add for 0.47
			LABEL_COPYQUALITY_SCAN = 9, 		// Add for 0.47
		}
		
		[DataContract]
		public class BrScanSize
		{
			[DataMember]
			public int Width;
			[DataMember]
			public int Height;

			
		}
		
		[DataContract]
		public class BrScanResolution
		{
			[DataMember]
			public int Width;
			[DataMember]
			public int Height;

			public BrScanResolution(int w, int h)
			{
				this.Width = w;
				this.Height = h;
			}
		}

		public enum BrScannerModelSize
		{
			A4 = 1, // device can support A4
			B4 = 2, // device can support B4
			A3 = 3  // device can support A3
		}
		
		[DataContract]
		public class BrScanDocumentSideMargin
		{
			[DataMember]
			public double Width;
			[DataMember]
			public double Height;

			public BrScanDocumentSideMargin()
			{
				Width = 3;
				Height = 3;
			}
		}

		[DataContract]
		public class BrScanPoint
		{
			[DataMember]
			public int x;
			[DataMember]
			public int y;

			public BrScanPoint(int ix, int iy)
			{
				this.x = ix;
				this.y = iy;
			}
		}

		/// <summary>
		/// K command's response.
		/// </summary>
		public class BrScanKeyInformation
		{
			/// <summary>
			/// Filled from the K reply's F key by name or number; UNDEFINED is the fallback when F
			/// is missing or unrecognized.
			/// </summary>
			public enum BrScanKeyButtonType : int
			{
				IMAGE = 0,	// File
				EMAIL = 1,	// E-mail
				OCR = 2,	// OCR
				FILE = 3,	// Application
				UNDEFINED = 4, // Undefined
			}
			
			/// <summary>
			/// Filled through a string switch in the K command rather than by name, so these member
			/// names are not what the device sends.
			/// </summary>
			public enum BrScanKeyFileType : int
			{
				BMP = 0,
				JPEG = 1,
				TIFF = 2,
				MULTI_TIFF = 3,
				PNG = 4,
				PDF_IMAGE = 5,
				XPS = 6,
				TXT = 7,
				HTML = 8,
				RTF = 9,
			}
			
			/// <summary>
			/// Read from X by name or number, with Default used when X is missing or unrecognized.
			/// </summary>
			public enum BrScanKeyPaperOrientation : int
			{
				Default = 0,
				Degree90FromDefault = 1
			}
			/// <summary>
			/// True when the K reply carried at least one of the twelve keys in the device-setting
			/// list.
			/// </summary>
			public bool UseDeviceParameter
			{
				get; set;
			}
			public BrScanKeyButtonType Button
			{
				get; set;
			}
			public BrDuplex Duplex
			{
				get;set;
			}
			public bool ResolutionAuto
			{
				get;set;
			}
			/// <summary>
			/// The K parser leaves this null when ResolutionAuto is true, so check that flag first.
			/// </summary>
			public BrScanResolution Resolution
			{
				get;set;
			}
			
			public BrScanMode Mode
			{
				get;set;
			}
			
			public bool AutoDocumentSize
			{
				get;set;
			}
			
			/// <summary>
			/// The K parser sets this only when AutoDocumentSize is false.
			/// </summary>
			public BrMediaSize DocumentSize
			{
				get;set;
			}
			
			public int Brightness
			{
				get;set;
			}
			
			public int Contrast
			{
				get;set;
			}
			
			public bool AutoCrop
			{
				get;set;
			}
			
			public BrScanKeyFileType FileType
			{
				get;set;
			}

			/// <summary>
			/// Set from J, or 80 when J is absent or not an integer.
			/// </summary>
			public int JpegFileSize 
			{
				get;set;
			}
			
			public bool TiffCompress
			{
				get;set;
			}
			
			public bool BlankPageRemoval
			{
				get;set;
			}

			public bool BackNoiseRemoval
			{
				get;set;
			}
			
			public bool PageOrientationAdjust
			{
				get;set;
			}

			public bool SkewAdjust
			{
				get;set;
			}
			
			public bool GroundColorCorrection
			{
				get;set;
			}
			
			/// <summary>
			/// Read from L as a plain integer, defaulting to 0, regardless of the
			/// GroundColorCorrection flag.
			/// </summary>
			public int GroundColorCorrectionLevel
			{
				get;set;
			}
			
			public BrScanKeyPaperOrientation DocumentOrientation
			{
				get;set;
			}
		}
	}
}
