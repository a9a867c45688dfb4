/*
 * Exposes one scanner parameter block and one device capability block to an advanced-settings
 * screen as bindable properties, built on Livet's NotificationObject. Most properties read and
 * write a field inside param.enhanced directly, and they raise a change notification only when the
 * stored value actually differs. Lengths are kept in param as integers scaled by UINT (100 when
 * metric, 1000 otherwise). For that reason the constructor first converts the line-removal,
 * edge-cut and edge-fill values into the current unit system, before any getter divides by UINT.
 * Changing the carrier sheet, deskew, end-of-page, plastic card or multifeed settings reruns
 * EnableManeger, which recomputes the mutually exclusive enabled flags and the warning-icon
 * visibilities from the whole parameter block.
 */
using System;
using System.Linq;
using System.Windows;
using Livet;
using Livet.Commands;
using Livet.EventListeners;

using TwDsUiSample;
using static TwDsUiSample.TwUiIfDefines;
using ScanSizeCalc;

namespace TwDsUi.Models
{
    /// <summary>
    /// Edits land in the public param field, so that is where the edited values can be read back.
    /// DevCaps must be set before EnableManeger first runs, because several enabled and icon rules
    /// read device capabilities.
    /// </summary>
    public class AdvancedSettingsModel : NotificationObject
    {
        /// <summary>
        /// Working copy of the scanner parameters. Every setter below writes into it. After
        /// construction, its line-removal, edge-cut and edge-fill values are expressed in the
        /// current unit system.
        /// </summary>
        public TwDsUiSample.TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS param;

        public bool IsMetric
        {
            // UINT and the constructor's unit conversion are both computed once from this same
            // flag. The scaled getters therefore stay consistent only while the flag keeps the
            // value it had at construction.
            get { return App.IsMetric; }
        }

        //値、最大、最小の変換用
        private double m_ganmal = 0;
        /// <summary>
        /// Scale between the integers stored in param and the decimals shown in the UI. Example: a
        /// metric edge-cut top of 2.5 is stored as 250, and an inch value of 0.12 is stored as 120.
        /// </summary>
        private double UINT = (App.IsMetric == true) ? 100 : 1000;

        /// <summary>
        /// Raw text of the gamma text box. It is kept apart from manualGamma so that partially
        /// typed input can be held without being applied.
        /// </summary>
        private string _txtColorToneGamma;

        private double _EdgeFillMaxVal;
        private double _EdgeFillMinVal;

        private double _LineRemoveMaxVal;
        private double _LineRemoveMinVal;

        private double _LineRemovedashedLengthMax;
        private double _LineRemovedashedLengthMin;

        private double _StepVal;

        /// <summary>
        /// Enabled flags start true. EnableManeger overwrites EdgeEnhanceEnabled, but
        /// ColorToneEnabled keeps this value unless it is assigned from outside the class.
        /// </summary>
        private bool _EdgeEnhanceEnabled = true;
        private bool _ColorToneEnabled = true;

        //初期値はユーザきめ撃ち
        private TWDSUI_UNITTYPE EdgeFillUnit = App.IsMetric == true ? TWDSUI_UNITTYPE.MM : TWDSUI_UNITTYPE.INCH;
        private TWDSUI_UNITTYPE _LineRemoveUnit = App.IsMetric == true ? TWDSUI_UNITTYPE.MM : TWDSUI_UNITTYPE.INCH;

        /// <summary>
        /// Backing flag for xferCountIsCK. It starts false, so the constructor's assignment writes
        /// param only when the stored count is 1.
        /// </summary>
        private bool _xferCountIsCK;

        /// <summary>
        /// Enabled flags for the features that exclude each other with carrier sheet. EnableManeger
        /// recomputes all five in the constructor and again whenever one of their check boxes
        /// changes.
        /// </summary>
        private bool _AutoDeskewEnabled = true;
        private bool _DetectEndOfPageEnabled = true;
        private bool _CarrierSheetEnabled = true;
        private bool _PlasticcardEnable = true;
        private bool _MultifeedDetectEnabled = true;

        /// <summary>
        /// Initial visibilities of the warning icons. EnableManeger runs in the constructor and
        /// assigns every one of these sixteen fields, so these defaults never survive construction.
        /// </summary>
        private Visibility _AutoDeskewIcon = Visibility.Hidden;
        private Visibility _DetectEndOfPageIcon = Visibility.Hidden;
        private Visibility _EdgeFillAutoIcon = Visibility.Hidden;
        private Visibility _ReduceNoiseIcon = Visibility.Hidden;
        private Visibility _CarriersheetIcon = Visibility.Hidden;
        private Visibility _PlasticCardIcon = Visibility.Hidden;
        private Visibility _MonoThresholdIcon = Visibility.Hidden;
        private Visibility _GrayscaleAdjustmentIcon = Visibility.Hidden;
        private Visibility _ColorToneIcon = Visibility.Hidden;
        private Visibility _ThickTextIcon = Visibility.Hidden;
        private Visibility _DotTextCombineIcon = Visibility.Hidden;
        private Visibility _LineRemovalIcon = Visibility.Hidden;
        private Visibility _DustRemovalIcon = Visibility.Hidden;
        private Visibility _EdgeEnhanceIcon = Visibility.Visible;
        private Visibility _MultifeedDetectIcon = Visibility.Hidden;
        private Visibility _IsVisibilityBlankRemovalIcon = Visibility.Hidden;

        public AdvancedSettingsModel(TwDsUiSample.TwUiIfDefines.TWDSUI_SCANNER_PARAMETERS param,
                                     TwDsUiSample.TwUiIfDefines.TWDSUI_SCANNER_CAPABILITIES devCpas)
        {
            // Capabilities are assigned first because EnableManeger, called at the end of the
            // constructor, reads them through IsResolutionExceedingLimit.
            DevCaps = devCpas;

            this.param = param;
            // Seeds the gamma text from the stored integer gamma, which holds hundredths: a
            // manualGamma of 220 gives the text 2.2.
            txtColorToneGamma = "" + (this.param.enhanced.colorTone.manualGamma / 100.0);

            //取り出した値の単位が現在の単位と異なる場合は現在の単位に変換する
            TWDSUI_UNITTYPE matchtype = (TWDSUI_UNITTYPE)(IsMetric == true ? 1 : 0);
            // Conversion has to happen here, because getters such as LineRemoveMinLength divide
            // the stored integer by UINT and would show wrong numbers while the value is still in
            // the other unit. The matchtype cast maps metric to 1 and anything else to 0. Each of
            // the three blocks converts its values and then rewrites that block's unit, so the
            // conversion is not applied twice.
            if (this.param.enhanced.lineRemove.unit != matchtype)
            {
                ulong wDashedlength, wMinlength;

                // Line-removal lengths are unsigned, so they are widened to ulong for CConvertUnit
                // and narrowed back to uint afterwards.
                ScanSizeCalc.CConvertUnit.ConvertUnit((ulong)this.param.enhanced.lineRemove.dashedLength, this.param.enhanced.lineRemove.unit, out wDashedlength, matchtype);
                ScanSizeCalc.CConvertUnit.ConvertUnit((ulong)this.param.enhanced.lineRemove.minLength, this.param.enhanced.lineRemove.unit, out wMinlength, matchtype);
                this.param.enhanced.lineRemove.dashedLength = (uint)wDashedlength;
                this.param.enhanced.lineRemove.minLength = (uint)wMinlength;
                this.param.enhanced.lineRemove.unit = matchtype;
            }
            if (matchtype != this.param.enhanced.edgeCut.unit)
            {
                // Edge-cut margins can be stored negative (see EdgeCutSign), so the signed
                // conversion variant is used here, while the edge-fill margins below use the plain
                // one.
                ScanSizeCalc.CConvertUnit.ConvertUnit_negative(this.param.enhanced.edgeCut.rect, this.param.enhanced.edgeCut.unit, out this.param.enhanced.edgeCut.rect, matchtype);
                this.param.enhanced.edgeCut.unit = matchtype;
            }
            if (matchtype != this.param.enhanced.edgeFill.margin.unit)
            {
                ScanSizeCalc.CConvertUnit.ConvertUnit(this.param.enhanced.edgeFill.margin.rect, this.param.enhanced.edgeFill.margin.unit, out this.param.enhanced.edgeFill.margin.rect, matchtype);
                this.param.enhanced.edgeFill.margin.unit = matchtype;
            }
            // Any stored count other than 1 leaves the box unchecked. When the count is 1, the
            // property setter writes 1 back. Any other count stays untouched, because the backing
            // flag is already false and the setter sees no change.
            xferCountIsCK = (this.param.enhanced.xferCount == 1) ? true : false;

            // Computes the initial enabled flags and icon visibilities. It relies on param already
            // being converted and DevCaps already being set.
            EnableManeger();
        }

