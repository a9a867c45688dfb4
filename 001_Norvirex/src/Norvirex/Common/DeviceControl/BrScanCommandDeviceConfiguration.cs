using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
	/// <summary>
	/// Holds the capabilities a device reports as a data contract: alignments, supported and
	/// special scan modes, edge coordinates, side margin, ADF/flatbed size limits and optical
	/// resolutions. validate changes the given BrScanCommandContext in place so that it fits these
	/// capabilities, and returns that same object. The constructor's defaults claim no optional
	/// support: Undefined alignments, no special modes, an empty mode list and zero limits. Under
	/// these defaults, validate keeps the context's vertical alignments, centers horizontal ones,
	/// resets special mode to normal and turns ground color correction off.
	/// </summary>
	[DataContract]
	public class BrScanCommandDeviceConfiguration : BrScanCommandParameters
	{
		// For server and device internal parameters.
		[DataMember]
		public BrScanProtocolGeneration ScanProtocol;
		[DataMember]
		public BrScanDPIType DPIType;
		[DataMember]
		public BrScannerModelSize modelSize;
		[DataMember]
		public BrHorizontalAlignment ADF_H;
		[DataMember]
		public BrVerticalAlignment ADF_V;
		[DataMember]
		public BrHorizontalAlignment FB_H;
		[DataMember]
		public BrVerticalAlignment FB_V;
		[DataMember]
		public BrScanCarrierSheet Carrier;
		[DataMember]
		public BrScanEdgeCoordinate EdgeTop;
		[DataMember]
		public BrScanEdgeCoordinate EdgeBottom;
		[DataMember]
		public BrScanEdgeCoordinate EdgeLeft;
		[DataMember]
		public BrScanEdgeCoordinate EdgeRight;
		[DataMember]
		public List<BrScanMode> ScanModes;
		[DataMember]
		public List<BrScanSpecialMode> SpecialScanModes;
		[DataMember]
		public List<BrScanErrorDetect> ErrorDetects;
		[DataMember]
		public bool AutoDocumentSizeScanSupport;
		[DataMember]
		public bool GroundColorCorrectionSupport;
		[DataMember]
		public bool PushScanSupport;
		[DataMember]
		public BrScanLongLengthEdge LongEdgeScan;
		[DataMember]
		public BrScanDocumentSideMargin SideMargin;
		[DataMember]
		public int ADFSimplexMaxScanWidth;
		[DataMember]
		public int ADFSimplexMaxScanHeight;
		[DataMember]
		public int ADFSimplexMinScanWidth;
		[DataMember]
		public int ADFSimplexMinScanHeight;
		[DataMember]
		public int ADFDuplexMaxScanWidth;
		[DataMember]
		public int ADFDuplexMaxScanHeight;
		[DataMember]
		public int ADFDuplexMinScanWidth;
		[DataMember]
		public int ADFDuplexMinScanHeight;
		[DataMember]
		public int FBMaxScanWidth;
		[DataMember]
		public int FBMaxScanHeight;
		[DataMember]
		public int ADFDocumentsCapacity;
		[DataMember]
		public bool PageCountsSpecify;
		[DataMember]
		public int ADFSimplexOpticalResolutionWidth;
		[DataMember]
		public int ADFSimplexOpticalResolutionHeight;
		[DataMember]
		public int ADFDuplexOpticalResolutionWidth;
		[DataMember]
		public int ADFDuplexOpticalResolutionHeight;
		[DataMember]
		public int FBOpticalResolutionWidth;
		[DataMember]
		public int FBOpticalResolutionHeight;

		public BrScanCommandDeviceConfiguration() : base()
		{
			// ScanModes starts empty rather than null, so validate's Contains check works and an
			// unreported list falls back to CGRAY.
			ScanModes = new List<BrScanMode>();
			DPIType = BrScanDPIType.DPI_100_200_300;
			modelSize = BrScannerModelSize.A4;
			ScanProtocol = BrScanProtocolGeneration.ScanProtocol_2010;
			SpecialScanModes = null;
			AutoDocumentSizeScanSupport = false;
			FB_H = BrHorizontalAlignment.Undefined;
			FB_V = BrVerticalAlignment.Undefined;
			ADF_H = BrHorizontalAlignment.Undefined;
			ADF_V = BrVerticalAlignment.Undefined;
			Carrier = BrScanCarrierSheet.NoSupport;
			EdgeTop = BrScanEdgeCoordinate.NormalEdge;
			EdgeBottom = BrScanEdgeCoordinate.NormalEdge;
			EdgeLeft = BrScanEdgeCoordinate.NormalEdge;
			EdgeRight = BrScanEdgeCoordinate.NormalEdge;
			PushScanSupport = false;
			GroundColorCorrectionSupport = false;
			LongEdgeScan = BrScanLongLengthEdge.NoSupport;
			ErrorDetects = null;
			SideMargin = new BrScanDocumentSideMargin();
			ADFSimplexMaxScanHeight = 0;
			ADFSimplexMaxScanWidth = 0;
			ADFSimplexMinScanHeight = 0;
			ADFSimplexMinScanWidth = 0;
			ADFDuplexMaxScanHeight = 0;
			ADFDuplexMaxScanWidth = 0;
			ADFDuplexMinScanHeight = 0;
			ADFDuplexMinScanWidth = 0;
			FBMaxScanHeight = 0;
			FBMaxScanWidth = 0;
			ADFDocumentsCapacity = 0;
			PageCountsSpecify = false;
			FBOpticalResolutionHeight = 0;
			FBOpticalResolutionWidth = 0;
			ADFDuplexOpticalResolutionHeight = 0;
			ADFDuplexOpticalResolutionWidth = 0;
			ADFSimplexOpticalResolutionHeight = 0;
			ADFSimplexOpticalResolutionWidth = 0;
		}

		#region SCAN_DEVICE_ATTRIBUTES
		public BrScanCommandContext validate(BrScanCommandContext context)
		{
			try {
				// An Undefined device value leaves the context's vertical alignment as it was.
				if (context.vFBAlignment != FB_V) {
					if (FB_V != BrVerticalAlignment.Undefined) {
						context.vFBAlignment = FB_V;
					}
				}
				// For horizontal alignment, an Undefined device value forces Center instead of
				// keeping the context's value.
				if (context.hFBAlignment != FB_H) {
					if (FB_H != BrHorizontalAlignment.Undefined) {
						context.hFBAlignment = FB_H;
					}
					else {
						context.hFBAlignment = BrHorizontalAlignment.Center;
					}
				}
				if (context.vADFAlignment != ADF_V) {
					if (ADF_V != BrVerticalAlignment.Undefined) {
						context.vADFAlignment = ADF_V;
					}
				}
				if (context.hADFAlignment != ADF_H) {
					if (ADF_H != BrHorizontalAlignment.Undefined) {
						context.hADFAlignment = ADF_H;
					}
					else {
						context.hADFAlignment = BrHorizontalAlignment.Center;
					}
				}
				// The model size always follows the device.
				if (context.modelSize != modelSize) {
					context.modelSize = modelSize;
				}
				// Enum CompareTo compares underlying values, so the context ends with the smaller
				// of the two protocol values; for example, a device at ScanProtocol_2010 lowers
				// the context's default ScanProtocol_2014_2 if 2010 has the lower value.
				if (ScanProtocol.CompareTo(context.scanProtocol) < 0) {
					context.scanProtocol = ScanProtocol;
				}
				// An unsupported mode falls back to the last mode the device listed, or to CGRAY
				// if it listed none. If ScanModes is null, Contains throws and the catch returns
				// the context with only the earlier steps applied.
				if (!ScanModes.Contains(context.Mode)) {
					int count = ScanModes.Count;
					if (count > 0) {
						context.Mode = ScanModes[count-1];
					}
					else {
						context.Mode = BrScanMode.CGRAY;
					}
				}
				// Note that SpecialScanModes is null if the device does not return the supported mode.
				if (SpecialScanModes == null || !SpecialScanModes.Contains(context.Special)) {
					context.Special = BrScanSpecialMode.NORMAL_SCAN;
				}
				// -1 turns ground color correction off when the device lacks the feature.
				if (!GroundColorCorrectionSupport) {
					context.groundColorCorrectionLevel = -1;
				}
				// Invalid if user sets the scanner margins with the special scan mode.
				// Note that MFC MLS devices have the side margin and should ignore it.
				if (context.Special != BrScanSpecialMode.COPYQUALITY_SCAN) {
					// The context's side margin is replaced by the device's margin in every mode
					// except COPYQUALITY_SCAN.
					context.sideMargin = SideMargin;
				}
			}
			catch ( Exception e ) {
				// Any exception stops the remaining adjustments, but the context is still returned
				// as far as it was updated.
				string error = e.Message;
			}

			return context;
		}
		#endregion
	}
}
