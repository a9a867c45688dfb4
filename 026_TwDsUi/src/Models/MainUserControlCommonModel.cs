/*
 * Keeps one settings panel's scanner parameters in three states: param, the working values;
 * Save_param, the confirmed values; and, for a basic panel, defaultParam, the preset taken from
 * MainWindow.s_DlgParam at the given index. Change checks compare param with the preset or with
 * Save_param, save assigns param to Save_param, and SetDefault puts both back to the preset.
 * Availability checks compare param with the device limits in s_DlgParam.deviceCap; CanScan needs
 * them all, and the error method adds a line for each that fails.
 */
using System;
using System.Linq;
using System.Windows.Media.Imaging;

using TwDsUiSample;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.Models
{
	public class MainUserControlCommonModel
	{
		public TWDSUI_SCANNER_PARAMETERS	param;	// 設定中
		public TWDSUI_SCANNER_PARAMETERS	Save_param;	// 設定確定
		private TWDSUI_SCANNER_PARAMETERS	defaultParam;	// 初期値

		public bool	IsBasic { get; private set; }

		/// <summary>
		/// Both param fields start from the passed value; index is used, and must be valid for the
		/// preset array, only when isBasic is true.
		/// </summary>
		public MainUserControlCommonModel( TWDSUI_SCANNER_PARAMETERS param, bool isBasic, int index ) {
			Save_param	= param;
			this.param	= Save_param;

			this.IsBasic	= isBasic;

			if ( IsBasic ) defaultParam	= Views.MainWindow.s_DlgParam.presetDefaultParamAry.param[ index ];
		}

		// デフォルトから変更されているか
		public bool IsChanged( ) {
			// A basic panel reports change against its preset, a detail panel against the saved
			// values, matching IsSttingChg.
			if ( IsBasic ) {
				// 基本設定
				return ! this.IsEqualParameters( defaultParam );
			} else {
				// 詳細設定
				return ! param.Equals( Save_param );
			}
		}

		public bool IsSttingChg( ) {
			return ! param.Equals( Save_param );
		}

		public bool IsDefaultChg( ) {
			if ( ! IsBasic ) return false;
			else return ! this.IsEqualParameters( defaultParam );
		}

		public void save( ) {
			Save_param	= param;
		}

		public void SetDefault( ) {
			if ( IsBasic ) {
				Save_param	= defaultParam;
				param		= defaultParam;
			}
		}

		#region 取込可否判定

		public bool IsAvailableResolutionWithAutoSize( ) {
			// A device limit of 0 lets any resolution through. Otherwise only AUTOSIZE paper is
			// limited: with a limit of 300, resolution 600 on AUTOSIZE fails while any fixed size
			// passes.
			if ( Views.MainWindow.s_DlgParam.deviceCap.autoSizeMaxResolution == 0 ) {
				return true;
			} else if ( param.scanAreaInfo.papertype	== TWDSUI_PAPERTYPE.AUTOSIZE ) {
				if ( Views.MainWindow.s_DlgParam.deviceCap.autoSizeMaxResolution < param.resolution ) {
					return false;
				}
			}
			return true;
		}

		public bool IsAvailableResolutionWithAutoDeskew( ) {
			// Same pattern: 0 means no limit, and only an enabled deskew is checked.
			if ( Views.MainWindow.s_DlgParam.deviceCap.deskew.maxResolution == 0 ) {
				return true;
			} else if ( param.enhanced.deskew == true ) {
				if ( Views.MainWindow.s_DlgParam.deviceCap.deskew.maxResolution < param.resolution ) {
					return false;
				}
			}
			return true;
		}

		public bool IsAvailableResolutionWithLongPaper( ) {
			// Paper that is not long always passes; long paper passes unless a nonzero limit is
			// below the resolution.
			if ( ! IsLongPaper( param.scanAreaInfo.papertype ) ) {
				// Nothing to do
			} else if ( Views.MainWindow.s_DlgParam.deviceCap.longPaper.maxResolution == 0 ) {
				return true;
			} else if ( param.resolution > Views.MainWindow.s_DlgParam.deviceCap.longPaper.maxResolution ) {
				return false;
			}
			return true;
		}

		public bool IsAvailableDuplexWithLongPaper( ) {
			// Fails only for long paper with a duplex type other than SIMPLEX on a device
			// reporting duplexEnabled false.
			if ( ! IsLongPaper( param.scanAreaInfo.papertype ) ) {
				// Nothing to do
			} else if ( param.duplextype == TWDSUI_DUPLEXTYPE.SIMPLEX ) {
				// Nothing to do
			} else if ( Views.MainWindow.s_DlgParam.deviceCap.longPaper.duplexEnabled == false ) {
				return false;
			}
			return true;
		}

		public bool CanScan( ) {
			return (
				this.IsAvailableResolutionWithAutoSize( ) &&
				this.IsAvailableResolutionWithAutoDeskew( ) &&
				this.IsAvailableResolutionWithLongPaper( ) &&
				this.IsAvailableDuplexWithLongPaper( )
			);
		}

		public string ErrorWordingWhenScanningIsNotAvailable( ) {
			// Starts from the INFO_EXCLUSIVE4 text and adds one line per conflict, as name:value
			// pairs joined by a comma; auto size and long paper share a line since both pair
			// document size with resolution.
			string error = ResourceLoader.Load( "INFO_EXCLUSIVE4" );

			if ( !this.IsAvailableResolutionWithAutoSize( ) || !this.IsAvailableResolutionWithLongPaper( ) ) {
				error += "\n" +
				         ResourceLoader.Load( "BASIC_DOCUMENTSIZE" ) + ":" +
				         ResourceLoader.Load( TwDsUiSample.AttributeLoader.ResourceKey( param.scanAreaInfo.papertype ) ) + ", " +
				         ResourceLoader.Load( "BASIC_RESOLUTION" ) + ":" + Descriptor.Resolution( param.resolution );
			}
			if ( !this.IsAvailableDuplexWithLongPaper( ) ) {
				error += "\n" +
				         ResourceLoader.Load( "BASIC_DOCUMENTSIZE" ) + ":" +
				         ResourceLoader.Load( TwDsUiSample.AttributeLoader.ResourceKey( param.scanAreaInfo.papertype ) ) + ", " +
				         ResourceLoader.Load( "BASIC_2SIDED" ) + ":" +
				         ResourceLoader.Load( TwDsUiSample.AttributeLoader.ResourceKey( param.duplextype ) );
			}
			if ( !this.IsAvailableResolutionWithAutoDeskew( ) ) {
				error += "\n" +
				         ResourceLoader.Load( "FUNC_AUTODESKEW" ) + ":" +
				         ResourceLoader.Load( "INFO_EXCLUSIVE_PARTS_ON" ) + ", " +
				         ResourceLoader.Load( "BASIC_RESOLUTION" ) + ":" + Descriptor.Resolution( param.resolution );
			}

			return error;
		}

		#endregion

		/// <summary>
		/// Name and landscapeScan are ignored by overwriting them on the comparison. Barcode and
		/// patchcode type lists must match element by element; the comparison then gets param's own
		/// list objects, so Equals does not fail merely because equal lists are different objects.
		/// </summary>
		private bool IsEqualParameters( TWDSUI_SCANNER_PARAMETERS comparison ) {
			comparison.name							= this.param.name;
			comparison.scanAreaInfo.landscapeScan	= this.param.scanAreaInfo.landscapeScan;
			if ( ! (
				       this.param.enhanced.detectBarcode.types.SequenceEqual( comparison.enhanced.detectBarcode.types ) &&
				       this.param.enhanced.detectPatchcode.types.SequenceEqual( comparison.enhanced.detectPatchcode.types ) 
			       ) ) {
				return false;
			}
			comparison.enhanced.detectBarcode.types		= this.param.enhanced.detectBarcode.types;
			comparison.enhanced.detectPatchcode.types	= this.param.enhanced.detectPatchcode.types;
			return this.param.Equals( comparison );
		}

		/// <summary>
		/// スキャン範囲を指定しなおす際に呼ぶメソッド。エリア選択状態を解除する。
		/// </summary>
		public void ClearScanArea( ) {
			this.param.scanAreaInfo.areaSelected		= false;
			this.param.scanAreaInfo.selectArea.offsetX	= 0;
			this.param.scanAreaInfo.selectArea.offsetY	= 0;
			this.param.scanAreaInfo.selectArea.width	= 0;
			this.param.scanAreaInfo.selectArea.height	= 0;
			this.param.scanAreaInfo.selectArea.unit		= TWDSUI_UNITTYPE.INCH;
			this.param.scanAreaInfo.landscapeScan		= false;

			// The cleared area goes into Save_param at once, without waiting for save.
			this.Save_param.scanAreaInfo				= this.param.scanAreaInfo;
		}

		// 矩形選択状態を解除する。
		public void ClearCurrentSelectedRect( ) {
			// Zeroes only the rectangle in param; areaSelected, unit, landscapeScan and Save_param
			// keep their values.
			this.param.scanAreaInfo.selectArea.offsetX	= 0;
			this.param.scanAreaInfo.selectArea.offsetY	= 0;
			this.param.scanAreaInfo.selectArea.width	= 0;
			this.param.scanAreaInfo.selectArea.height	= 0;
		}

		// 選択エリアをPIXELで取得（ピクチャーボックス上に矩形を描画する時に使用）
		public TWDSUI_SCANAREA GetSelectedAreaInPixel( ) {
			TWDSUI_SCANAREA area = new TWDSUI_SCANAREA( );

			// Reads the confirmed Save_param, not param, and converts with its resolution unless
			// the area is already in pixels.
			if ( Save_param.scanAreaInfo.selectArea.unit != TWDSUI_UNITTYPE.PIXEL ) {
				ScanSizeCalc.CConvertUnit.ConvertToPixles( Save_param.resolution, Save_param.scanAreaInfo.selectArea, out area );
			} else {
				area = Save_param.scanAreaInfo.selectArea;
			}
			return area;
		}

		/// <summary>
		/// 現在の設定によって矩形選択を無効化するかどうかを判定する
		/// </summary>
		/// <returns>無効化ならTrue</returns>
		public bool IsSelectedAreaDisable( ) {
			return this.param.enhanced.autoRotate ||
				       this.param.scanAreaInfo.papertype == TWDSUI_PAPERTYPE.LONGPAPER_NARROW ||
				       this.param.scanAreaInfo.papertype == TWDSUI_PAPERTYPE.LONGPAPER_WIDE ||
				       this.param.enhanced.imageMerge != IMAGEMERGETYPE.MERGE_NONE ||
				       this.param.enhanced.imageDivide != IMAGEDIVIDETYPE.DIVIDE_NONE ||
				       this.param.enhanced.plasticcard ||
				       this.param.enhanced.autocrop;
		}

		public bool ShouldDiscardPrviewArea( TWDSUI_ENHANCEDSCAN enhanced ) {
			// True when any of these five enhanced settings differs from the given ones; other
			// enhanced fields are ignored.
			return this.param.enhanced.autoRotate != enhanced.autoRotate ||
				       this.param.enhanced.rotateImageAngle != enhanced.rotateImageAngle ||
				       this.param.enhanced.imageMerge != enhanced.imageMerge ||
				       this.param.enhanced.imageDivide != enhanced.imageDivide ||
				       this.param.enhanced.plasticcard != enhanced.plasticcard;
		}

		/// <summary>
		/// 指定しているの画像が横長であるか
		/// </summary>
		/// <param name="image">判定する画像</param>
		/// <returns>横長ならTrue</returns>
		public bool IsLandscape( BitmapImage image ) {
			// Any paper type other than A4 or LETTER returns false without looking at the image.
			return ( this.param.scanAreaInfo.papertype == TWDSUI_PAPERTYPE.A4 || this.param.scanAreaInfo.papertype == TWDSUI_PAPERTYPE.LETTER ) && this.IsLandscapeWhenA4orLetter( image );
		}

		private bool IsLandscapeWhenA4orLetter( BitmapImage image ) {
			// At 0 or 180 degrees a wider-than-tall image is landscape; at other angles the test
			// flips, so an 800 by 600 image counts as not landscape.
			if ( this.param.enhanced.rotateImageAngle.Equals( TwDsUiSample.AttributeLoader.MappingId( ORIENTATION.ROT_0 ) ) ||
			     this.param.enhanced.rotateImageAngle.Equals( TwDsUiSample.AttributeLoader.MappingId( ORIENTATION.ROT_180 ) ) ) {
				return image.Width > image.Height;
			} else {
				return image.Height > image.Width;
			}
		}

		public static bool IsLongPaper( TWDSUI_PAPERTYPE type ) {
			return type == TWDSUI_PAPERTYPE.LONGPAPER_NARROW || type == TWDSUI_PAPERTYPE.LONGPAPER_WIDE;
		}
	}
}