        /// <summary>
        /// Device capability block, read-only from outside. It supplies slider ranges, the edge-cut
        /// sign, the deskew resolution limit and the feature-support queries at the end of the
        /// class.
        /// </summary>
        public TWDSUI_SCANNER_CAPABILITIES DevCaps
        {
            get;
            private set;
        }

        //空きページ除去のチェック
        public bool removeBlankIsCk
        {
            // Like most setters in this class, this writes straight into param and notifies only
            // on change, so writing back the same value raises nothing.
            set
            {
                if (param.enhanced.blankRemoval.removeBlank != value)
                {
                    param.enhanced.blankRemoval.removeBlank = value;
                    // The string passed must match the property name exactly, or bound controls
                    // will not refresh; the same rule holds for every string notification in this
                    // class.
                    this.RaisePropertyChanged("removeBlankIsCk");
                }
            }
            get { return param.enhanced.blankRemoval.removeBlank; }

        }

        //空きページ除去の濃度判定レベル
        public int removeBlankLevel
        {
            set
            {
                // The level is an int and is not clamped here; any range limit has to come from
                // the caller.
                if (param.enhanced.blankRemoval.level != value)
                {
                    param.enhanced.blankRemoval.level = value;
                    this.RaisePropertyChanged("removeBlankLevel");
                }
            }
            get { return param.enhanced.blankRemoval.level; }
        }

        //空きページ除去の判定結果画像を出力する
        public bool removeBlankshowResult
        {
            set
            {
                if (param.enhanced.blankRemoval.showResult != value)
                {
                    param.enhanced.blankRemoval.showResult = value;
                    this.RaisePropertyChanged("removeBlankshowResult");
                }

            }
            get { return param.enhanced.blankRemoval.showResult; }
        }

        //ごみ除去のチェックボックス
        public bool dustRemovalreduce
        {
            set
            {
                if (param.enhanced.dustRemoval.execute != value)
                {
                    // Maps to the dust-removal execute flag. The level below is stored and kept
                    // even while execution is off.
                    param.enhanced.dustRemoval.execute = value;
                    this.RaisePropertyChanged("dustRemovalreduce");
                }

            }
            get { return param.enhanced.dustRemoval.execute; }
        }

        //ごみ除去のレベル調整
        public int dustRemovallevel
        {
            set
            {
                if (param.enhanced.dustRemoval.level != value)
                {
                    param.enhanced.dustRemoval.level = value;
                    this.RaisePropertyChanged("dustRemovallevel");
                }

            }
            get { return param.enhanced.dustRemoval.level; }
        }

        public int monoColorDetectLevel
        {
            set
            {
                // Both auto-colour detection levels live in param.enhanced.autoColorLevel, and
                // this class applies no range check to either.
                if (param.enhanced.autoColorLevel.monoColorDetectLevel != value)
                {
                    param.enhanced.autoColorLevel.monoColorDetectLevel = value;
                    this.RaisePropertyChanged("monoColorDetectLevel");
                }
            }
            get { return param.enhanced.autoColorLevel.monoColorDetectLevel; }
        }

        public int monoGrayDetectLevel
        {
            set
            {
                if (param.enhanced.autoColorLevel.monoGrayDetectLevel != value)
                {
                    param.enhanced.autoColorLevel.monoGrayDetectLevel = value;
                    this.RaisePropertyChanged("monoGrayDetectLevel");
                }
            }
            get { return param.enhanced.autoColorLevel.monoGrayDetectLevel; }
        }

        //文字の太さ調整のチェックボックス
        public bool ThickTextIsCK
        {
            set
            {
                if (param.enhanced.thickText.execute != value)
                {
                    param.enhanced.thickText.execute = value;
                    this.RaisePropertyChanged("ThickTextIsCK");
                }
            }
            get { return param.enhanced.thickText.execute; }
        }

        //文字の太さ調整の省令Levelタブ
        public int ThickTextLevel
        {
            set
            {
                if (param.enhanced.thickText.level != value)
                {
                    param.enhanced.thickText.level = value;
                    this.RaisePropertyChanged("ThickTextLevel");
                }
            }
            get { return param.enhanced.thickText.level; }
        }

        //網点の文字化チェックボックス
        public bool DotTextCombineIsCK
        {
            set
            {
                if (param.enhanced.dotTextCombine != value)
                {
                    param.enhanced.dotTextCombine = value;
                    this.RaisePropertyChanged("DotTextCombineIsCK");
                }
            }
            get { return param.enhanced.dotTextCombine; }
        }

        //黒白反転チェック
        public bool BWInversion
        {
            set
            {
                if (param.enhanced.blackWhiteInversion != value)
                {
                    // Black/white inversion is a single bool on enhanced. No rule in EnableManeger
                    // depends on it or shows an icon for it.
                    param.enhanced.blackWhiteInversion = value;
                    this.RaisePropertyChanged("BWInversion");
                }

            }
            get { return param.enhanced.blackWhiteInversion; }
        }

        //エッジ強調
        public bool EdgeEnhanceIsCK
        {
            set
            {
                if (param.enhanced.edgeEnhance.execute != value)
                {
                    param.enhanced.edgeEnhance.execute = value;
                    this.RaisePropertyChanged("EdgeEnhanceIsCK");
                }
            }
            get { return param.enhanced.edgeEnhance.execute; }
        }

        /// <summary>
        /// EnableManeger sets this false for long paper but leaves EdgeEnhanceIsCK as it is, so
        /// param can still hold edge enhancement as checked.
        /// </summary>
        public bool EdgeEnhanceEnabled
        {
            set
            {
                if (_EdgeEnhanceEnabled != value)
                {
                    _EdgeEnhanceEnabled = value;
                    this.RaisePropertyChanged("EdgeEnhanceEnabled");
                }
            }
            get { return _EdgeEnhanceEnabled; }
        }

        public int EdgeEnhanceLevel
        {
            set
            {
                if (param.enhanced.edgeEnhance.level != value)
                {
                    // The level is stored even when EdgeEnhanceEnabled is false; the enabled flag
                    // only gates the UI and is not consulted here.
                    param.enhanced.edgeEnhance.level = value;
                    this.RaisePropertyChanged("EdgeEnhanceLevel");
                }
            }
            get { return param.enhanced.edgeEnhance.level; }
        }

        //2値しきい値
        public int monoThresholdLevel
        {
            set
            {
                if (param.enhanced.monoThreshold != value)
                {
                    // The threshold is stored even while MonoThresholdIcon warns that the colour
                    // type is not plain black and white.
                    param.enhanced.monoThreshold = value;
                    this.RaisePropertyChanged("monoThresholdLevel");
                }
            }
            get { return param.enhanced.monoThreshold; }
        }

        //誤差拡散トーンの明るさ
        public int ErrorDiffusionToneBrightness
        {
            set
            {
                if (param.enhanced.diffusionTone.brightness != value)
                {
                    // Brightness and the contrast below share the diffusionTone group and are
                    // independent of the colour-tone settings further down.
                    param.enhanced.diffusionTone.brightness = value;
                    this.RaisePropertyChanged("ErrorDiffusionToneBrightness");
                }
            }
            get { return param.enhanced.diffusionTone.brightness; }
        }

        //誤差拡散トーンのコントラスト
        public int ErrorDiffusionContrast
        {
            set
            {
                if (param.enhanced.diffusionTone.contrast != value)
                {
                    param.enhanced.diffusionTone.contrast = value;
                    this.RaisePropertyChanged("ErrorDiffusionContrast");
                }
            }
            get { return param.enhanced.diffusionTone.contrast; }
        }

        //色調整:自動補正有効チェック
        public enum RADIOBUTTONISCK
        {
            TRUE,
            FALSE
        }
        public RADIOBUTTONISCK AutoToneIsCK
        {
            set
            {
                // Convert.ToBoolean parses the enum name, so RADIOBUTTONISCK.TRUE becomes true and
                // FALSE becomes false; the enum thereby picks between the Auto and Custom tone
                // methods.
                if (Convert.ToBoolean(value.ToString()) == true)
                {
                    // RadioButtonが無効になっているとMethodへ反映させない
                    if (param.enhanced.colorTone.method == TWDSUI_ColorToneAdjustmentMethod.Auto)
                    { return; }

                    param.enhanced.colorTone.method = TWDSUI_ColorToneAdjustmentMethod.Auto;
                }
                else
                {
                    // RadioButtonが無効になっているとMethodへ反映させない
                    if (param.enhanced.colorTone.method == TWDSUI_ColorToneAdjustmentMethod.Custom)
                    { return; }

                    param.enhanced.colorTone.method = TWDSUI_ColorToneAdjustmentMethod.Custom;
                }
                // AutoToneSliderEnabled is derived from the method, so it is notified together
                // with AutoToneIsCK; without the second notification the manual sliders would keep
                // their old enabled state.
                this.RaisePropertyChanged("AutoToneIsCK");
                this.RaisePropertyChanged("AutoToneSliderEnabled");
            }
            get
            {
                // Any method other than Auto reads as FALSE, not only Custom.
                if (param.enhanced.colorTone.method == TWDSUI_ColorToneAdjustmentMethod.Auto)
                {
                    return RADIOBUTTONISCK.TRUE;
                }
                return RADIOBUTTONISCK.FALSE;
            }
        }

