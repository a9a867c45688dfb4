/*
 * Carries the settings of one scan request and turns them into a pixel scan area for the device.
 * The constructor fills in an A4, 300 dpi, CGRAY/JPEG request. UpdateWithScanKeyInformation
 * overwrites mode, compression, paper and resolution settings from scan-key data, and validate
 * clamps the image adjustments. setDocumentSize makes Area the full paper at the current
 * resolution; finalizeScanArea then trims margins, rounds the width to a multiple of 16 and places
 * the result inside the scanner's maximum extent by the configured alignments. CalculateScanArea
 * and CalculateFinalScanInfo are static helpers that return new areas instead of changing the
 * context.
 */
using System;
using System.Collections.Generic;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
	public class BrScanCommandContext : BrScanCommandParameters
	{
		/// <summary>
		/// Divides millimetre sizes (document size, side margins) into inches before they are
		/// multiplied by dots per inch to give pixels.
		/// </summary>
		const double MM_PER_INCH = 25.4;
		
		const int DEFAULT_DPI_WIDTH = 300;
		const int DEFAULT_DPI_HEIGHT = 300;
		const double DEFAULT_DOCUMENTSIZE_WIDTH = 210.0;	// A4 portrait.
		const double DEFAULT_DOCUMENTSIZE_HEIGHT = 297.0;	// A4 portrait.

		public BrScanProtocolGeneration scanProtocol;
		public BrCountrySpec Region;
		public BrVerticalAlignment vFBAlignment;
		public BrHorizontalAlignment hFBAlignment;
		public BrVerticalAlignment vADFAlignment;
		public BrHorizontalAlignment hADFAlignment;
		public BrScannerModelSize modelSize;
		public BrScannerModelType modelType;
		public BrScanDocumentSideMargin sideMargin;
		public bool AutoDocumentSizeScan;
		public BrMediaSize documentSize;
		public BrScanSize realScanSize;
		public BrScanArea Area;
		public BrScanMode Mode;
		public BrDuplex duplex;
		public BrScanPaperSource paperSource;
		public BrScanResolution resolution;
		public BrScanDataCompression Compression;
		public BrScanJpegQuality Jpeg;
		public BrScanSpecialMode Special;
		public int brightness;
		public int contrast;
		public int groundColorCorrectionLevel;
		public List<BrScanErrorDetect> detectErrors;

		public BrScanCommandContext() : base()
		{
			scanProtocol = BrScanProtocolGeneration.ScanProtocol_2014_2;	// ScanProtocol_2014 equips all functions to support with.
			Region = BrCountrySpec.Japan;
			vFBAlignment = BrVerticalAlignment.Top;
			hFBAlignment = BrHorizontalAlignment.Center;
			vADFAlignment = BrVerticalAlignment.Top;
			hADFAlignment = BrHorizontalAlignment.Center;
			modelSize = BrScannerModelSize.A4;
			modelType = BrScannerModelType.MFCScanner;
			sideMargin = new BrScanDocumentSideMargin();
			AutoDocumentSizeScan = false;
			documentSize = BrMediaSize.ISO_A4;
			Area = new BrScanArea();
			Mode = BrScanMode.CGRAY;
			duplex = BrDuplex.Simplex;
			paperSource = BrScanPaperSource.AUTO;
			resolution = new BrScanResolution(DEFAULT_DPI_WIDTH, DEFAULT_DPI_HEIGHT);
			Compression = BrScanDataCompression.JPEG;
			Jpeg = BrScanJpegQuality.MID;
			Special = BrScanSpecialMode.NORMAL_SCAN;
			// The pixel size is the A4 size minus both margins, converted at 300 dpi. With a zero
			// margin, width = 210/25.4*300 = 2480.3, truncated to 2480, and height = 297/25.4*300
			// = 3507.9, truncated to 3507.
			realScanSize = new BrScanSize()
			{
				Width = (int)((DEFAULT_DOCUMENTSIZE_WIDTH-(double)(2.0*sideMargin.Width))/MM_PER_INCH*DEFAULT_DPI_WIDTH), 
				Height = (int)((DEFAULT_DOCUMENTSIZE_HEIGHT-(double)(2.0*sideMargin.Height))/MM_PER_INCH*DEFAULT_DPI_HEIGHT)
			};
			brightness = 50;
			contrast = 50;
			// -1 means ground color correction is off, the same value UpdateWithScanKeyInformation
			// stores when the key disables it.
			groundColorCorrectionLevel = -1;
			detectErrors = null;
		}

		#region SCAN_COMMAND_CONTEXT_UTILITIES
		/// <summary>
		/// Contrast and brightness are clamped into 0..100. The ground color level only gets an
		/// upper bound, so -1 (off) passes through unchanged.
		/// </summary>
		public void validate()
		{
			if (contrast < 0) {
				contrast = 0;
			}
			else if (contrast > 100) {
				contrast = 100;
			}
			if (brightness < 0) {
				brightness = 0;
			}
			else if (brightness > 100) {
				brightness = 100;
			}
			if (groundColorCorrectionLevel > 255) {
				groundColorCorrectionLevel = 255;
			}
		}
		public void setDocumentSize(BrMediaSize ds)
		{
			// The extent is the paper size multiplied by the current resolution, so resolution
			// must be final before this call. A later resolution change leaves Area describing the
			// old density.
			BrDeviceMasterData.BrPaper paper = BrDeviceMasterData.BrPaper.PaperSizes[ds];

			documentSize = ds;
			Area.XStart = 0;
			Area.XEnd = (int)(paper.Width*resolution.Width);
			Area.YStart = 0;
			Area.YEnd = (int)(paper.Height*resolution.Height);
		}
		public void finalizeScanArea(BrScannerInformation scannerInformation)
		{
			// Each margin is converted to pixels with mResolution.Height and rounded up to an even
			// count. For example, 3 mm at 300 dpi gives 35.4, truncated to 35, then (35+1)/2*2 =
			// 36; an even count such as 48 stays 48. DocumentScanner models use no margins.
			int s_left_margin = (modelType == BrScannerModelType.DocumentScanner
				? 0 : ((((int)((sideMargin.Width)/MM_PER_INCH*scannerInformation.mResolution.Height)+1)/2)*2));
			int s_right_margin = (modelType == BrScannerModelType.DocumentScanner
				? 0 : ((((int)((sideMargin.Width)/MM_PER_INCH*scannerInformation.mResolution.Height)+1)/2)*2));
			int s_vertical_offset = (modelType == BrScannerModelType.DocumentScanner
				? 0 : ((((int)((sideMargin.Height)/MM_PER_INCH*scannerInformation.mResolution.Height)+1)/2)*2));
			// This reads the Area that setDocumentSize produced, so that call must come first.
			// Both side margins come off the width, and the vertical offset comes off the top and
			// bottom of the height.
			int width = Area.XEnd - Area.XStart - (s_left_margin+ s_right_margin);
			int height = Area.YEnd - Area.YStart - (s_vertical_offset+s_vertical_offset);

			BrHorizontalAlignment h;
			BrVerticalAlignment v;

			// A business card on the flatbed has its width and height exchanged before the width
			// is rounded or clamped.
			if (paperSource == BrScanPaperSource.FB && documentSize == BrMediaSize.BusinessCard) {
				int t = width;
				width = height;
				height = t;
			}
			// The width is rounded up to a multiple of 16; for example, 2470 gives 2485/16 = 155,
			// and 155*16 = 2480. If that exceeds the scanner maximum, the maximum is rounded down
			// instead; for example, 2550 gives 159*16 = 2544.
			width = (((width+15)/16)*16);
			if (scannerInformation.mMaxWidthPixel < width) {
				width = scannerInformation.mMaxWidthPixel;
				width = (width/16)*16;
			}
			if (scannerInformation.mSource == BrScanPaperSource.ADF) {
				h = hADFAlignment;
				switch (h) {
				case BrHorizontalAlignment.Left: {
					Area.XStart = 0;
					Area.XEnd = Area.XStart + width;
					break;
				}
				case BrHorizontalAlignment.Center:
				default: {
					// Centering splits the spare width evenly, with integer division; for example,
					// a maximum of 2550 and a width of 2480 give XStart 35 and XEnd 2515.
					Area.XStart = (scannerInformation.mMaxWidthPixel-width)/2;
					Area.XEnd = Area.XStart + width;
					break;
				}
				case BrHorizontalAlignment.Right: {
					Area.XStart = scannerInformation.mMaxWidthPixel - width;
					Area.XEnd = scannerInformation.mMaxWidthPixel;
					break;
				}
				}
				v = vADFAlignment;
				// In the ADF branch, height is neither clamped to mMaxHeightPixel nor aligned;
				// rows always run from 0 to the trimmed height.
				Area.YStart = 0;	// Mechanically vertical alignment must be top.
				Area.YEnd = height;	// Mechanically vertical alignment must be populated up to here.
			}
			else {
				h = hFBAlignment;
				switch (h) {
				case BrHorizontalAlignment.Left: {
					Area.XStart = 0;
					Area.XEnd = Area.XStart + width;
					break;
				}
				case BrHorizontalAlignment.Center:
				default: {
					Area.XStart = (scannerInformation.mMaxWidthPixel-width)/2;
					Area.XEnd = Area.XStart + width;
					break;
				}
				case BrHorizontalAlignment.Right: {
					Area.XStart = scannerInformation.mMaxWidthPixel - width;
					Area.XEnd = scannerInformation.mMaxWidthPixel;
					break;
				}
				}
				// Only the flatbed branch caps the height at the scanner maximum before placing it
				// vertically.
				if (scannerInformation.mMaxHeightPixel < height) {
					height = scannerInformation.mMaxHeightPixel;
				}
				v = vFBAlignment;
				switch (v) {
				case BrVerticalAlignment.Top:
				default: {
					Area.YStart = 0;
					Area.YEnd = height;
					break;
				}
				case BrVerticalAlignment.Center: {
					// Centering vertically splits the spare height evenly; for example, a maximum
					// of 3500 and a height of 3400 give YStart 50 and YEnd 3450.
					Area.YStart = (scannerInformation.mMaxHeightPixel-height)/2;
					Area.YEnd = Area.YStart + height;
					break;
				}
				case BrVerticalAlignment.Bottom: {
					Area.YStart = scannerInformation.mMaxHeightPixel - height;
					Area.YEnd = scannerInformation.mMaxHeightPixel;
					break;
				}
				}
			}
		}
		public void UpdateWithScanKeyInformation(BrScanKeyInformation keyInfo, BrScanCommandDeviceConfiguration config)
		{
			Mode = keyInfo.Mode;
			// CGRAY is sent as medium-quality JPEG; every other mode goes uncompressed, and the
			// Jpeg value is left untouched.
			if (Mode == BrScanMode.CGRAY) {
				Compression = BrScanDataCompression.JPEG;
				Jpeg = BrScanJpegQuality.MID;
			}
			else {
				Compression = BrScanDataCompression.NONE;
			}
			brightness = keyInfo.Brightness;
			contrast = keyInfo.Contrast;
			groundColorCorrectionLevel = (keyInfo.GroundColorCorrection ? keyInfo.GroundColorCorrectionLevel : -1);
			documentSize = keyInfo.DocumentSize;
			duplex = keyInfo.Duplex;
			// Simplex lets the device pick the source (AUTO); any other duplex setting forces the
			// ADF.
			paperSource = (keyInfo.Duplex == BrDuplex.Simplex ? BrScanPaperSource.AUTO : BrScanPaperSource.ADF);
			// On document scanners, auto size, skew adjust or an undefined long edge each switch
			// to CORNER_SCAN with auto document size off. If none applies, both values keep their
			// earlier settings.
			if (modelType == BrScannerModelType.DocumentScanner) {
				if (false
					|| keyInfo.AutoDocumentSize
					|| keyInfo.SkewAdjust
					|| keyInfo.DocumentSize == BrMediaSize.UndefinedLongEdge) {
					AutoDocumentSizeScan = false;
					Special = BrScanSpecialMode.CORNER_SCAN;
				}
			}
			else {
				AutoDocumentSizeScan = keyInfo.AutoDocumentSize;
			}
			// An automatic resolution on the key keeps the context's current resolution.
			if (!keyInfo.ResolutionAuto) {
				resolution = keyInfo.Resolution;
			}
		}
		/// <summary>
		/// Static and side-effect free: it places scanSize inside the scanner's maximum extent and
		/// returns a new area. Width is clamped to the maximum but not rounded to 16 here;
		/// CalculateFinalScanInfo does that.
		/// </summary>
		public static BrScanArea CalculateScanArea(BrScanCommandContext context, BrScanSize scanSize, BrScanCommandParameters.BrScannerInformation scannerInformation)
		{
			int width = scanSize.Width;
			int height = scanSize.Height;
			int x_start, x_end, y_start, y_end;

			if (scannerInformation.mMaxWidthPixel < width) {
				width = scannerInformation.mMaxWidthPixel;
			}

			// CARDSLOT is placed with the ADF alignments. Vertically, only top placement exists,
			// and the height is not clamped.
			if (scannerInformation.mSource == BrScanCommandParameters.BrScanPaperSource.ADF
				|| scannerInformation.mSource == BrScanCommandParameters.BrScanPaperSource.CARDSLOT) {

				switch (context.hADFAlignment) {
				case BrHorizontalAlignment.Left: {
					x_start = 0;
					x_end = x_start + width;
					break;
				}
				case BrHorizontalAlignment.Center:
				default: {
					x_start = (scannerInformation.mMaxWidthPixel-width)/2;
					x_end = x_start + width;
					break;
				}
				case BrHorizontalAlignment.Right: {
					x_start = scannerInformation.mMaxWidthPixel - width;
					x_end = scannerInformation.mMaxWidthPixel;
					break;
				}
				}
				switch (context.vADFAlignment) {
				case BrVerticalAlignment.Top:
				default: {
					y_start = 0;
					y_end = height;
					break;
				}
				}

				return new BrScanArea()
				{
					XStart = x_start, 
					XEnd = x_end, 
					YStart = y_start,
					YEnd = y_end
				};
			}
			else {
				switch (context.hFBAlignment) {
				case BrHorizontalAlignment.Left: {
					x_start = 0;
					x_end = x_start + width;
					break;
				}
				case BrHorizontalAlignment.Center:
				default: {
					// The flatbed center start adds the side-margin term to the spare width before
					// halving, so the area sits half that term further right than plain centering.
					x_start = ((int)(context.sideMargin.Width*0.03937007859349251*scannerInformation.mResolution.Width)+
					                (scannerInformation.mMaxWidthPixel-width))/2;
					x_end = x_start + width;
					break;
				}
				case BrHorizontalAlignment.Right: {
					x_start = scannerInformation.mMaxWidthPixel - width;
					x_end = scannerInformation.mMaxWidthPixel;
					break;
				}
				}
				// A maximum height of 0 or less leaves the requested height unclamped.
				if (scannerInformation.mMaxHeightPixel < height && scannerInformation.mMaxHeightPixel > 0) {
					height = scannerInformation.mMaxHeightPixel;
				}
				switch (context.vFBAlignment) {
				case BrVerticalAlignment.Top:
				default: {
					y_start = 0;
					y_end = height;
					break;
				}
				case BrVerticalAlignment.Center: {
					y_start = (scannerInformation.mMaxHeightPixel-height)/2;
					y_end = y_start + height;
					break;
				}
				case BrVerticalAlignment.Bottom: {
					y_start = scannerInformation.mMaxHeightPixel - height;
					y_end = scannerInformation.mMaxHeightPixel;
					break;
				}
				}

				return new BrScanArea()
				{
					XStart = x_start, 
					XEnd = x_end, 
					YStart = y_start,
					YEnd = y_end
				};
			}
		}
		/// <summary>
		/// Calculates the final scan information.
		/// </summary>
		/// <returns>
		/// Item1 - scan size to aquire from the device as raw data.
		/// Item2 - scan area should be set as the parameter of scan command to the device.
		/// </returns>
		/// <param name="area">Scan area.</param>
		public static Tuple<BrScanSize, BrScanArea> CalculateFinalScanInfo(BrScanArea area)
		{
			BrScanSize obtainedScanSize = new BrScanSize()
			{
				Width = (area.XEnd - area.XStart),
				Height = (area.YEnd - area.YStart)};

			// Only the device-side width is widened to a multiple of 16 from the same start; for
			// example, XStart 100 and XEnd 2570 (2470 wide) give a final XEnd of 2580, while Item1
			// keeps 2470. Height is unchanged.
			int scanWidth = (((obtainedScanSize.Width + 15) / 16) * 16);
			int scanHeight = obtainedScanSize.Height;

			BrScanArea finalScanArea = new BrScanArea();
			finalScanArea.XStart = area.XStart;
			finalScanArea.XEnd = finalScanArea.XStart + scanWidth;
			finalScanArea.YStart = area.YStart;
			finalScanArea.YEnd = finalScanArea.YStart + scanHeight;

			return new Tuple<BrScanSize, BrScanArea>(obtainedScanSize, finalScanArea);
		}
		#endregion
	}
}
