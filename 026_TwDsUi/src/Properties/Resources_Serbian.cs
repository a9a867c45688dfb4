using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows;


namespace TwDsUi.Properties
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	public class Resources_Serbian
	{
		internal Resources_Serbian()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			get
			{
				bool flag = Resources_Serbian.resourceMan == null;
				if (flag)
				{
					ResourceManager resourceManager = new ResourceManager("TwDsUi.Properties.Resources.Serbian", typeof(Resources_Serbian).Assembly);
					Resources_Serbian.resourceMan = resourceManager;
				}
				return Resources_Serbian.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return Resources_Serbian.resourceCulture;
			}
			set
			{
				Resources_Serbian.resourceCulture = value;
			}
		}

		public static string BASIC_2SIDED
		{
			get
			{
				return ResourceManager.GetString("BASIC_2SIDED", Resources_Serbian.resourceCulture);
			}
		}

		public static string BASIC_BRIGHTNESS
		{
			get
			{
				return ResourceManager.GetString("BASIC_BRIGHTNESS", Resources_Serbian.resourceCulture);
			}
		}

		public static string BASIC_CONTRAST
		{
			get
			{
				return ResourceManager.GetString("BASIC_CONTRAST", Resources_Serbian.resourceCulture);
			}
		}

		public static string BASIC_DOCUMENTSIZE
		{
			get
			{
				return ResourceManager.GetString("BASIC_DOCUMENTSIZE", Resources_Serbian.resourceCulture);
			}
		}

		public static string BASIC_INCH
		{
			get
			{
				return ResourceManager.GetString("BASIC_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string BASIC_INCHES
		{
			get
			{
				return ResourceManager.GetString("BASIC_INCHES", Resources_Serbian.resourceCulture);
			}
		}

		public static string BASIC_MM
		{
			get
			{
				return ResourceManager.GetString("BASIC_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string BASIC_PIXELS
		{
			get
			{
				return ResourceManager.GetString("BASIC_PIXELS", Resources_Serbian.resourceCulture);
			}
		}

		public static string BASIC_RESOLUTION
		{
			get
			{
				return ResourceManager.GetString("BASIC_RESOLUTION", Resources_Serbian.resourceCulture);
			}
		}

		public static string BASIC_SCANTYPE
		{
			get
			{
				return ResourceManager.GetString("BASIC_SCANTYPE", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_ADVSETTING
		{
			get
			{
				return ResourceManager.GetString("BTN_ADVSETTING", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_CANCEL
		{
			get
			{
				return ResourceManager.GetString("BTN_CANCEL", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_CONTINUE
		{
			get
			{
				return ResourceManager.GetString("BTN_CONTINUE", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_DEFAULT
		{
			get
			{
				return ResourceManager.GetString("BTN_DEFAULT", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_DELETE
		{
			get
			{
				return ResourceManager.GetString("BTN_DELETE", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_FINISH
		{
			get
			{
				return ResourceManager.GetString("BTN_FINISH", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_NO
		{
			get
			{
				return ResourceManager.GetString("BTN_NO", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_OK
		{
			get
			{
				return ResourceManager.GetString("BTN_OK", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_OK2
		{
			get
			{
				return ResourceManager.GetString("BTN_OK2", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_PRESCAN
		{
			get
			{
				return ResourceManager.GetString("BTN_PRESCAN", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_SAVE
		{
			get
			{
				return ResourceManager.GetString("BTN_SAVE", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_SAVENEWPROFILE
		{
			get
			{
				return ResourceManager.GetString("BTN_SAVENEWPROFILE", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_SAVEOVERWRITE
		{
			get
			{
				return ResourceManager.GetString("BTN_SAVEOVERWRITE", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_START
		{
			get
			{
				return ResourceManager.GetString("BTN_START", Resources_Serbian.resourceCulture);
			}
		}

		public static string BTN_YES
		{
			get
			{
				return ResourceManager.GetString("BTN_YES", Resources_Serbian.resourceCulture);
			}
		}

		public static string CAPTION_CDDLG
		{
			get
			{
				return ResourceManager.GetString("CAPTION_CDDLG", Resources_Serbian.resourceCulture);
			}
		}

		public static string CAPTION_CUSTOMSIZE
		{
			get
			{
				return ResourceManager.GetString("CAPTION_CUSTOMSIZE", Resources_Serbian.resourceCulture);
			}
		}

		public static string CAPTION_PROGDLG
		{
			get
			{
				return ResourceManager.GetString("CAPTION_PROGDLG", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_1SHEET_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_1SHEET_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_1TO2
		{
			get
			{
				return ResourceManager.GetString("FUNC_1TO2", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_2IN1
		{
			get
			{
				return ResourceManager.GetString("FUNC_2IN1", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_2IN1_DIRECTION
		{
			get
			{
				return ResourceManager.GetString("FUNC_2IN1_DIRECTION", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_2IN1_LONG
		{
			get
			{
				return ResourceManager.GetString("FUNC_2IN1_LONG", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_2IN1_SHORT
		{
			get
			{
				return ResourceManager.GetString("FUNC_2IN1_SHORT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AREA_ALL
		{
			get
			{
				return ResourceManager.GetString("FUNC_AREA_ALL", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AREA_CUSTOM
		{
			get
			{
				return ResourceManager.GetString("FUNC_AREA_CUSTOM", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AREA_HIGHT
		{
			get
			{
				return ResourceManager.GetString("FUNC_AREA_HIGHT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AREA_SELECT_ALL
		{
			get
			{
				return ResourceManager.GetString("FUNC_AREA_SELECT_ALL", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AREA_UNIT
		{
			get
			{
				return ResourceManager.GetString("FUNC_AREA_UNIT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AREA_WIDTH
		{
			get
			{
				return ResourceManager.GetString("FUNC_AREA_WIDTH", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AUTOCOLORDETECT_MONOCOLOR
		{
			get
			{
				return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_MONOCOLOR", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AUTOCOLORDETECT_MONOGRAY
		{
			get
			{
				return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_MONOGRAY", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AUTOCOLORDETECT_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AUTOCROP
		{
			get
			{
				return ResourceManager.GetString("FUNC_AUTOCROP", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AUTODESKEW
		{
			get
			{
				return ResourceManager.GetString("FUNC_AUTODESKEW", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_AUTOROTATE
		{
			get
			{
				return ResourceManager.GetString("FUNC_AUTOROTATE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_BARCODE
		{
			get
			{
				return ResourceManager.GetString("FUNC_BARCODE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_BARCODE_AREA
		{
			get
			{
				return ResourceManager.GetString("FUNC_BARCODE_AREA", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_BARCODE_NOTES
		{
			get
			{
				return ResourceManager.GetString("FUNC_BARCODE_NOTES", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_BARCODE_TYPE
		{
			get
			{
				return ResourceManager.GetString("FUNC_BARCODE_TYPE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_BLURREDCHARACTER
		{
			get
			{
				return ResourceManager.GetString("FUNC_BLURREDCHARACTER", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_BOLD
		{
			get
			{
				return ResourceManager.GetString("FUNC_BOLD", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_BW_INVERSION
		{
			get
			{
				return ResourceManager.GetString("FUNC_BW_INVERSION", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_BW_LEVEL_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_BW_LEVEL_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CARRIERSHEET
		{
			get
			{
				return ResourceManager.GetString("FUNC_CARRIERSHEET", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CD_BLUE
		{
			get
			{
				return ResourceManager.GetString("FUNC_CD_BLUE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CD_GREEN
		{
			get
			{
				return ResourceManager.GetString("FUNC_CD_GREEN", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CD_LEVEL
		{
			get
			{
				return ResourceManager.GetString("FUNC_CD_LEVEL", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CD_RED
		{
			get
			{
				return ResourceManager.GetString("FUNC_CD_RED", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CHARACTERCORRECTION
		{
			get
			{
				return ResourceManager.GetString("FUNC_CHARACTERCORRECTION", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_COLOR_BLACK
		{
			get
			{
				return ResourceManager.GetString("FUNC_COLOR_BLACK", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_COLOR_SURROUNDING
		{
			get
			{
				return ResourceManager.GetString("FUNC_COLOR_SURROUNDING", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_COLOR_WHITE
		{
			get
			{
				return ResourceManager.GetString("FUNC_COLOR_WHITE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_COLORDROP
		{
			get
			{
				return ResourceManager.GetString("FUNC_COLORDROP", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_COLORTONE_GAMMA
		{
			get
			{
				return ResourceManager.GetString("FUNC_COLORTONE_GAMMA", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_COLORTONE_HIGHLIGHT
		{
			get
			{
				return ResourceManager.GetString("FUNC_COLORTONE_HIGHLIGHT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_COLORTONE_SHADOW
		{
			get
			{
				return ResourceManager.GetString("FUNC_COLORTONE_SHADOW", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_COLORTONE_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_COLORTONE_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CONTINUOUS_AUTO
		{
			get
			{
				return ResourceManager.GetString("FUNC_CONTINUOUS_AUTO", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CONTINUOUS_DELAY
		{
			get
			{
				return ResourceManager.GetString("FUNC_CONTINUOUS_DELAY", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CONTINUOUS_MANUAL
		{
			get
			{
				return ResourceManager.GetString("FUNC_CONTINUOUS_MANUAL", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CONTINUOUS_RESTART
		{
			get
			{
				return ResourceManager.GetString("FUNC_CONTINUOUS_RESTART", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CONTINUOUS_TIMEOUT
		{
			get
			{
				return ResourceManager.GetString("FUNC_CONTINUOUS_TIMEOUT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CONTINUOUS_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_CONTINUOUS_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_CROPPING
		{
			get
			{
				return ResourceManager.GetString("FUNC_CROPPING", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_DISCARDBLANKPAGE
		{
			get
			{
				return ResourceManager.GetString("FUNC_DISCARDBLANKPAGE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_EDGEEMPHASIS
		{
			get
			{
				return ResourceManager.GetString("FUNC_EDGEEMPHASIS", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_EDGEFILL_FILLAREA
		{
			get
			{
				return ResourceManager.GetString("FUNC_EDGEFILL_FILLAREA", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_EDGEFILL_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_EDGEFILL_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_ERRDIFADJUST_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_ERRDIFADJUST_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_HEIGHT
		{
			get
			{
				return ResourceManager.GetString("FUNC_HEIGHT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_JPEGCOMPRESSION
		{
			get
			{
				return ResourceManager.GetString("FUNC_JPEGCOMPRESSION", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_JPEGCOMPRESSION_DATASIZE
		{
			get
			{
				return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_DATASIZE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_JPEGCOMPRESSION_NOTES
		{
			get
			{
				return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_NOTES", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_JPEGCOMPRESSION_SMALL
		{
			get
			{
				return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_SMALL", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_JPEGCOMRRESSION_LARGE
		{
			get
			{
				return ResourceManager.GetString("FUNC_JPEGCOMRRESSION_LARGE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LAYOUT
		{
			get
			{
				return ResourceManager.GetString("FUNC_LAYOUT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LAYOUT_DIRECTION
		{
			get
			{
				return ResourceManager.GetString("FUNC_LAYOUT_DIRECTION", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LAYOUT_LONG
		{
			get
			{
				return ResourceManager.GetString("FUNC_LAYOUT_LONG", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LAYOUT_SHORT
		{
			get
			{
				return ResourceManager.GetString("FUNC_LAYOUT_SHORT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LEAVEDARKCOLOR
		{
			get
			{
				return ResourceManager.GetString("FUNC_LEAVEDARKCOLOR", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LENGTHDETECT
		{
			get
			{
				return ResourceManager.GetString("FUNC_LENGTHDETECT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LEVEL
		{
			get
			{
				return ResourceManager.GetString("FUNC_LEVEL", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LEVEL_AUTO
		{
			get
			{
				return ResourceManager.GetString("FUNC_LEVEL_AUTO", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LEVEL_CUSTOM
		{
			get
			{
				return ResourceManager.GetString("FUNC_LEVEL_CUSTOM", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LEVEL_HIGH
		{
			get
			{
				return ResourceManager.GetString("FUNC_LEVEL_HIGH", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_LEVEL_LOW
		{
			get
			{
				return ResourceManager.GetString("FUNC_LEVEL_LOW", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_MARGIN_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_MARGIN_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_MINUTES
		{
			get
			{
				return ResourceManager.GetString("FUNC_MINUTES", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_MOIREREDUCTION
		{
			get
			{
				return ResourceManager.GetString("FUNC_MOIREREDUCTION", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_MULTIFEED
		{
			get
			{
				return ResourceManager.GetString("FUNC_MULTIFEED", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_NOISEREDUCE_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_NOISEREDUCE_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_NONE
		{
			get
			{
				return ResourceManager.GetString("FUNC_NONE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_PLASTICCARD
		{
			get
			{
				return ResourceManager.GetString("FUNC_PLASTICCARD", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_PUNCHHOLE_FILLCOLOR
		{
			get
			{
				return ResourceManager.GetString("FUNC_PUNCHHOLE_FILLCOLOR", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_PUNCHHOLE_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_PUNCHHOLE_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_RECT_BOTTOM
		{
			get
			{
				return ResourceManager.GetString("FUNC_RECT_BOTTOM", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_RECT_LEFT
		{
			get
			{
				return ResourceManager.GetString("FUNC_RECT_LEFT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_RECT_RIGHT
		{
			get
			{
				return ResourceManager.GetString("FUNC_RECT_RIGHT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_RECT_TOP
		{
			get
			{
				return ResourceManager.GetString("FUNC_RECT_TOP", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_REDUCENOISE
		{
			get
			{
				return ResourceManager.GetString("FUNC_REDUCENOISE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_REMOVELINE_DIRECTION
		{
			get
			{
				return ResourceManager.GetString("FUNC_REMOVELINE_DIRECTION", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_REMOVELINE_HORIZONAL
		{
			get
			{
				return ResourceManager.GetString("FUNC_REMOVELINE_HORIZONAL", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_REMOVELINE_LINEJUDGE
		{
			get
			{
				return ResourceManager.GetString("FUNC_REMOVELINE_LINEJUDGE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_REMOVELINE_MAXCREARANCE
		{
			get
			{
				return ResourceManager.GetString("FUNC_REMOVELINE_MAXCREARANCE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_REMOVELINE_MINLENGTH
		{
			get
			{
				return ResourceManager.GetString("FUNC_REMOVELINE_MINLENGTH", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_REMOVELINE_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_REMOVELINE_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_REMOVELINE_VERTICAL
		{
			get
			{
				return ResourceManager.GetString("FUNC_REMOVELINE_VERTICAL", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_REMOVELINE_VH
		{
			get
			{
				return ResourceManager.GetString("FUNC_REMOVELINE_VH", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_REMVBACGROUND
		{
			get
			{
				return ResourceManager.GetString("FUNC_REMVBACGROUND", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_ROTATE_IMAGE
		{
			get
			{
				return ResourceManager.GetString("FUNC_ROTATE_IMAGE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_ROTATE_IMAGE_0
		{
			get
			{
				return ResourceManager.GetString("FUNC_ROTATE_IMAGE_0", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_ROTATE_IMAGE_180
		{
			get
			{
				return ResourceManager.GetString("FUNC_ROTATE_IMAGE_180", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_ROTATE_IMAGE_270
		{
			get
			{
				return ResourceManager.GetString("FUNC_ROTATE_IMAGE_270", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_ROTATE_IMAGE_90
		{
			get
			{
				return ResourceManager.GetString("FUNC_ROTATE_IMAGE_90", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_ROTATELANG
		{
			get
			{
				return ResourceManager.GetString("FUNC_ROTATELANG", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_SECONDS
		{
			get
			{
				return ResourceManager.GetString("FUNC_SECONDS", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_SIZENAME
		{
			get
			{
				return ResourceManager.GetString("FUNC_SIZENAME", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_SKIPBLANK_RESULT
		{
			get
			{
				return ResourceManager.GetString("FUNC_SKIPBLANK_RESULT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_SKIPBLANK_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_SKIPBLANK_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_SMOOTHING_BGCOLOR
		{
			get
			{
				return ResourceManager.GetString("FUNC_SMOOTHING_BGCOLOR", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_SMOOTHING_BLEEDTHRU
		{
			get
			{
				return ResourceManager.GetString("FUNC_SMOOTHING_BLEEDTHRU", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_SMOOTHING_TITLE
		{
			get
			{
				return ResourceManager.GetString("FUNC_SMOOTHING_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_UNIT
		{
			get
			{
				return ResourceManager.GetString("FUNC_UNIT", Resources_Serbian.resourceCulture);
			}
		}

		public static string FUNC_WIDTH
		{
			get
			{
				return ResourceManager.GetString("FUNC_WIDTH", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDC_CHK_CONTINUE
		{
			get
			{
				return ResourceManager.GetString("IDC_CHK_CONTINUE", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_ADFCOVER
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_ADFCOVER", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_ALLBLANK
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_ALLBLANK", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_AUTOSTARTSCANMODE
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_AUTOSTARTSCANMODE", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_BOTHDOC
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_BOTHDOC", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_CONTINUOUSSCAN
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_CONTINUOUSSCAN", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_CONTINUOUSSCAN2
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_CONTINUOUSSCAN2", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_CVROPEN
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_CVROPEN", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DEVBUSY
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DEVBUSY", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DEVMEM
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DEVMEM", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DISKACCESS
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DISKACCESS", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DOCJAM
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DOCJAM", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DOCJAM_CARD
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DOCJAM_CARD", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DOCJAM_CDS2
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DOCJAM_CDS2", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DOCJAM_EMBOSS
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DOCJAM_EMBOSS", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DOCJAM_WITHFEEDER
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DOCJAM_WITHFEEDER", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DOCJAM2
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DOCJAM2", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DOTNET
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DOTNET", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DUPLEXTOOLONG
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DUPLEXTOOLONG", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_DUPSCN_CROP
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_DUPSCN_CROP", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_ERR_DOCTOOLONG
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_ERR_DOCTOOLONG", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_ERR_MAXCUSTOMSIZE
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_ERR_MAXCUSTOMSIZE", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_ERR_MAXPROFILES
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_ERR_MAXPROFILES", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_IMGPROC
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_IMGPROC", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_LOWBATTERY
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_LOWBATTERY", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_MEMLOW
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_MEMLOW", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_MULTIFEED
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_MULTIFEED", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_NODOC
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_NODOC", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_NODOC_CARD
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_NODOC_CARD", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_NODOC_CDS2
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_NODOC_CDS2", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_NODOC_WITHFEEDER
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_NODOC_WITHFEEDER", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_NOLIBRARY
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_NOLIBRARY", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_NOMFC
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_NOMFC", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_PLASTICCARD
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_PLASTICCARD", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_SECURELOCK
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_SECURELOCK", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_SECURELOCK2
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_SECURELOCK2", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_SIZETOOLARGE
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_SIZETOOLARGE", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_TIMEREMAINING
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_TIMEREMAINING", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_TOOLONG_FOR_BUSPOWER
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_TOOLONG_FOR_BUSPOWER", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_TOOMUCHDOC_IN_ADF
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_TOOMUCHDOC_IN_ADF", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_UNKNOWNDATA
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_UNKNOWNDATA", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDP_MB_WRONGSWITCH
		{
			get
			{
				return ResourceManager.GetString("IDP_MB_WRONGSWITCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string IDS_TXT_BLANKPAGES
		{
			get
			{
				return ResourceManager.GetString("IDS_TXT_BLANKPAGES", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_AUTODESKEW
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_AUTODESKEW", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_BY_CHARRIERSHEET
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_BY_CHARRIERSHEET", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_BY_LONGPAPER
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_BY_LONGPAPER", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_CARRIERSHEET
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_CARRIERSHEET", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_CARRIERSHEET2
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_CARRIERSHEET2", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_EDGEEMPHASIS
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_EDGEEMPHASIS", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_EDGEFILLAUTO
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_EDGEFILLAUTO", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_MOIREREDUCTION
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_MOIREREDUCTION", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_NOISEREMOVAL
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_NOISEREMOVAL", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_ONLY_COLOR
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_ONLY_COLOR", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_PARTS_LONGPAPER
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_LONGPAPER", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_PARTS_OFF
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_OFF", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_PARTS_ON
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_ON", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_PLASTICCARD
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_PLASTICCARD", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE_REDUCENOISE
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE_REDUCENOISE", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE1
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE1", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE2
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE2", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE3
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE3", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE4
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE4", Resources_Serbian.resourceCulture);
			}
		}

		public static string INFO_EXCLUSIVE5
		{
			get
			{
				return ResourceManager.GetString("INFO_EXCLUSIVE5", Resources_Serbian.resourceCulture);
			}
		}

		public static string MAC_ERR_OTHER
		{
			get
			{
				return ResourceManager.GetString("MAC_ERR_OTHER", Resources_Serbian.resourceCulture);
			}
		}

		public static string MB_CONFIRM_DELETE
		{
			get
			{
				return ResourceManager.GetString("MB_CONFIRM_DELETE", Resources_Serbian.resourceCulture);
			}
		}

		public static string MB_CONFIRM_SAVE1
		{
			get
			{
				return ResourceManager.GetString("MB_CONFIRM_SAVE1", Resources_Serbian.resourceCulture);
			}
		}

		public static string MB_CONFIRM_SAVE2
		{
			get
			{
				return ResourceManager.GetString("MB_CONFIRM_SAVE2", Resources_Serbian.resourceCulture);
			}
		}

		public static string MB_CONFIRM_SAVE3
		{
			get
			{
				return ResourceManager.GetString("MB_CONFIRM_SAVE3", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_2SIDED_LONGEDGE
		{
			get
			{
				return ResourceManager.GetString("MENU_2SIDED_LONGEDGE", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_2SIDED_OFF
		{
			get
			{
				return ResourceManager.GetString("MENU_2SIDED_OFF", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_2SIDED_SHORTEDGE
		{
			get
			{
				return ResourceManager.GetString("MENU_2SIDED_SHORTEDGE", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_CODABAR
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_CODABAR", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_CODE128
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_CODE128", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_CODE39
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_CODE39", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_CODE93
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_CODE93", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_DATAMATRIX
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_DATAMATRIX", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_GS1128
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_GS1128", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_ITF
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_ITF", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_JAN13
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_JAN13", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_JAN8
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_JAN8", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_PDF417
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_PDF417", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_QR
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_QR", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_UPCA
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_UPCA", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_BRCODE_UPCE
		{
			get
			{
				return ResourceManager.GetString("MENU_BRCODE_UPCE", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_CD_BLUE
		{
			get
			{
				return ResourceManager.GetString("MENU_CD_BLUE", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_CD_CHROMATIC
		{
			get
			{
				return ResourceManager.GetString("MENU_CD_CHROMATIC", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_CD_CUSTOM
		{
			get
			{
				return ResourceManager.GetString("MENU_CD_CUSTOM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_CD_GREEN
		{
			get
			{
				return ResourceManager.GetString("MENU_CD_GREEN", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_CD_RED
		{
			get
			{
				return ResourceManager.GetString("MENU_CD_RED", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_A3_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_A3_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_A3_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_A3_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_A4_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_A4_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_A4_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_A4_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_A4_ROTATE_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_A4_ROTATE_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_A4_ROTATE_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_A4_ROTATE_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_A5_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_A5_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_A5_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_A5_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_A6_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_A6_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_A6_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_A6_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_AUTO
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_AUTO", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_B4_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_B4_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_B4_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_B4_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_B5_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_B5_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_B5_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_B5_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_B5_ROTATE_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_B5_ROTATE_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_B5_ROTATE_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_B5_ROTATE_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_B6_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_B6_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_B6_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_B6_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_BCARD_ADF_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_BCARD_ADF_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_BCARD_ADF_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_BCARD_ADF_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_BCARD_FB_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_BCARD_FB_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_BCARD_FB_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_BCARD_FB_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_BCARD_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_BCARD_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_BCARD_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_BCARD_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_BCARD_VERTICAL_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_BCARD_VERTICAL_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_BCARD_VERTICAL_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_BCARD_VERTICAL_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_CUSTOM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_CUSTOM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_EXECUT_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_EXECUT_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_EXECUT_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_EXECUT_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_EXECUT_ROTATE_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_EXECUT_ROTATE_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_EXECUT_ROTATE_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_EXECUT_ROTATE_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_FOLIO_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_FOLIO_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_FOLIO_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_FOLIO_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_ICARD_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_ICARD_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_ICARD_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_ICARD_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_INDIALEGAL_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_INDIALEGAL_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_INDIALEGAL_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_INDIALEGAL_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LEDGER_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LEDGER_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LEDGER_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LEDGER_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LEGAL_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LEGAL_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LEGAL_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LEGAL_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LETTER_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LETTER_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LETTER_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LETTER_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LETTER_ROTATE_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LETTER_ROTATE_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LETTER_ROTATE_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LETTER_ROTATE_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LONG_NARROW_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LONG_NARROW_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LONG_NARROW_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LONG_NARROW_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LONG_NORMAL_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LONG_NORMAL_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_LONG_NORMAL_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_LONG_NORMAL_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_MEXICANLEGAL_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_MEXICANLEGAL_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_MEXICANLEGAL_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_MEXICANLEGAL_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_PCARD100_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_PCARD100_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_PCARD100_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_PCARD100_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_PCARD148_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_PCARD148_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_PCARD148_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_PCARD148_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_PHOTO2L127_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_PHOTO2L127_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_PHOTO2L127_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_PHOTO2L127_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_PHOTO46_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_PHOTO46_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_PHOTO46_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_PHOTO46_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_PHOTOL89_INCH
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_PHOTOL89_INCH", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_DOC_PHOTOL89_MM
		{
			get
			{
				return ResourceManager.GetString("MENU_DOC_PHOTOL89_MM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_100
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_100", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_1200
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_1200", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_150
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_150", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_19200
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_19200", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_200
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_200", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_2400
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_2400", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_300
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_300", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_400
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_400", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_4800
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_4800", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_600
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_600", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_RESO_9600
		{
			get
			{
				return ResourceManager.GetString("MENU_RESO_9600", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_BUL
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_BUL", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_CHN
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_CHN", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_CHT
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_CHT", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_CZE
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_CZE", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_DAN
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_DAN", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_DUT
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_DUT", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_ENG
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_ENG", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_FIN
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_FIN", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_FRE
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_FRE", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_GER
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_GER", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_HUN
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_HUN", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_ITA
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_ITA", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_JPN
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_JPN", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_KOR
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_KOR", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_NOR
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_NOR", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_POL
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_POL", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_POR
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_POR", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_ROM
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_ROM", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_RUS
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_RUS", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_SPA
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_SPA", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_SVK
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_SVK", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_SWE
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_SWE", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_ROTATE_TRK
		{
			get
			{
				return ResourceManager.GetString("MENU_ROTATE_TRK", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_SCANTYPE_24BITS
		{
			get
			{
				return ResourceManager.GetString("MENU_SCANTYPE_24BITS", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_SCANTYPE_AUTO
		{
			get
			{
				return ResourceManager.GetString("MENU_SCANTYPE_AUTO", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_SCANTYPE_BW
		{
			get
			{
				return ResourceManager.GetString("MENU_SCANTYPE_BW", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_SCANTYPE_ERRDIFF
		{
			get
			{
				return ResourceManager.GetString("MENU_SCANTYPE_ERRDIFF", Resources_Serbian.resourceCulture);
			}
		}

		public static string MENU_SCANTYPE_TGRAY8
		{
			get
			{
				return ResourceManager.GetString("MENU_SCANTYPE_TGRAY8", Resources_Serbian.resourceCulture);
			}
		}

		public static string PRESET_DOCUMENT
		{
			get
			{
				return ResourceManager.GetString("PRESET_DOCUMENT", Resources_Serbian.resourceCulture);
			}
		}

		public static string PRESET_PHOTO
		{
			get
			{
				return ResourceManager.GetString("PRESET_PHOTO", Resources_Serbian.resourceCulture);
			}
		}

		public static string PRESET_TEXT
		{
			get
			{
				return ResourceManager.GetString("PRESET_TEXT", Resources_Serbian.resourceCulture);
			}
		}

		public static string PRESET_WEB
		{
			get
			{
				return ResourceManager.GetString("PRESET_WEB", Resources_Serbian.resourceCulture);
			}
		}

		public static string TAB_ADDTIONALFUNCTIONS
		{
			get
			{
				return ResourceManager.GetString("TAB_ADDTIONALFUNCTIONS", Resources_Serbian.resourceCulture);
			}
		}

		public static string TAB_BWIMAGEQUALITY
		{
			get
			{
				return ResourceManager.GetString("TAB_BWIMAGEQUALITY", Resources_Serbian.resourceCulture);
			}
		}

		public static string TAB_DOCCORRECTION
		{
			get
			{
				return ResourceManager.GetString("TAB_DOCCORRECTION", Resources_Serbian.resourceCulture);
			}
		}

		public static string TAB_FEEDCONTROL
		{
			get
			{
				return ResourceManager.GetString("TAB_FEEDCONTROL", Resources_Serbian.resourceCulture);
			}
		}

		public static string TAB_IMAGEENHANCE
		{
			get
			{
				return ResourceManager.GetString("TAB_IMAGEENHANCE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TAB_IMAGEQUALITY
		{
			get
			{
				return ResourceManager.GetString("TAB_IMAGEQUALITY", Resources_Serbian.resourceCulture);
			}
		}

		public static string TAB_PAPERDETECTION
		{
			get
			{
				return ResourceManager.GetString("TAB_PAPERDETECTION", Resources_Serbian.resourceCulture);
			}
		}

		public static string TAB_PAPERHANDLING
		{
			get
			{
				return ResourceManager.GetString("TAB_PAPERHANDLING", Resources_Serbian.resourceCulture);
			}
		}

		public static string TAB_RECOGNITION
		{
			get
			{
				return ResourceManager.GetString("TAB_RECOGNITION", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_1SHEET
		{
			get
			{
				return ResourceManager.GetString("TT_1SHEET", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_1TO2
		{
			get
			{
				return ResourceManager.GetString("TT_1TO2", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_2IN1
		{
			get
			{
				return ResourceManager.GetString("TT_2IN1", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_2SIDEDSCAN
		{
			get
			{
				return ResourceManager.GetString("TT_2SIDEDSCAN", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_2SIDEDSCAN_WITHFEEDER
		{
			get
			{
				return ResourceManager.GetString("TT_2SIDEDSCAN_WITHFEEDER", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_2SIDEDSCAN_WITHSLOT
		{
			get
			{
				return ResourceManager.GetString("TT_2SIDEDSCAN_WITHSLOT", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_ADDPROFILE
		{
			get
			{
				return ResourceManager.GetString("TT_ADDPROFILE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_ADVANCEDSETTING
		{
			get
			{
				return ResourceManager.GetString("TT_ADVANCEDSETTING", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_AREASIZE
		{
			get
			{
				return ResourceManager.GetString("TT_AREASIZE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_AUTOCOLORDETECT_MONOCOLOR
		{
			get
			{
				return ResourceManager.GetString("TT_AUTOCOLORDETECT_MONOCOLOR", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_AUTOCOLORDETECT_MONOGRAY
		{
			get
			{
				return ResourceManager.GetString("TT_AUTOCOLORDETECT_MONOGRAY", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_AUTOCOLORDETECT_TITLE
		{
			get
			{
				return ResourceManager.GetString("TT_AUTOCOLORDETECT_TITLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_AUTOCROP
		{
			get
			{
				return ResourceManager.GetString("TT_AUTOCROP", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_AUTODESKEW
		{
			get
			{
				return ResourceManager.GetString("TT_AUTODESKEW", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_AUTOROTATE
		{
			get
			{
				return ResourceManager.GetString("TT_AUTOROTATE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_AUTOROTATE_LANG
		{
			get
			{
				return ResourceManager.GetString("TT_AUTOROTATE_LANG", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_BARCODE
		{
			get
			{
				return ResourceManager.GetString("TT_BARCODE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_BLURREDCHARACTER
		{
			get
			{
				return ResourceManager.GetString("TT_BLURREDCHARACTER", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_BOLD
		{
			get
			{
				return ResourceManager.GetString("TT_BOLD", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_BRICONT
		{
			get
			{
				return ResourceManager.GetString("TT_BRICONT", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_BW_INVENSION
		{
			get
			{
				return ResourceManager.GetString("TT_BW_INVENSION", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_BW_LEVEL
		{
			get
			{
				return ResourceManager.GetString("TT_BW_LEVEL", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_CARRIERSHEET
		{
			get
			{
				return ResourceManager.GetString("TT_CARRIERSHEET", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_CD_BLUE
		{
			get
			{
				return ResourceManager.GetString("TT_CD_BLUE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_CD_GREEN
		{
			get
			{
				return ResourceManager.GetString("TT_CD_GREEN", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_CD_LEAVEDARKCOLOR
		{
			get
			{
				return ResourceManager.GetString("TT_CD_LEAVEDARKCOLOR", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_CD_LEVEL
		{
			get
			{
				return ResourceManager.GetString("TT_CD_LEVEL", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_CD_PALETTE
		{
			get
			{
				return ResourceManager.GetString("TT_CD_PALETTE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_CD_RED
		{
			get
			{
				return ResourceManager.GetString("TT_CD_RED", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_COLORDROP
		{
			get
			{
				return ResourceManager.GetString("TT_COLORDROP", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_COLORTONE
		{
			get
			{
				return ResourceManager.GetString("TT_COLORTONE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_CONTINUOUS
		{
			get
			{
				return ResourceManager.GetString("TT_CONTINUOUS", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_CONTINUOUS_WITHFEEDER
		{
			get
			{
				return ResourceManager.GetString("TT_CONTINUOUS_WITHFEEDER", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_DEFAULT
		{
			get
			{
				return ResourceManager.GetString("TT_DEFAULT", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_DELETEPROFILE
		{
			get
			{
				return ResourceManager.GetString("TT_DELETEPROFILE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_DISCARDBLANKPAGE
		{
			get
			{
				return ResourceManager.GetString("TT_DISCARDBLANKPAGE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_DOCSIZE
		{
			get
			{
				return ResourceManager.GetString("TT_DOCSIZE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_DS_DELETE
		{
			get
			{
				return ResourceManager.GetString("TT_DS_DELETE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_DS_HEIGHT
		{
			get
			{
				return ResourceManager.GetString("TT_DS_HEIGHT", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_DS_OK
		{
			get
			{
				return ResourceManager.GetString("TT_DS_OK", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_DS_SAVE
		{
			get
			{
				return ResourceManager.GetString("TT_DS_SAVE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_DS_SIZENAME
		{
			get
			{
				return ResourceManager.GetString("TT_DS_SIZENAME", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_DS_WIDTH
		{
			get
			{
				return ResourceManager.GetString("TT_DS_WIDTH", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_EDGEEMPHASIS
		{
			get
			{
				return ResourceManager.GetString("TT_EDGEEMPHASIS", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_EDGEFILL
		{
			get
			{
				return ResourceManager.GetString("TT_EDGEFILL", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_EDGEFILL2
		{
			get
			{
				return ResourceManager.GetString("TT_EDGEFILL2", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_ERRDIFADJUST
		{
			get
			{
				return ResourceManager.GetString("TT_ERRDIFADJUST", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_JPEGCOMPRESSION
		{
			get
			{
				return ResourceManager.GetString("TT_JPEGCOMPRESSION", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_LENGTHDETECT
		{
			get
			{
				return ResourceManager.GetString("TT_LENGTHDETECT", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_MARGIN
		{
			get
			{
				return ResourceManager.GetString("TT_MARGIN", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_MARGIN_REVERSE
		{
			get
			{
				return ResourceManager.GetString("TT_MARGIN_REVERSE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_MOIREREDUCTION
		{
			get
			{
				return ResourceManager.GetString("TT_MOIREREDUCTION", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_MULTIFEEDDETECT
		{
			get
			{
				return ResourceManager.GetString("TT_MULTIFEEDDETECT", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_NOISEREDUCE
		{
			get
			{
				return ResourceManager.GetString("TT_NOISEREDUCE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_PIXELSIZE
		{
			get
			{
				return ResourceManager.GetString("TT_PIXELSIZE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_PLASTICCARD
		{
			get
			{
				return ResourceManager.GetString("TT_PLASTICCARD", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_PRESCAN
		{
			get
			{
				return ResourceManager.GetString("TT_PRESCAN", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_PREVIEW
		{
			get
			{
				return ResourceManager.GetString("TT_PREVIEW", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_PUNCHHOLE
		{
			get
			{
				return ResourceManager.GetString("TT_PUNCHHOLE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_REDUCENOISE
		{
			get
			{
				return ResourceManager.GetString("TT_REDUCENOISE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_REMOVEBACKGROUND
		{
			get
			{
				return ResourceManager.GetString("TT_REMOVEBACKGROUND", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_REMOVELINE
		{
			get
			{
				return ResourceManager.GetString("TT_REMOVELINE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_ROTATEIMAGE
		{
			get
			{
				return ResourceManager.GetString("TT_ROTATEIMAGE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_SAVEASPROFILE
		{
			get
			{
				return ResourceManager.GetString("TT_SAVEASPROFILE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_SAVEPROFILE
		{
			get
			{
				return ResourceManager.GetString("TT_SAVEPROFILE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_SCANRESO
		{
			get
			{
				return ResourceManager.GetString("TT_SCANRESO", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_SCANTYPE
		{
			get
			{
				return ResourceManager.GetString("TT_SCANTYPE", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_SKIPBLANK
		{
			get
			{
				return ResourceManager.GetString("TT_SKIPBLANK", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_SMOOTHING
		{
			get
			{
				return ResourceManager.GetString("TT_SMOOTHING", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_START
		{
			get
			{
				return ResourceManager.GetString("TT_START", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_ZOOMIN
		{
			get
			{
				return ResourceManager.GetString("TT_ZOOMIN", Resources_Serbian.resourceCulture);
			}
		}

		public static string TT_ZOOMOUT
		{
			get
			{
				return ResourceManager.GetString("TT_ZOOMOUT", Resources_Serbian.resourceCulture);
			}
		}

		public static string TX_PAGE
		{
			get
			{
				return ResourceManager.GetString("TX_PAGE", Resources_Serbian.resourceCulture);
			}
		}

		private static ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;
	}
}