        //色調整：自動補正値チェック

        public bool AutoToneSliderEnabled
        {
            // Manual sliders are enabled for any method except Auto. This property has no setter
            // and is refreshed only through the notification raised by AutoToneIsCK.
            get { return !(param.enhanced.colorTone.method == TWDSUI_ColorToneAdjustmentMethod.Auto); }
        }
        //色調整：　明度
        public int ColorToneBrightness
        {
            set
            {
                if (param.enhanced.colorTone.manualBrightness != value)
                {
                    // Manual brightness, contrast, shadow, highlight and gamma are stored whatever
                    // the Auto/Custom method is; the method only changes whether the controls are
                    // enabled.
                    param.enhanced.colorTone.manualBrightness = value;
                    this.RaisePropertyChanged("ColorToneBrightness");
                }
            }
            get { return param.enhanced.colorTone.manualBrightness; }
        }

        //色調整：　コントラスト
        public int ColorToneContrast
        {
            set
            {
                if (param.enhanced.colorTone.manualContrast != value)
                {
                    param.enhanced.colorTone.manualContrast = value;
                    this.RaisePropertyChanged("ColorToneContrast");
                }
            }
            get { return param.enhanced.colorTone.manualContrast; }
        }

        //色調整：　シャドウ、
        public int ColorToneShadow
        {
            set
            {
                if (param.enhanced.colorTone.manualShadow != value)
                {
                    param.enhanced.colorTone.manualShadow = value;
                    //シャドウがハイライトを超えた際の補正
                    if (ColorToneShadow >= ColorToneHighlight)
                    {
                        // Keeps highlight strictly above shadow by pushing highlight one step up:
                        // setting shadow to 200 while highlight is 200 moves highlight to 201.
                        // This goes through the ColorToneHighlight setter, whose own check then
                        // finds shadow below highlight and stops, so the two setters do not call
                        // each other again. No upper bound is applied here.
                        ColorToneHighlight = ColorToneShadow + 1;
                        this.RaisePropertyChanged("ColorToneHighlight");
                    }
                    this.RaisePropertyChanged("ColorToneShadow");
                }
            }
            get { return param.enhanced.colorTone.manualShadow; }
        }


        //色調整：　ハイライト
        public int ColorToneHighlight
        {
            set
            {
                if (param.enhanced.colorTone.manualHighlight != value)
                {
                    param.enhanced.colorTone.manualHighlight = value;

                    //ハイライトがシャドウを超えた際の補正
                    if (ColorToneShadow >= ColorToneHighlight)
                    {
                        // Mirror rule for the highlight side: setting highlight to 50 while shadow
                        // is 60 moves shadow down to 49 through its setter, whose check then sees
                        // 49 below 50 and stops.
                        ColorToneShadow = ColorToneHighlight - 1;
                        this.RaisePropertyChanged("ColorToneHighlight");
                    }
                    this.RaisePropertyChanged("ColorToneHighlight");
                }
            }
            get { return param.enhanced.colorTone.manualHighlight; }
        }

        // ガンマ値
        public double doubleColorToneGamma
        {
            set
            {
                // Gamma is kept in param as hundredths: 1.25 becomes 125 and 1.234 rounds to 123.
                // This setter notifies even when the value is unchanged, and it raises neither
                // ColorToneGamma nor txtColorToneGamma.
                param.enhanced.colorTone.manualGamma = (int)Math.Round(value * 100.0);
                m_ganmal = value;
                RaisePropertyChanged("doubleColorToneGamma");
            }

            get
            {
                // Reading back 125 gives 1.25. The getter always derives from manualGamma and
                // never consults m_ganmal.
                return (double)(param.enhanced.colorTone.manualGamma / 100.0);
            }
        }

        public string txtColorToneGamma
        {
            set
            {
                if (_txtColorToneGamma != value)
                {
                    _txtColorToneGamma = value;
                    double d = 0;
                    // Text that starts or ends with a dot, such as "1." or ".5", or text that does
                    // not parse, is stored and notified but not applied, so the gamma keeps its
                    // previous value until the input is complete. "1.5" is applied as 150
                    // hundredths.
                    if (!_txtColorToneGamma.EndsWith(".") && !_txtColorToneGamma.StartsWith(".") &&
                        double.TryParse(_txtColorToneGamma, out d))
                    {
                        doubleColorToneGamma = d;
                    }
                    RaisePropertyChanged("txtColorToneGamma");
                }
            }

            get
            {
                return _txtColorToneGamma;
            }
        }

        /// <summary>
        /// Integer view of the same manualGamma that doubleColorToneGamma scales. The two
        /// properties share storage, but each raises only its own notification.
        /// </summary>
        public int ColorToneGamma
        {
            set
            {
                if (param.enhanced.colorTone.manualGamma != value)
                {
                    param.enhanced.colorTone.manualGamma = value;
                    this.RaisePropertyChanged("ColorToneGamma");
                }
            }

            get
            {
                return param.enhanced.colorTone.manualGamma;
            }

        }

        /// <summary>
        /// EnableManeger does not touch this flag; it changes only when assigned through this
        /// setter from outside.
        /// </summary>
        public bool ColorToneEnabled
        {
            set
            {
                if (_ColorToneEnabled != value)
                {
                    _ColorToneEnabled = value;
                    this.RaisePropertyChanged("ColorToneEnabled");
                }
            }
            get { return _ColorToneEnabled; }
        }


        public bool SmoothingBleedThroughIsCK
        {
            set
            {
                if (param.enhanced.smoothing.bleedThrough != value)
                {
                    // Bleed-through and background removal are separate flags that share the
                    // single smoothing level below.
                    param.enhanced.smoothing.bleedThrough = value;
                    this.RaisePropertyChanged("SmoothingBleedThroughIsCK");
                }
            }
            get
            {
                return param.enhanced.smoothing.bleedThrough;
            }
        }

        public bool SmoothingBackgroundRemovalIsCK
        {
            set
            {
                if (param.enhanced.smoothing.backgroundRemoval != value)
                {
                    param.enhanced.smoothing.backgroundRemoval = value;
                    this.RaisePropertyChanged("SmoothingBackgroundRemovalIsCK");
                }
            }
            get
            {
                return param.enhanced.smoothing.backgroundRemoval;
            }
        }

        public int SmoothingLevel
        {
            set
            {
                if (param.enhanced.smoothing.level != value)
                {
                    param.enhanced.smoothing.level = value;
                    this.RaisePropertyChanged("SmoothingLevel");
                }
            }
            get
            {
                return param.enhanced.smoothing.level;
            }
        }

        public bool PunchRemoveIsCK
        {
            set
            {
                if (param.enhanced.punchHoleRemove.remove != value)
                {
                    param.enhanced.punchHoleRemove.remove = value;
                    this.RaisePropertyChanged("PunchRemoveIsCK");
                }
            }
            get
            {
                return param.enhanced.punchHoleRemove.remove;
            }
        }

        /// <summary>
        /// Uses the same SELECTCOLOR type as EdgeFillColor but a separate field in param.
        /// </summary>
        public SELECTCOLOR PunchRemoveFillColor
        {
            set
            {
                if (param.enhanced.punchHoleRemove.fillColor != value)
                {
                    param.enhanced.punchHoleRemove.fillColor = value;
                    this.RaisePropertyChanged("PunchRemoveFillColor");
                }
            }
            get
            {
                return param.enhanced.punchHoleRemove.fillColor;
            }
        }

        public bool QuietModeIsCK
        {
            set
            {
                if (param.enhanced.quietMode != value)
                {
                    param.enhanced.quietMode = value;
                    this.RaisePropertyChanged("QuietModeIsCK");
                }
            }
            get
            {
                return param.enhanced.quietMode;
            }
        }

