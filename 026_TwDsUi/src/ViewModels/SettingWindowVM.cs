/*
 * Binds the settings window to the scan parameters in SettingWindowModel.param and to the static
 * device capabilities in MainWindow.s_DlgParam.deviceCap. Most check properties read and write a
 * param field directly and raise a notification only when the value actually changes. Initialize
 * derives three enable flags from the current color type and resolution, so it must run after the
 * constructor has set the model. Some visibilities are fixed to Collapsed and the rest follow
 * device capability flags. Auto color and auto size map a check box onto an enum value.
 */
using System.Windows;
using Livet;
using TwDsUi.Models;
using TwDsUi.Views;
using TwDsUiSample;

namespace TwDsUi.ViewModels
{
	public class SettingWindowVM : ViewModel
	{
		/// <summary>
		/// Set by the constructor. Initialize and every param-backed property dereference it, so it
		/// must not be null.
		/// </summary>
		public SettingWindowModel model;

		/* ここから編集可能 */
		public void Initialize()
		{
			// Background removal is enabled per color type from the matching device capability;
			// for example, TRUEGRAY uses trueGray.cap. AUTOCOLOR and any other color type not
			// listed fall to the default and disable it.
			switch(this.model.param.colortype)
			{
				case TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.ERRDIFFUSION:
					this.removeBackgroundEnable = MainWindow.s_DlgParam.deviceCap.backgroundRemoval.errorDiffusion.cap;
				break;

				case TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.TRUEGRAY:
					this.removeBackgroundEnable = MainWindow.s_DlgParam.deviceCap.backgroundRemoval.trueGray.cap;
				break;

				case TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.COLOR24BIT:
					this.removeBackgroundEnable = MainWindow.s_DlgParam.deviceCap.backgroundRemoval.color24bit.cap;
				break;
				case TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.BLACKWHITE:
					this.removeBackgroundEnable = MainWindow.s_DlgParam.deviceCap.backgroundRemoval.blackAndWhite.cap;
				break;

				default:
					this.removeBackgroundEnable = false;
				break;
			}

			// The slider state starts from the stored execute flag. After that,
			// removebackgroundIsChecked keeps the two in step.
			this.RemoveBackgroundSliderEnable = this.model.param.enhanced.backgroundRemoval.execute;
			
			//色の種類がカラーであり、解像度がサポートしていれば
			//ノイズ低減を有効にする
			if ( this.model.param.colortype == TwUiIfDefines.TWDSUI_COLORTYPE.COLOR24BIT )
			{
				// For example, COLOR24BIT at 300 sets the flag and returns early, skipping the
				// false assignment below. COLOR24BIT at 200, or TRUEGRAY at 300, ends with false.
				if ( this.model.param.resolution == 300 ||
					 this.model.param.resolution == 400 ||
					 this.model.param.resolution == 600 )
				{
					this.reduceNoiseEnable = true;
					return;
				}
			}
			// These flags are computed only when Initialize runs. Changing colortype or resolution
			// later through this view model does not recompute them.
			this.reduceNoiseEnable = false;
		}

		public SettingWindowVM(SettingWindowModel model)
		{
			this.model = model;
		}

		private bool _reduceNoiseEnable;
		public bool reduceNoiseEnable
		{
			get
			{
				return this._reduceNoiseEnable;
			}
			set
			{
				if (this._reduceNoiseEnable == value)
				{
					return;
				}
				this._reduceNoiseEnable = value;
				this.RaisePropertyChanged("reduceNoiseEnable");
			}
		}

		/// <summary>
		/// Always Collapsed, whatever the device reports.
		/// </summary>
		public Visibility AutoCropEnable
		{
			get
			{
				return Visibility.Collapsed;
			}
		}

		public Visibility deskewEnable
		{
			get
			{
				return MainWindow.s_DlgParam.deviceCap.deskew.cap ?
					Visibility.Visible : Visibility.Collapsed;
			}
		}

		public Visibility multifeedDetectEnable
		{
			get
			{
				return MainWindow.s_DlgParam.deviceCap.multifeedDetect ?
					Visibility.Visible : Visibility.Collapsed;
			}
		}

		public Visibility autoImageRotationEnable
		{
			get
			{
				return Visibility.Collapsed;
			}
		}

		
		/// <summary>
		/// Visibility follows the overall background removal capability, while
		/// removeBackgroundEnable follows the capability for the current color type.
		/// </summary>
		public Visibility removeBackgroundVisibility
		{
			get
			{
				return MainWindow.s_DlgParam.deviceCap.backgroundRemoval.cap ?
					Visibility.Visible : Visibility.Collapsed;
			}
		}