        public bool EdgeCutIsCK
        {
            set
            {
                if (param.enhanced.edgeCut.adjust != value)
                {
                    // Edge-cut adjustment flag. The four margins below are stored whether it is on
                    // or off.
                    param.enhanced.edgeCut.adjust = value;
                    this.RaisePropertyChanged("EdgeCutIsCK");
                }
            }
            get
            {
                return param.enhanced.edgeCut.adjust;
            }
        }

        /// <summary>
        /// The sign is applied on both write and read when the device reports a reversed panel
        /// sign. Example, metric and reversed: entering 1.5 stores -150, and reading gives -150 /
        /// 100 × -1 = 1.5, so the UI shows the same sign the user typed.
        /// </summary>
        private int EdgeCutSign
        {
            get { return (DevCaps.edgeCut.isReversedSignOfDevicePanel == true) ? -1 : +1; }
        }

        //エッジカット上
        public double EdgeCutTop
        {
            set
            {
                // The new value is rounded to a stored integer before comparing, so a change
                // smaller than half a stored unit (0.005 when metric, 0.0005 otherwise) leaves the
                // field as it is and notifies nothing.
                if (param.enhanced.edgeCut.rect.top != (int)Math.Round(value * UINT * EdgeCutSign))
                {
                    param.enhanced.edgeCut.rect.top = (int)Math.Round(value * UINT * EdgeCutSign);
                    this.RaisePropertyChanged("EdgeCutTop");
                }
            }
            get
            {
                return ((double)param.enhanced.edgeCut.rect.top / UINT) * EdgeCutSign;
            }

        }

        //エッジカット下
        public double EdgeCutBottom
        {
            set
            {
                if (param.enhanced.edgeCut.rect.bottom != (int)Math.Round(value * UINT * EdgeCutSign))
                {
                    param.enhanced.edgeCut.rect.bottom = (int)Math.Round(value * UINT * EdgeCutSign);
                    this.RaisePropertyChanged("EdgeCutBottom");
                }
            }
            get
            {
                return ((double)param.enhanced.edgeCut.rect.bottom / UINT) * EdgeCutSign;
            }

        }

        //エッジカット左
        public double EdgeCutLeft
        {
            set
            {
                if (param.enhanced.edgeCut.rect.left != (int)Math.Round(value * UINT * EdgeCutSign))
                {
                    param.enhanced.edgeCut.rect.left = (int)Math.Round(value * UINT * EdgeCutSign);
                    this.RaisePropertyChanged("EdgeCutLeft");
                }
            }
            get
            {
                return ((double)param.enhanced.edgeCut.rect.left / UINT) * EdgeCutSign;
            }

        }

        //エッジカット右
        public double EdgeCutRight
        {
            set
            {
                // The stored int is compared as a double here, which gives the same result as the
                // integer comparisons used for the other three edges.
                if ((double)param.enhanced.edgeCut.rect.right != (int)Math.Round((value * UINT * EdgeCutSign)))
                {
                    param.enhanced.edgeCut.rect.right = (int)Math.Round((value) * UINT * EdgeCutSign);
                    this.RaisePropertyChanged("EdgeCutRight");
                }
            }
            get
            {
                return ((double)(param.enhanced.edgeCut.rect.right) / UINT) * EdgeCutSign;
            }
        }

        public bool EdgeFillAutoIsCK
        {
            set
            {
                if (param.enhanced.edgeFill.automatic != value)
                {
                    // Automatic filling and specified-area filling are separate flags in param;
                    // this class does not clear one when the other is set.
                    param.enhanced.edgeFill.automatic = value;
                    this.RaisePropertyChanged("EdgeFillAutoIsCK");
                }
            }
            get
            {
                return param.enhanced.edgeFill.automatic;
            }
        }

        public bool EdgeFillCustomIsCK
        {
            set
            {
                if (param.enhanced.edgeFill.specifiedArea != value)
                {
                    param.enhanced.edgeFill.specifiedArea = value;
                    this.RaisePropertyChanged("EdgeFillCustomIsCK");
                }
            }
            get
            {
                return param.enhanced.edgeFill.specifiedArea;
            }
        }

        public SELECTCOLOR EdgeFillColor
        {
            set
            {
                if (param.enhanced.edgeFill.color != value)
                {
                    param.enhanced.edgeFill.color = value;
                    this.RaisePropertyChanged("EdgeFillColor");
                }
            }
            get
            {
                return param.enhanced.edgeFill.color;
            }
        }

        public double EdgeFillTop
        {
            set
            {
                // Edge-fill margins use the same UINT scaling as edge cut but no sign flip: 1.2
                // when metric is stored as 120.
                if (param.enhanced.edgeFill.margin.rect.top != (int)Math.Round(value * UINT))
                {
                    param.enhanced.edgeFill.margin.rect.top = (int)Math.Round(value * UINT);
                    this.RaisePropertyChanged("EdgeFillTop");
                }
            }
            get
            {
                return ((double)param.enhanced.edgeFill.margin.rect.top / UINT);
            }

        }

        public double EdgeFillBottom
        {
            set
            {
                if (param.enhanced.edgeFill.margin.rect.bottom != (int)Math.Round(value * UINT))
                {
                    param.enhanced.edgeFill.margin.rect.bottom = (int)Math.Round(value * UINT);
                    this.RaisePropertyChanged("EdgeFillBottom");
                }
            }
            get
            {
                return ((double)param.enhanced.edgeFill.margin.rect.bottom / UINT);
            }

        }

        public double EdgeFillLeft
        {
            set
            {
                if (param.enhanced.edgeFill.margin.rect.left != (int)Math.Round(value * UINT))
                {
                    param.enhanced.edgeFill.margin.rect.left = (int)Math.Round(value * UINT);
                    this.RaisePropertyChanged("EdgeFillLeft");
                }
            }
            get
            {
                return ((double)param.enhanced.edgeFill.margin.rect.left / UINT);
            }

        }

        public double EdgeFillRight
        {
            set
            {
                if (param.enhanced.edgeFill.margin.rect.right != (int)Math.Round(value * UINT))
                {
                    param.enhanced.edgeFill.margin.rect.right = (int)Math.Round(value * UINT);
                    this.RaisePropertyChanged("EdgeFillRight");
                }
            }
            get
            {
                return ((double)param.enhanced.edgeFill.margin.rect.right / UINT);
            }
        }

        public double EdgeFillMaxVal
        {
            set { _EdgeFillMaxVal = value; }
            // Fixed upper bound for the edge-fill margin inputs: 3.0 when metric and 0.12
            // otherwise, which in stored units are 300 and 120.
            get { return (IsMetric == true) ? 3.0 : 0.12; }
        }

        //エッジっフィルの最小値
        public double EdgeFillMinVal
        {
            set { _EdgeFillMinVal = value; }
            // The lower bound is zero in both unit systems.
            get { return (IsMetric == true) ? 0 : 0; }
        }

        //線除去
        public bool LineRemoveIsCK
        {
            set
            {
                if (param.enhanced.lineRemove.lineRemove != value)
                {
                    param.enhanced.lineRemove.lineRemove = value;
                    this.RaisePropertyChanged("LineRemoveIsCK");
                }
            }
            get
            {
                return param.enhanced.lineRemove.lineRemove;
            }
        }


        public TWDSUI_LINEDIRECTION LineRemoveDirection
        {
            set
            {
                if (param.enhanced.lineRemove.direction != value)
                {
                    param.enhanced.lineRemove.direction = value;
                    this.RaisePropertyChanged("LineRemoveDirection");
                }
            }
            get
            {
                return param.enhanced.lineRemove.direction;
            }
        }

        /// <summary>
        /// Lengths are cast to uint, the type of the line-removal fields: a metric 12.34 is stored
        /// as 1234.
        /// </summary>
        public double LineRemoveMinLength
        {
            set
            {
                if (param.enhanced.lineRemove.minLength != (uint)Math.Round(value * UINT))
                {
                    param.enhanced.lineRemove.minLength = (uint)Math.Round(value * UINT);
                    this.RaisePropertyChanged("LineRemoveMinLength");
                }
            }
            get
            {
                return ((double)param.enhanced.lineRemove.minLength / UINT);
            }
        }

        public double LineRemoveDashedLength
        {
            set
            {
                if (param.enhanced.lineRemove.dashedLength != (uint)Math.Round(value * UINT))
                {
                    param.enhanced.lineRemove.dashedLength = (uint)Math.Round(value * UINT);
                    this.RaisePropertyChanged("LineRemoveDashedLength");
                }
            }
            get
            {
                return ((double)param.enhanced.lineRemove.dashedLength / UINT);
            }
        }

        public double LineRemoveMaxVal
        {
            set { _LineRemoveMaxVal = value; }
            // Slider bounds come from device capabilities, which hold separate Mm and Inch ranges
            // scaled by 100 and 1000 in the same way as UINT. For example, an Mm maximum of 5000
            // gives 50.0.
            get { return (IsMetric == true) ? DevCaps.lineRemove.minLengthMm.max / 100.0 : DevCaps.lineRemove.minLengthInch.max / 1000.0; }
        }


        public double LineRemoveMinVal
        {
            set { _LineRemoveMinVal = value; }
            // The minimum is read from the same capability range as the maximum above, with the
            // same scaling per unit system.
            get { return (IsMetric == true) ? DevCaps.lineRemove.minLengthMm.min / 100.0 : DevCaps.lineRemove.minLengthInch.min / 1000.0; }
        }

        public double LineRemovedashedLengthMax
        {
            set { _LineRemovedashedLengthMax = value; }
            // Dashed-length bounds come from their own capability ranges but follow the same 100
            // and 1000 scaling as the minimum-length bounds.
            get { return (IsMetric == true) ? DevCaps.lineRemove.dashedLengthMm.max / 100.0 : DevCaps.lineRemove.dashedLengthInch.max / 1000.0; }
        }


        public double LineRemovedashedLengthMin
        {
            set { _LineRemovedashedLengthMin = value; }
            get { return (IsMetric == true) ? DevCaps.lineRemove.dashedLengthMm.min / 100.0 : DevCaps.lineRemove.dashedLengthInch.min / 1000.0; }
        }

        //最小線長さの繰り上がり等、３桁以下にはなれない為StepValueとして0.01を用意
        //100ピクセル以下にならないようスライダーを動かしてくれる
        public double StepVal
        {
            set { _StepVal = value; }
            // Both steps equal 10 stored units (0.1 × 100 when metric, 0.01 × 1000 otherwise), so
            // one slider tick always moves the stored integer by ten.
            get { return (IsMetric == true) ? 0.1 : 0.01; }
        }

        public bool AutoDeskewIsCK
        {
            set
            {
                if (param.enhanced.deskew != value)
                {
                    param.enhanced.deskew = value;
                    this.RaisePropertyChanged("AutoDeskewIsCK");
                    // Deskew takes part in the carrier-sheet exclusion, so EnableManeger reruns
                    // after the notification to refresh CarrierSheetEnabled and the related icons.
                    EnableManeger();
                }
            }
            get
            {
                return param.enhanced.deskew;
            }
        }

        /// <summary>
        /// Becomes false whenever carrier sheet is checked. The deskew check itself is not cleared,
        /// so param can hold both.
        /// </summary>
        public bool AutoDeskewEnabled
        {
            set
            {
                if (_AutoDeskewEnabled != value)
                {
                    _AutoDeskewEnabled = value;
                    this.RaisePropertyChanged("AutoDeskewEnabled");
                }
            }
            get
            {
                return _AutoDeskewEnabled;
            }
        }

        public bool DetectEndOfPageIsCK
        {
            set
            {
                if (param.enhanced.detectEndOfPage != value)
                {
                    param.enhanced.detectEndOfPage = value;
                    this.RaisePropertyChanged("DetectEndOfPageIsCK");
                    // End-of-page detection also blocks carrier sheet, hence the recompute after
                    // the notification.
                    EnableManeger();
                }
            }
            get
            {
                return param.enhanced.detectEndOfPage;
            }
        }

        /// <summary>
        /// False while carrier sheet is checked; the end-of-page check in param is left untouched.
        /// </summary>
        public bool DetectEndOfPageEnabled
        {
            set
            {
                if (_DetectEndOfPageEnabled != value)
                {
                    _DetectEndOfPageEnabled = value;
                    this.RaisePropertyChanged("DetectEndOfPageEnabled");
                }
            }
            get { return _DetectEndOfPageEnabled; }
        }

        public IMAGEMERGETYPE ImageMerge
        {
            set
            {
                if (param.enhanced.imageMerge != value)
                {
                    param.enhanced.imageMerge = value;
                    this.RaisePropertyChanged("ImageMerge");
                }
            }

            get
            {
                return param.enhanced.imageMerge;
            }
        }

        public IMAGEDIVIDETYPE ImageDivide
        {
            set
            {
                if (param.enhanced.imageDivide != value)
                {
                    param.enhanced.imageDivide = value;
                    this.RaisePropertyChanged("ImageDivide");
                }

            }
            get
            {
                return param.enhanced.imageDivide;
            }
        }

        public bool CarrierSheetIsCK
        {
            set
            {
                if (param.enhanced.carriersheet != value)
                {
                    param.enhanced.carriersheet = value;
                    this.RaisePropertyChanged("CarrierSheetIsCK");
                    // Carrier sheet drives the enabled state of deskew, end-of-page, plastic card
                    // and multifeed, so the recompute here disables or re-enables all four and
                    // updates their icons.
                    EnableManeger();
                }

            }
            get
            {
                return param.enhanced.carriersheet;
            }
        }

        /// <summary>
        /// EnableManeger sets this false when deskew, end-of-page, plastic card or multifeed is
        /// checked, or when the paper is auto size or long; otherwise it is true.
        /// </summary>
        public bool CarrierSheetEnabled
        {
            set
            {
                if (_CarrierSheetEnabled != value)
                {
                    _CarrierSheetEnabled = value;
                    this.RaisePropertyChanged("CarrierSheetEnabled");
                }
            }
            get { return _CarrierSheetEnabled; }
        }

        public bool PlasticCardIsCK
        {
            set
            {
                if (param.enhanced.plasticcard != value)
                {
                    param.enhanced.plasticcard = value;
                    this.RaisePropertyChanged("PlasticCardIsCK");
                    // Plastic card is one of the settings that block carrier sheet, so the
                    // recompute refreshes CarrierSheetEnabled.
                    EnableManeger();
                }
            }
            get
            {
                return param.enhanced.plasticcard;
            }
        }

        /// <summary>
        /// False when carrier sheet is checked or the paper is long.
        /// </summary>
        public bool PlasticcardEnable
        {
            set
            {
                if (_PlasticcardEnable != value)
                {
                    _PlasticcardEnable = value;
                    this.RaisePropertyChanged("PlasticcardEnable");
                }
            }
            get { return _PlasticcardEnable; }
        }

        public bool MultifeedDetectIsCK
        {
            set
            {
                if (param.enhanced.multifeedDetect != value)
                {
                    param.enhanced.multifeedDetect = value;
                    this.RaisePropertyChanged("MultifeedDetectIsCK");
                    // Multifeed detection also blocks carrier sheet, so EnableManeger reruns here
                    // as well.
                    EnableManeger();
                }
            }
            get
            {
                return param.enhanced.multifeedDetect;
            }
        }

        /// <summary>
        /// False while carrier sheet is checked.
        /// </summary>
        public bool MultifeedDetectEnabled
        {
            set
            {
                if (_MultifeedDetectEnabled != value)
                {
                    _MultifeedDetectEnabled = value;
                    this.RaisePropertyChanged("MultifeedDetectEnabled");
                }
            }
            get { return _MultifeedDetectEnabled; }
        }

        public bool xferCountIsCK
        {
            set
            {
                if (_xferCountIsCK != value)
                {
                    _xferCountIsCK = value;
                    // Stores the check as 1 or 0 in xferCount. The comparison is made against the
                    // backing flag, not param, so a stored count other than 0 or 1 is replaced
                    // only once the check box actually changes.
                    param.enhanced.xferCount = (_xferCountIsCK == true ? 1 : 0);
                    this.RaisePropertyChanged("xferCountIsCK");
                }
            }
            get { return _xferCountIsCK; }
        }

        public bool AutoRotateIsCK
        {
            get { return this.param.enhanced.autoRotate; }
            set
            {
                if (this.AutoRotateIsCK != value)
                {
                    // The lambda form of RaisePropertyChanged takes the name from the expression,
                    // so the notification follows the property if it is renamed.
                    this.param.enhanced.autoRotate = value;
                    // ドラッグの描画の関係で、空気読めないけど即時反映。
                    this.RaisePropertyChanged(() => AutoRotateIsCK);
                }
            }
        }

        // JPEG品質のプロパティ
        public int JPEGQuality
        {
            set
            {
                if (param.enhanced.jpegQuality != value)
                {
                    // Quality is stored as given; no range is enforced here.
                    param.enhanced.jpegQuality = value;
                    this.RaisePropertyChanged("JPEGQuality");
                }
            }
            get { return param.enhanced.jpegQuality; }
        }