		private bool _removeBackgroundEnable;
		public bool removeBackgroundEnable
		{
			get
			{
				return this._removeBackgroundEnable;
			}
			set
			{
				if (this._removeBackgroundEnable == value)
				{
					return;
				}
				this._removeBackgroundEnable = value;
				this.RaisePropertyChanged("removeBackgroundEnable");
			}
		}

		public Visibility carrierSheetEnable
		{
			get
			{
				return MainWindow.s_DlgParam.deviceCap.carrierSheet ?
					Visibility.Visible : Visibility.Collapsed;
			}
		}

		public Visibility plasticCardEnable
		{
			get
			{
				return MainWindow.s_DlgParam.deviceCap.plasticCard ?
					Visibility.Visible : Visibility.Collapsed;
			}
		}

		public Visibility DetectEndofPageEnable
		{
			get
			{
				return Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Shown only when the device supports background removal for black and white.
		/// </summary>
		public Visibility removeBackgroundSupportColorsEnable
		{
			get
			{
				return MainWindow.s_DlgParam.deviceCap.backgroundRemoval.blackAndWhite.cap ?
					 Visibility.Visible : Visibility.Collapsed;
			}
		}
		
		public bool autocolorIsChecked
		{
			get
			{
				bool ret = false;
				// Only AUTOCOLOR reads as checked; every other color type reads as unchecked.
				if ( this.model.param.colortype == TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.AUTOCOLOR )
				{
					ret = true;
				}
				return ret;
			}
			set
			{
				if ( true == value )
				{
					if(this.model.param.colortype == TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.AUTOCOLOR)
						return;
					this.model.param.colortype = TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.AUTOCOLOR;
				}
				else
				{
					// Unchecking changes the type only when it is currently AUTOCOLOR, and then
					// always to COLOR24BIT. A type chosen before auto color, such as TRUEGRAY, is
					// not restored.
					if (this.model.param.colortype != TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.AUTOCOLOR)
						return;
					this.model.param.colortype = TwDsUiSample.TwUiIfDefines.TWDSUI_COLORTYPE.COLOR24BIT;
				}
				   // Both early returns skip this, so a notification follows only an actual change
				   // of color type.
				   this.RaisePropertyChanged("autocolorIsChecked");
			}
		}

		public bool removebackgroundIsChecked
		{
			get
			{
				return this.model.param.enhanced.backgroundRemoval.execute;
			}
			set
			{
				if (this.model.param.enhanced.backgroundRemoval.execute == value)
				{
					return;
				}
				this.model.param.enhanced.backgroundRemoval.execute = value;

				//背景除去のスライダーの有効性も輝度ごみ除去に合わせて更新
				this.RemoveBackgroundSliderEnable = value;

				this.RaisePropertyChanged("removebackgroundIsChecked");
			}
		}

		public int Removebackgroundlevel
		{
			get
			{
				return this.model.param.enhanced.backgroundRemoval.level;
			}
			set
			{
				if (this.model.param.enhanced.backgroundRemoval.level == value)
				{
					return;
				}
				// Stored as given, with no range check in this setter.
				this.model.param.enhanced.backgroundRemoval.level = value;
				this.RaisePropertyChanged("Removebackgroundlevel");
			}
		}

		public bool reduceNoiseIsChecked
		{
			get
			{
				return this.model.param.enhanced.reduceNoise;
			}
			set
			{
				if (this.model.param.enhanced.reduceNoise == value)
				{
					return;
				}
				this.model.param.enhanced.reduceNoise = value;
				this.RaisePropertyChanged("reduceNoiseIsChecked");
			}
		}

		public bool autocropIsChecked
		{
			get
			{
				return this.model.param.enhanced.autocrop;
			}
			set
			{
				if (this.model.param.enhanced.autocrop == value)
				{
					return;
				}
				this.model.param.enhanced.autocrop = value;
				this.RaisePropertyChanged("autocropIsChecked");
			}
		}

		public bool autosizeIsChecked
		{
			get
			{
				bool ret = false;
				// Only AUTOSIZE reads as checked, so a DEVICEMAX or any other paper type shows as
				// unchecked.
				if ( this.model.param.scanAreaInfo.papertype == TwDsUiSample.TwUiIfDefines.TWDSUI_PAPERTYPE.AUTOSIZE )
				{
					ret = true;
				}
				return ret;
			}
			// Unchecking leaves auto size for the device's maximum area.
			set
			{
				if ( true == value )
				{
					if (this.model.param.scanAreaInfo.papertype == TwDsUiSample.TwUiIfDefines.TWDSUI_PAPERTYPE.AUTOSIZE)
						return;
					this.model.param.scanAreaInfo.papertype = TwDsUiSample.TwUiIfDefines.TWDSUI_PAPERTYPE.AUTOSIZE;
				}
				else
				{
					// Unchecking leaves any paper type other than AUTOSIZE untouched and raises no
					// notification.
					if (this.model.param.scanAreaInfo.papertype != TwDsUiSample.TwUiIfDefines.TWDSUI_PAPERTYPE.AUTOSIZE)
						return;
					this.model.param.scanAreaInfo.papertype = TwDsUiSample.TwUiIfDefines.TWDSUI_PAPERTYPE.DEVICEMAX;
				}
				this.RaisePropertyChanged("autosizeIsChecked");
			}
		}

		public bool deskewIsChecked
		{
			get
			{
				return this.model.param.enhanced.deskew;
			}
			set
			{
				if (this.model.param.enhanced.deskew == value)
				{
					return;
				}
				this.model.param.enhanced.deskew = value;
				this.RaisePropertyChanged("deskewIsChecked");
			}
		}

		public bool autorotateIsChecked
		{
			get
			{
				return this.model.param.enhanced.autoRotate;
			}
			set
			{
				if (this.model.param.enhanced.autoRotate == value)
				{
					return;
				}
				this.model.param.enhanced.autoRotate = value;
				this.RaisePropertyChanged("autorotateIsChecked");
			}
		}

		public int autoRotateLangId
		{
			get
			{
				// A raw language ID, stored and compared as given without checking it against any
				// list.
				return this.model.param.enhanced.autoRotateLangId;
			}
			set
			{
				if (this.model.param.enhanced.autoRotateLangId == value)
				{
					return;
				}
				this.model.param.enhanced.autoRotateLangId = value;
				this.RaisePropertyChanged("autoRotateLangId");
			}
		}

		public bool autoLengthDetectIsChecked
		{
			get
			{
				return this.model.param.enhanced.detectEndOfPage;
			}
			set
			{
				if (this.model.param.enhanced.detectEndOfPage == value)
				{
					return;
				}
				this.model.param.enhanced.detectEndOfPage = value;
				this.RaisePropertyChanged("autoLengthDetectIsChecked");
			}
		}

		/// <summary>
		/// View-only state that is not stored in the model. It is set by Initialize and by
		/// removebackgroundIsChecked.
		/// </summary>
		private bool _RemoveBackgroundSliderEnable;
		public bool RemoveBackgroundSliderEnable
		{
			get
			{
				return this._RemoveBackgroundSliderEnable;
			}
			set
			{
				if (this._RemoveBackgroundSliderEnable == value)
				{
					return;
				}
				this._RemoveBackgroundSliderEnable = value;
				this.RaisePropertyChanged("RemoveBackgroundSliderEnable");
			}
		}

		/// <summary>
		/// This and the check properties below pass their flag straight through to param.enhanced.
		/// Their enable or visibility comes from the separate capability-driven properties above.
		/// </summary>
		public bool multifeedDetectIsChecked
		{
			get
			{
				return this.model.param.enhanced.multifeedDetect;
			}
			set
			{
				if (this.model.param.enhanced.multifeedDetect == value)
				{
					return;
				}
				this.model.param.enhanced.multifeedDetect = value;
				this.RaisePropertyChanged("multifeedDetectIsChecked");
			}
		}

		public bool blankremoveIsChecked
		{
			get
			{
				// Backed by the removeBlank flag nested under blankRemoval in the enhanced
				// parameters.
				return this.model.param.enhanced.blankRemoval.removeBlank;
			}
			set
			{
				if (this.model.param.enhanced.blankRemoval.removeBlank == value)
				{
					return;
				}
				this.model.param.enhanced.blankRemoval.removeBlank = value;
				this.RaisePropertyChanged("blankremoveIsChecked");
			}
		}

		public bool carriersheetIsChecked
		{
			get
			{
				return this.model.param.enhanced.carriersheet;
			}
			set
			{
				if (this.model.param.enhanced.carriersheet == value)
				{
					return;
				}
				this.model.param.enhanced.carriersheet = value;
				this.RaisePropertyChanged("carriersheetIsChecked");
			}
		}

		public bool plasticcardIsChecked
		{
			get
			{
				// Written regardless of plasticCardEnable; hiding the control does not clear a
				// flag that is already set.
				return this.model.param.enhanced.plasticcard;
			}
			set
			{
				if (this.model.param.enhanced.plasticcard == value)
				{
					return;
				}
				this.model.param.enhanced.plasticcard = value;
				this.RaisePropertyChanged("plasticcardIsChecked");
			}
		}

		/* ここまで編集可能 */
	}
}