        #region "傾き補正スライダ"
        public int RotateImageAngle
        {
            get { return this.param.enhanced.rotateImageAngle; }
            set
            {
                if (this.param.enhanced.rotateImageAngle != value)
                {
                    // The angle is stored as an int, and it is notified in the same lambda form as
                    // AutoRotateIsCK.
                    this.param.enhanced.rotateImageAngle = value;
                    // ドラッグの描画の関係で、空気読めないけど即時反映。
                    this.RaisePropertyChanged(() => RotateImageAngle);
                }
            }
        }
        #endregion

        public int AutoRotateLangId
        {
            get { return this.param.enhanced.autoRotateLangId; }
            set
            {
                if (this.param.enhanced.autoRotateLangId != value)
                {
                    this.param.enhanced.autoRotateLangId = value;
                    // ドラッグの描画の関係で、空気読めないけど即時反映。
                    this.RaisePropertyChanged(() => AutoRotateLangId);
                }
            }
        }

        public bool ColorDropIsCK
        {
            set
            {
                if (param.enhanced.colorDrop.drop != value)
                {
                    // Master switch for colour drop. The chromatic, red, green, blue and custom
                    // choices below are separate flags that are stored whatever this switch is.
                    param.enhanced.colorDrop.drop = value;
                    this.RaisePropertyChanged("ColorDropIsCK");
                }
            }
            get { return param.enhanced.colorDrop.drop; }
        }

        public bool DropChromaticColor
        {
            set
            {
                if (param.enhanced.colorDrop.chromaticColor != value)
                {
                    param.enhanced.colorDrop.chromaticColor = value;
                    this.RaisePropertyChanged("DropChromaticColor");
                }
            }
            get { return param.enhanced.colorDrop.chromaticColor; }
        }

        public bool DropRed
        {
            set
            {
                if (param.enhanced.colorDrop.dropRed != value)
                {
                    param.enhanced.colorDrop.dropRed = value;
                    this.RaisePropertyChanged("DropRed");
                }
            }
            get { return param.enhanced.colorDrop.dropRed; }
        }

        public bool DropGreen
        {
            set
            {
                if (param.enhanced.colorDrop.dropGreen != value)
                {
                    param.enhanced.colorDrop.dropGreen = value;
                    this.RaisePropertyChanged("DropGreen");
                }
            }
            get { return param.enhanced.colorDrop.dropGreen; }
        }

        public bool DropBlue
        {
            set
            {
                if (param.enhanced.colorDrop.dropBlue != value)
                {
                    param.enhanced.colorDrop.dropBlue = value;
                    this.RaisePropertyChanged("DropBlue");
                }
            }
            get { return param.enhanced.colorDrop.dropBlue; }
        }

        public bool DropCustom
        {
            set
            {
                if (param.enhanced.colorDrop.customDrop != value)
                {
                    // Custom drop works with the RGB values, the level and the keep-dark flag
                    // below; those are stored whether or not customDrop is checked.
                    param.enhanced.colorDrop.customDrop = value;
                    this.RaisePropertyChanged("DropCustom");
                }
            }
            get { return param.enhanced.colorDrop.customDrop; }
        }

        public int DropCustomRedVal
        {
            set
            {
                if (param.enhanced.colorDrop.customColor.redVal != value)
                {
                    param.enhanced.colorDrop.customColor.redVal = value;
                    this.RaisePropertyChanged("DropCustomRedVal");
                }
            }
            get { return param.enhanced.colorDrop.customColor.redVal; }
        }

        public int DropCustomGreenVal
        {
            set
            {
                if (param.enhanced.colorDrop.customColor.greenVal != value)
                {
                    param.enhanced.colorDrop.customColor.greenVal = value;
                    this.RaisePropertyChanged("DropCustomGreenVal");
                }
            }
            get { return param.enhanced.colorDrop.customColor.greenVal; }
        }

        public int DropCustomBlueVal
        {
            set
            {
                if (param.enhanced.colorDrop.customColor.blueVal != value)
                {
                    param.enhanced.colorDrop.customColor.blueVal = value;
                    this.RaisePropertyChanged("DropCustomBlueVal");
                }
            }
            get { return param.enhanced.colorDrop.customColor.blueVal; }
        }

        /// <summary>
        /// The level is UInt32, the only unsigned value among the custom colour-drop settings,
        /// unlike the int channel values above.
        /// </summary>
        public System.UInt32 DropCustomLevel
        {
            set
            {
                if (param.enhanced.colorDrop.customColor.level != value)
                {
                    param.enhanced.colorDrop.customColor.level = value;
                    this.RaisePropertyChanged("DropCustomLevel");
                }
            }
            get { return param.enhanced.colorDrop.customColor.level; }
        }

        public bool DropCustomKeepDarkColor
        {
            set
            {
                if (param.enhanced.colorDrop.customColor.keepDarkColor != value)
                {
                    param.enhanced.colorDrop.customColor.keepDarkColor = value;
                    this.RaisePropertyChanged("DropCustomKeepDarkColor");
                }
            }
            get { return param.enhanced.colorDrop.customColor.keepDarkColor; }
        }

        public bool ContinuousScanIsCK
        {
            set
            {
                if (param.enhanced.continuousScan.execute != value)
                {
                    param.enhanced.continuousScan.execute = value;
                    //RadioButton非活性化時の属性不整合の回避
                    if (DevCaps.continuousScan.automatic == Automatic.Unsupport)
                    {
                        // When the device cannot continue automatically, the type is forced to
                        // Manual on every change of the check box, so a disabled Auto choice does
                        // not stay selected in param.
                        param.enhanced.continuousScan.type = CONTINUATIONTYPE.Manual;
                    }
                    this.RaisePropertyChanged("ContinuousScanIsCK");
                    // AutoContinuousScanEnabled depends on both the check box and the type, so
                    // both setters notify it.
                    this.RaisePropertyChanged("AutoContinuousScanEnabled");
                }
            }
            get { return param.enhanced.continuousScan.execute; }
        }

        public CONTINUATIONTYPE ContinuationType
        {
            set
            {
                if (param.enhanced.continuousScan.type != value)
                {
                    param.enhanced.continuousScan.type = value;
                    this.RaisePropertyChanged("ContinuationType");
                    this.RaisePropertyChanged("AutoContinuousScanEnabled");
                }
            }
            get { return param.enhanced.continuousScan.type; }
        }

        public bool AutoContinuousScanEnabled
        {
            // True only when continuous scan is checked and its type is Auto.
            get { return ContinuousScanIsCK && ContinuationType == CONTINUATIONTYPE.Auto; }
        }

        public bool ReduceNoiseIsCK
        {
            set
            {
                if (param.enhanced.reduceNoise != value)
                {
                    // Stored whatever ReduceNoiseIcon shows. That icon warns for every case except
                    // 24-bit colour at 300, 400 or 600 dpi.
                    param.enhanced.reduceNoise = value;
                    this.RaisePropertyChanged("ReduceNoiseIsCK");
                }
            }
            get { return param.enhanced.reduceNoise; }
        }

        //Enable状態の取得を一括で行う		
        private void EnableManeger()
        {
            //画像間傾き補正
            AutoDeskewEnabled = !CarrierSheetIsCK;
            //ページ終端検出
            DetectEndOfPageEnabled = !CarrierSheetIsCK;
            //エッジ強調　長尺の場合は使用できない
            EdgeEnhanceEnabled = !IsLongPaper();
            //キャリアシート有効/無効(枚数と同じ無効条件 TWAINData05628)
            CarrierSheetEnabled = AutoDeskewIsCK || DetectEndOfPageIsCK || PlasticCardIsCK || MultifeedDetectIsCK || IsAutoSize() || IsLongPaper() ? false : true;

            //プラスチックカード有効／無効判定（機能表よりcc
            PlasticcardEnable = !(CarrierSheetIsCK || IsLongPaper());
            //重送検知
            MultifeedDetectEnabled = !CarrierSheetIsCK;

            //画像間傾き補正　キャリアシートまたは長尺ならアイコンを表示する
            AutoDeskewIcon = (CarrierSheetIsCK || IsLongPaper()) ? Visibility.Visible : Visibility.Hidden;
            //画像間傾き補正　解像度判定
            if (AutoDeskewIcon == Visibility.Hidden)
            {
                // EnableManeger assigns each flag and icon through its property, so only values
                // that actually change raise notifications. This resolution check runs only when
                // carrier sheet and long paper have not already made the icon visible. Example:
                // with a deskew limit of 300, a 600 dpi scan with deskew checked shows the icon,
                // while the same scan with deskew unchecked keeps it hidden.
                AutoDeskewIcon = IsResolutionExceedingLimit && AutoDeskewIsCK ? Visibility.Visible : Visibility.Hidden;
            }
            //ページ終端検出
            DetectEndOfPageIcon = CarrierSheetIsCK ? Visibility.Visible : Visibility.Hidden;
            //エッジ埋め
            EdgeFillAutoIcon = IsAutoSize() ? Visibility.Hidden : Visibility.Visible;
            //2値しきい値　白黒以外で有効
            MonoThresholdIcon = IsNotBW() ? Visibility.Visible : Visibility.Hidden;
            //グレースケール調整
            GrayscaleAdjustmentIcon = param.colortype == TWDSUI_COLORTYPE.ERRDIFFUSION ? Visibility.Hidden : Visibility.Visible;
            //色調整
            ColorToneIcon = IsBinaryColor() ? Visibility.Visible : Visibility.Hidden;
            //文字の太さ調整
            ThickTextIcon = IsNotBW() ? Visibility.Visible : Visibility.Hidden;
            //網点の文字化
            DotTextCombineIcon = IsNotBW() ? Visibility.Visible : Visibility.Hidden;
            //エッジ強調
            EdgeEnhanceIcon = (IsBinaryColor() || IsLongPaper()) ? Visibility.Visible : Visibility.Hidden;
            //ごみ除去
            DustRemovalIcon = (IsNotBW() || IsLongPaper()) ? Visibility.Visible : Visibility.Hidden;
            //線除去
            LineRemovalIcon = (IsNotBW() || IsLongPaper()) ? Visibility.Visible : Visibility.Hidden;

            //ノイズ低減
            ReduceNoiseIcon = (param.colortype == TWDSUI_COLORTYPE.COLOR24BIT &&
                                (param.resolution == 300 || param.resolution == 400 || param.resolution == 600))
                                ? Visibility.Hidden : Visibility.Visible;
            //キャリアシート
            CarriersheetIcon = (AutoDeskewIsCK || DetectEndOfPageIsCK || PlasticCardIsCK ||
                                MultifeedDetectIsCK || IsAutoSize() || IsLongPaper())
                                ? Visibility.Visible : Visibility.Hidden;
            //プラスチックカード
            PlasticCardIcon = (CarrierSheetIsCK || IsLongPaper()) ? Visibility.Visible : Visibility.Hidden;
            //重送検知
            MultifeedDetectIcon = CarrierSheetIsCK ? Visibility.Visible : Visibility.Hidden;
            // The blank-removal warning shows for long paper or when auto-crop is on. Like every
            // icon rule here, it is refreshed only when EnableManeger runs: in the constructor and
            // in the five check-box setters that call it. It is not refreshed when colour type,
            // resolution, paper type or auto-crop change in param.
            IsVisibilityBlankRemovalIcon = (IsLongPaper() || param.enhanced.autocrop) ? Visibility.Visible : Visibility.Hidden;
        }
        public bool IsLongPaper()
        {
            // Both the narrow and the wide long-paper types count as long paper.
            return param.scanAreaInfo.papertype == TWDSUI_PAPERTYPE.LONGPAPER_NARROW || param.scanAreaInfo.papertype == TWDSUI_PAPERTYPE.LONGPAPER_WIDE;
        }
        private bool IsAutoSize()
        {
            // Only the AUTOSIZE paper type counts; EdgeFillAutoIcon, CarrierSheetEnabled and
            // EdgeCutIcon all test it.
            return param.scanAreaInfo.papertype == TWDSUI_PAPERTYPE.AUTOSIZE;
        }
        public bool IsNotBW()
        {
            // True for every colour type except plain black and white, error diffusion included.
            return !(param.colortype == TWDSUI_COLORTYPE.BLACKWHITE);
        }
        public bool IsBinaryColor()
        {
            // Black and white and error diffusion are the two binary types; ColorToneIcon and
            // EdgeEnhanceIcon warn for them.
            return param.colortype == TWDSUI_COLORTYPE.BLACKWHITE || param.colortype == TWDSUI_COLORTYPE.ERRDIFFUSION;
        }

        public Visibility AutoDeskewIcon
        {
            set
            {
                // Each icon setter notifies only on change, so EnableManeger can reassign all
                // icons on every run and the view hears only about the ones that flipped.
                if (_AutoDeskewIcon != value)
                {
                    _AutoDeskewIcon = value;
                    this.RaisePropertyChanged("AutoDeskewIcon");
                }
            }
            get { return _AutoDeskewIcon; }
        }
        public Visibility DetectEndOfPageIcon
        {
            set
            {
                if (_DetectEndOfPageIcon != value)
                {
                    _DetectEndOfPageIcon = value;
                    this.RaisePropertyChanged("DetectEndOfPageIcon");
                }
            }
            get { return _DetectEndOfPageIcon; }
        }
        public bool EdgeCutIcon
        {
            // Computed on each read and never notified, so a binding sees a new value only when it
            // rereads. True when the device limits edge cut to auto size and the paper is not auto
            // size, or when auto-crop is on.
            get { return (DevCaps.edgeCut.autoSizeOnly && !IsAutoSize()) || param.enhanced.autocrop; }
        }
        public Visibility EdgeFillAutoIcon
        {
            set
            {
                if (_EdgeFillAutoIcon != value)
                {
                    _EdgeFillAutoIcon = value;
                    this.RaisePropertyChanged("EdgeFillAutoIcon");
                }
            }
            get { return _EdgeFillAutoIcon; }
        }

        public Visibility ReduceNoiseIcon
        {
            set
            {
                if (_ReduceNoiseIcon != value)
                {
                    _ReduceNoiseIcon = value;
                    this.RaisePropertyChanged("ReduceNoiseIcon");
                }
            }
            get { return _ReduceNoiseIcon; }
        }
        public Visibility CarriersheetIcon
        {
            set
            {
                if (_CarriersheetIcon != value)
                {
                    _CarriersheetIcon = value;
                    this.RaisePropertyChanged("CarriersheetIcon");
                }
            }
            get { return _CarriersheetIcon; }
        }

        public Visibility PlasticCardIcon
        {
            set
            {
                if (_PlasticCardIcon != value)
                {
                    _PlasticCardIcon = value;
                    this.RaisePropertyChanged("PlasticCardIcon");
                }
            }
            get { return _PlasticCardIcon; }
        }

        public Visibility MonoThresholdIcon
        {
            set
            {
                if (_MonoThresholdIcon != value)
                {
                    _MonoThresholdIcon = value;
                    this.RaisePropertyChanged("MonoThresholdIcon");
                }
            }
            get { return _MonoThresholdIcon; }
        }

        public Visibility GrayscaleAdjustmentIcon
        {
            set
            {
                if (_GrayscaleAdjustmentIcon != value)
                {
                    _GrayscaleAdjustmentIcon = value;
                    this.RaisePropertyChanged("GrayscaleAdjustmentIcon");
                }
            }
            get { return _GrayscaleAdjustmentIcon; }
        }

        public Visibility ColorToneIcon
        {
            set
            {
                if (_ColorToneIcon != value)
                {
                    _ColorToneIcon = value;
                    this.RaisePropertyChanged("ColorToneIcon");
                }
            }
            get { return _ColorToneIcon; }
        }


        public Visibility ThickTextIcon
        {
            set
            {
                if (_ThickTextIcon != value)
                {
                    _ThickTextIcon = value;
                    this.RaisePropertyChanged("ThickTextIcon");
                }
            }
            get { return _ThickTextIcon; }
        }

        public Visibility DotTextCombineIcon
        {
            set
            {
                if (_DotTextCombineIcon != value)
                {
                    _DotTextCombineIcon = value;
                    this.RaisePropertyChanged("DotTextCombineIcon");
                }
            }
            get { return _DotTextCombineIcon; }
        }
        public Visibility LineRemovalIcon
        {
            set
            {
                if (_LineRemovalIcon != value)
                {
                    _LineRemovalIcon = value;
                    this.RaisePropertyChanged("LineRemovalIcon");
                }
            }
            get { return _LineRemovalIcon; }
        }
        public Visibility DustRemovalIcon
        {
            set
            {
                if (_DustRemovalIcon != value)
                {
                    _DustRemovalIcon = value;
                    this.RaisePropertyChanged("DustRemovalIcon");
                }
            }
            get { return _DustRemovalIcon; }
        }
        public Visibility EdgeEnhanceIcon
        {
            set
            {
                if (_EdgeEnhanceIcon != value)
                {
                    _EdgeEnhanceIcon = value;
                    this.RaisePropertyChanged("EdgeEnhanceIcon");
                }
            }
            get { return _EdgeEnhanceIcon; }
        }

        public Visibility MultifeedDetectIcon
        {
            set
            {
                if (_MultifeedDetectIcon != value)
                {
                    _MultifeedDetectIcon = value;
                    this.RaisePropertyChanged("MultifeedDetectIcon");
                }
            }
            get { return _MultifeedDetectIcon; }
        }
        public Visibility IsVisibilityBlankRemovalIcon
        {
            set
            {
                if (_IsVisibilityBlankRemovalIcon != value)
                {
                    _IsVisibilityBlankRemovalIcon = value;
                    this.RaisePropertyChanged("IsVisibilityBlankRemovalIcon");
                }
            }
            get { return _IsVisibilityBlankRemovalIcon; }
        }
        private bool IsResolutionExceedingLimit
        {
            // A maxResolution of 0 means no limit. Otherwise a resolution strictly above the limit
            // counts: with a limit of 300, 400 dpi gives true and 300 dpi gives false.
            get { return (DevCaps.deskew.maxResolution != 0 && DevCaps.deskew.maxResolution < param.resolution); }
        }

        #region AutoDeskewExclusiveStringグローバル
        /// <summary>
        /// 自動傾き補正の排他情報を返します。
        /// </summary>
        /// <returns>自動傾き補正の排他情報</returns>
        public String AutoDeskewExclusiveString()
        {
            {
                // The resolution conflict takes priority and appends the resolution label and the
                // formatted resolution on a new line. Otherwise the text depends only on whether
                // the device supports carrier-sheet mode.
                if (IsResolutionExceedingLimit && AutoDeskewIsCK)
                {
                    return ResourceLoader.Load("INFO_EXCLUSIVE5") + "\n" + ResourceLoader.Load("BASIC_RESOLUTION") + ":" + Descriptor.Resolution(param.resolution);
                }
                return SupportedCarrierSheetMode ? ResourceLoader.Load("INFO_EXCLUSIVE_AUTODESKEW") : ResourceLoader.Load("INFO_EXCLUSIVE_BY_LONGPAPER");
            }
        }
        #endregion
        #region エッジカットグローバル
        public String EdgeCutExclusiveString
        {
            get
            {
                if (DevCaps.edgeCut.autoSizeOnly)
                {
                    // Devices that allow edge cut only with auto size get a message naming the
                    // auto paper size; all other devices get the auto-crop conflict text.
                    return ResourceLoader.Load("INFO_EXCLUSIVE3") + "\n" + ResourceLoader.Load("BASIC_DOCUMENTSIZE") + ":" + ResourceLoader.Load(AttributeLoader.ResourceKey(TWDSUI_PAPERTYPE.AUTOSIZE));
                }
                return ResourceLoader.Load("INFO_EXCLUSIVE1") + "\n" + ResourceLoader.Load("FUNC_AUTOCROP");
            }
        }
        #endregion

        #region テキストボックスVerifyテスト用グローバル
        private ListenerCommand<String> _TextChangedCmd;
        public ListenerCommand<String> TextChangedCmd
        {
            get
            {
                // Created on first read and reused afterwards, so the view always binds to the
                // same command instance.
                if (_TextChangedCmd == null)
                    _TextChangedCmd = new ListenerCommand<string>(this.TEXTCHANGE);

                return _TextChangedCmd;
            }
        }
        private void TEXTCHANGE(String text)
        {

            double _value = 0;
            try
            {
                // Parses the text and clamps it into 0.1 to 1: "2" becomes 1 and "0.05" becomes
                // 0.1. Text that does not parse throws, and the exception is caught, ending the
                // method.
                _value = double.Parse(text);
                if (_value < 0.1)
                {
                    _value = 0.1;
                }
                else if (_value > 1)
                {
                    _value = 1;
                }
            }
            catch
            {
                return;
            }
        }
        #endregion

        #region 機能併記方法
        /// <summary>
        /// Each tab-name string in this region switches on
        /// IsFunctionOrderIncludingDocumentCorrection: it picks the document-correction tab
        /// resource when that is true and a per-feature tab otherwise.
        /// </summary>
        public String DocCorrectionString
        {
            get
            {
                //書類補正タブが存在する場合はそちらを優先する。
                return IsFunctionOrderIncludingDocumentCorrection ? ResourceLoader.Load("TAB_DOCCORRECTION") : ResourceLoader.Load("TAB_PAPERDETECTION");
            }
        }

        public String DocCorrectionOrPageControlString
        {
            get
            {
                //書類補正タブが存在する場合はそちらを優先する。
                return IsFunctionOrderIncludingDocumentCorrection ? ResourceLoader.Load("TAB_DOCCORRECTION") : ResourceLoader.Load("TAB_PAPERHANDLING");
            }
        }

        public String DocCorrectionOrImageQualityString
        {
            get
            {
                //書類補正タブが存在する場合はそちらを優先する。
                return IsFunctionOrderIncludingDocumentCorrection ? ResourceLoader.Load("TAB_DOCCORRECTION") : ResourceLoader.Load("TAB_IMAGEENHANCE");
            }
        }

        /// <summary>
        /// Unlike the three strings above, the true branch here names an image-quality tab rather
        /// than the document-correction tab.
        /// </summary>
        public String ImageQualityString
        {
            get
            {
                //書類補正タブが存在する場合を優先する。イメージ補正のToolTipが存在するならこちらを実装する。
                return IsFunctionOrderIncludingDocumentCorrection ? ResourceLoader.Load("TAB_IMAGEQUALITY") : ResourceLoader.Load("TAB_IMAGEENHANCE");
            }
        }

        /// <summary>
        /// Same switch as ImageQualityString, but the true branch names the black-and-white
        /// image-quality tab.
        /// </summary>
        public String BWImageQualityString
        {
            get
            {
                //書類補正タブが存在する場合を優先する。イメージ補正のToolTipが存在するならこちらを実装する。
                return IsFunctionOrderIncludingDocumentCorrection ? ResourceLoader.Load("TAB_BWIMAGEQUALITY") : ResourceLoader.Load("TAB_IMAGEENHANCE");
            }
        }

        /// <summary>
        /// The true branch names the feed-control tab; the fallback is the paper-handling tab, as
        /// in DocCorrectionOrPageControlString.
        /// </summary>
        public String FeedControlString
        {
            get
            {
                //書類補正タブが存在する場合を優先する。イメージ補正のToolTipが存在するならこちらを実装する。
                return IsFunctionOrderIncludingDocumentCorrection ? ResourceLoader.Load("TAB_FEEDCONTROL") : ResourceLoader.Load("TAB_PAPERHANDLING");
            }
        }
        #endregion

        #region RadioButtonClickTest
        private ViewModelCommand _PlasticCardClickCmd;
        public ViewModelCommand PlasticCardClickCmd
        {
            get
            {
                // Created on first read and reused, like TextChangedCmd.
                if (_PlasticCardClickCmd == null)
                    _PlasticCardClickCmd = new ViewModelCommand(this.CLICKCMD);

                return _PlasticCardClickCmd;
            }
        }
        #endregion

        #region PlasticCard ClickTest
        private void CLICKCMD()
        {
            if (PlasticCardIsCK)
            {
                // The resources hold one plastic-card warning, for devices with or without
                // multifeed detection. It is shown only when the click leaves plastic card checked.
                string MESSAGE = ResourceLoader.Load("IDP_MB_PLASTICCARD");
                // The dialog caption is the driver name held by App.
                string CAPTION = App.driverName;
                MessageBox.Show(MESSAGE, CAPTION, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

            return;
        }

        #endregion

        //書類補正タブ有無判定
        public bool IsFunctionOrderIncludingDocumentCorrection
        {
            // Command version 0x102, or any version from 0x10A upward, selects the layout with a
            // document-correction tab; versions 0x103 through 0x109 do not.
            get { return DevCaps.commandVersion == 0x102 || DevCaps.commandVersion >= 0x10A; }
        }

        public bool SupportedLongPaper
        {
            // Read from a static on MainWindow rather than from DevCaps.
            get
            { return TwDsUi.Views.MainWindow.IsSupportedLongPaper; }
        }

        public bool SupportedAutoColor
        {
            // Only the first colorTypeNum entries of colorTypeList are searched, so any entries
            // past that count are ignored.
            get
            { return DevCaps.colorTypeList.Take((int)DevCaps.colorTypeNum).Contains(TWDSUI_COLORTYPE.AUTOCOLOR); }
        }

        public bool SupportedCarrierSheetMode
        {
            // Passes the device's carrier-sheet flag through. AutoDeskewExclusiveString uses it to
            // choose its fallback message.
            get
            { return DevCaps.carrierSheet; }
        }

        public bool SupportedMultifeedDetection
        {
            // Passes the device's multifeed-detection flag through unchanged.
            get
            { return DevCaps.multifeedDetect; }
        }
    }
}
