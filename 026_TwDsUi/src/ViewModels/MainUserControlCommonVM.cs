/*
 * Backs the main settings panel of a scanning dialog: it exposes the model's scan parameters
 * (resolution, paper size, color type, duplex, brightness, contrast, auto crop) as bindable
 * properties, and it builds the combo box lists from the device capabilities in
 * MainWindow.s_DlgParam. Each setter writes into model.param and then raises notifications for the
 * values that depend on it, including CanSave and CanDefault, which ask the model whether the
 * parameters differ from the saved or default ones. A preview canvas holds a movable selection
 * rectangle in canvas units. UpdateSelectArea turns that rectangle, through canvas scale, zoom,
 * offset and rotation, into pixel offsets in model.param.scanAreaInfo.selectArea, and
 * UpdateRectangle turns saved pixels back into a rectangle. The constructor only stores the model,
 * so Initialize has to run before the canvas and lists are usable.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Media;
using System.IO;
using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
using Livet;
using Livet.Commands;
using Livet.EventListeners;
using System.Xml.Serialization;
using TwDsUiSample;

using ScanSizeCalc;
using TwDsUi.Models;
using TwDsUi.Views;
namespace TwDsUi.ViewModels
{
    public class MainUserControlCommonVM : ViewModel
    {
        /// <summary>
        /// Shared with the view model's dialogs and commands; every bound property reads or writes
        /// model.param, and model.Save_param holds the last saved copy.
        /// </summary>
        public MainUserControlCommonModel model;
        /// <summary>
        /// Set to true from outside once a pre-scan has run; CanZoom only enables zoom while it is
        /// true, and Initialize and ClearPreviewCanvas reset it to false.
        /// </summary>
        public bool IsPreScan;

        /// <summary>
        /// WPF lays out in 96 device-independent units per inch, so dividing a WPF length by this
        /// gives inches, and multiplying by the resolution gives scanner pixels.
        /// </summary>
        private const int WPFUNIT = 96;
        /// <summary>
        /// Millimetres per inch, used to show the selection size in mm when IsMetric is true.
        /// </summary>
        private const double INCHUNIT = 25.4;
        /// <summary>
        /// Set when the paper-size drop-down opens and cleared when it closes or when
        /// DocSizeSelectedIndex is set; ClosingPaperTypeDropDown uses it to reopen the custom-size
        /// dialog when Custom is picked again.
        /// </summary>
        private bool IsChangePaperTypeEvent;

        #region コンボボックス用の変数定義
        ObservableCollection<ComboBoxItemsVM> _DocumentSizeItems;
        ObservableCollection<ComboBoxDocSizeItemsVM> _eDocSizeItems;

        bool _docSizeEnable;//原稿サイズコンボボックる有効、無効
        bool _duplexEnbale;//両面スキャンコンボボックス有効、無効
        bool _preViewEnable;//プレスキャン実行ボタン有効、無効

        ObservableCollection<ComboColorTypeItemsVM> _ColorTypeItems;
        ObservableCollection<ComboDuplextTypeVM> _DuplexTypeItems; 
        #endregion
        
        #region プロパティ作成用の変数定義

        ObservableCollection<ComboBoxItemsVM> _ResolutionItems; //解像度更新
                      
        bool _DuplexVisibility;//両面スキャンビジビリティー
        bool _IsContrastEnable;//コントラスト可,不

        #region プレスキャン欄の変数定義
        bool _PictureVisible;//プレスキャン

        ImageSource _PreViewImage; //プレビュー画像
        #endregion

        bool _BrightnessContrastVisibility;
        #endregion

        #region RelayCommand Private Members

        ViewModelCommand _DefaultCmd;//既定値ボタン
        ViewModelCommand _SettingWindowCmd;//詳細設定ボタン
        ViewModelCommand _SaveCmd;//保存ボタン
        /// <summary>
        /// The tree item last selected in the advanced settings window; it is passed back in on the
        /// next opening so that window can start from the same item.
        /// </summary>
        private System.Windows.Controls.TreeViewItem Savetreeitem;
        #endregion

        #region  画像サイズ変更ボタン

        ViewModelCommand _ZoomCmd;
        ViewModelCommand _ZoomOutCmd;
        bool _ZoomEnable;
        bool _ZoomOutEnable;
        /// <summary>
        /// プレビュー画像のズーム倍率、1以上の値になる
        /// </summary>
        double _previewImageScale;
        double _previewImageOffsetX;
        double _previewImageOffsetY;
        
        /// <summary>
        /// Size of the drawn page inside the fixed 300 x 400 preview box, in WPF units; set only
        /// through UpdatePictureCanvas.
        /// </summary>
        double _PictureCanvasWidth;
        double _PictureCanvasHeight;
        /// <summary>
        /// Page WPF units per canvas unit; multiplying a canvas length by it gives the real page
        /// length, for example 2.5 when a 1000-unit-tall page is drawn 400 units tall.
        /// </summary>
        double _pictureCanvasScale;
        /// <summary>
        /// Size and top-left position of the blue selection rectangle in canvas units, after any
        /// zoom has been applied.
        /// </summary>
        double _RectangleWidth;
        double _RectangleHeight;
        double _RectPosTop;
        double _RectPosLeft;

        /// <summary>
        /// 単位がインチならば、false
        /// </summary>
        public bool _IsMetric;
        #endregion

        #region コンボボックト用画面項目制御
        private ViewModelCommand _DropDownOpenedCmd;
        private ViewModelCommand _DropDownClodedCmd;
        #endregion

        #region 領域指定用I_F変数

        private ViewModelCommand _MouseLeftButtonUpCmd;
        #endregion


        #region コンストラクタ
        /// <summary>
        /// Only stores the model and the new-preset flag. Until Initialize runs, PictureCanvasScale
        /// stays 0, so the pixel and mm sizes of the rectangle read as 0 and the combo lists are
        /// null.
        /// </summary>
        public MainUserControlCommonVM(MainUserControlCommonModel model, bool isNew = false)
        {
            this.model = model;
            IsNew = isNew;
        }

        /// <summary>
        /// Resets the preview and zoom state, fills the combo lists, then sizes the canvas and
        /// syncs the selection. InitPreviewArea must come before UpdateSelectArea, because
        /// UpdateSelectArea reads PictureCanvasScale, which only InitPreviewArea (through
        /// UpdatePictureCanvas) sets.
        /// </summary>
        public void Initialize()
        {
            IsPreScan = false;
            IsChangePaperTypeEvent = false;

            _docSizeEnable = true;
            _duplexEnbale = true;
            _preViewEnable = true;

            _PictureVisible = false;

            _ZoomEnable = false;
            _ZoomOutEnable = false;
            // Scale 1 with zero offsets means the whole page is shown unzoomed; ZoomImage and
            // ZoomOutImage depend on starting from this.
            _previewImageScale = 1; //カメラアイコンを押下した直後は1倍で表示する
            _previewImageOffsetX = 0;
            _previewImageOffsetY = 0;

            //プロパティ
            _IsMetric = App.IsMetric;
            // Builds the resolution, duplex, color and paper lists; the bound indexes below look
            // values up in the same device arrays.
            SettingCap();


            //無効の場合は0
            IsContrastEnable = (model.param.colortype == TwUiIfDefines.TWDSUI_COLORTYPE.BLACKWHITE ? false : true);
            // Disables the paper-size and duplex combos when auto crop is already on in the loaded
            // parameters.
            AutoCropEnableManeger();

            InitPreviewArea();
            UpdateSelectArea();

            // The brightness and contrast group is hidden only when the device reports all three
            // of colorTone, diffusionTone and monoThreshold; if any one is missing the group is
            // shown.
            if(MainWindow.s_DlgParam.deviceCap.colorTone.cap == true && MainWindow.s_DlgParam.deviceCap.diffusionTone.cap == true && MainWindow.s_DlgParam.deviceCap.monoThreshold.cap == true)
            {
                BrightnessContrastVisibility = false;
            }
            else
            {
                BrightnessContrastVisibility = true;
            }
        }
        #endregion


        #region プロパティ
        /// <summary>
        /// The preview box has a fixed size of 300 x 400 WPF units; UpdatePictureCanvas fits the
        /// page into it while keeping the aspect ratio.
        /// </summary>
        public double PreViewCanvasWidth
        {
            get
            {
                return 300;
            }
        }

        public double PreViewCanvasHeight
        {
            get
            {
                return 400;
            }
        }
        /// <summary>
        /// カードスロット有無
        /// </summary>
        public bool HasCardSlot
        {
            get
            {
                // Read from the device capabilities on every access; TT_2sidedScan uses it to pick
                // the tooltip text.
                return MainWindow.s_DlgParam.deviceCap.supportPaperSource.cardslot;
            }
        }

        //領域指定チェックボックスと同期
        public bool AreaSelectFlg
        {
            get
            {
                return model.param.scanAreaInfo.areaSelected;
            }
            // When a selection is turned on the area unit becomes PIXEL, because UpdateSelectArea
            // writes pixel offsets; when it is turned off the unit goes back to the one in
            // Save_param.
            set
            {
                model.param.scanAreaInfo.areaSelected = value;
                model.param.scanAreaInfo.selectArea.unit = model.param.scanAreaInfo.areaSelected ? TwUiIfDefines.TWDSUI_UNITTYPE.PIXEL : model.Save_param.scanAreaInfo.selectArea.unit;
                RaisePropertyChanged(() => AreaSelectFlg);
            }
        }

        public bool IsPreViewCanvasEnable
        {
            get
            {
                // Area selection is possible only when the model does not disable it for the
                // current settings and the preview paper source is not the card slot.
                return (!model.IsSelectedAreaDisable() && (MainWindow.PreViewPaperSource != TwUiIfDefines.TWDSUI_PAPERSOURCESELECT.CARDSLOT));
            }
        }
        #endregion
        #region 画面タイトル

        /// <summary>
        /// タイトルに表示する
        /// </summary>
        public string Title
        {
            get
            {
                // For a basic preset whose name is a key in PresetMap, the title is the localized
                // string for that key; any other name is shown as stored.
                if (IsBasic)
                {
                    foreach (var item in TwUiIfDefines.PresetMap)
                    {
                        if (model.param.name == item.Key)
                        {
                            return ResourceLoader.Load(item.Value);
                        }
                    }
                    return model.param.name;
                }
                else
                {
                    return model.param.name;
                }
            }
            set
            {
                // An empty string is ignored, so the preset name can never be cleared from the
                // view.
                if (value == "") { return; }

                model.param.name = value;
                RaisePropertyChanged(() => Title);
                RaisePropertyChanged(() => CanSave);
            }
        }
        #endregion

        public bool CanSave
        {
            get
            {
                return model.IsChanged();
            }
        }

        public bool CanDefault
        {
            get
            {
                return model.IsDefaultChg();
            }
        }

        public bool IsBasic
        {
            get
            {
                return model.IsBasic;
            }
        }

        public bool IsNew { get; set; }

        /// <summary>
        /// 解像度インデックス
        /// </summary>
        public int ResolutionSelectedIndex
        {
            get
            {
                // Maps the stored resolution value back to its position in the device list; if the
                // value is not in the list, index 0 is shown without changing model.param.
                uint[] resolutionList = MainWindow.s_DlgParam.deviceCap.resolutionList;

                for (int i = 0; i < resolutionList.Length; i++)
                {
                    if (resolutionList[i] == model.param.resolution)
                    {
                        return i;
                    }
                }
                return 0;
            }
            set
            {
                // There is no equality check here: every assignment recomputes the selection,
                // because the pixel size of the same rectangle scales with the resolution, for
                // example 150 to 300 doubles it.
                model.param.resolution = MainWindow.s_DlgParam.deviceCap.resolutionList[value];

                RaisePropertyChanged(() => ResolutionSelectedIndex);
                RaisePropertyChanged(() => IsVisibleResolutionExclusiveIcon);
                RaisePropertyChanged(() => IsVisibleDocumentSizeExclusiveIcon);
                RaisePropertyChanged(() => RectPosTop);
                RaisePropertyChanged(() => RectPosLeft);
                RaisePropertyChanged(() => RectanglePxWidth);
                RaisePropertyChanged(() => RectanglePxHeight);
                RaisePropertyChanged(() => RectMmInchWidth);
                RaisePropertyChanged(() => RectMmInchHeight);
                // Writes the new pixel offsets and sizes into selectArea for the new resolution.
                UpdateSelectArea();
            }
        }
        /// <summary>
        /// 原稿サイズインデックス
        /// </summary>
        public int DocSizeSelectedIndex
        {
            get
            {
                // Returns the position of the current paper type in the device's paper list, or 0
                // if it is not found.
                TwUiIfDefines.TWDSUI_PAPERTYPE[] paperTypes = MainWindow.s_DlgParam.deviceCap.paperTypes;

                for(int i = 0; i < paperTypes.Length; i++)
                {
                    if (paperTypes[i] == model.param.scanAreaInfo.papertype)
                    {
                        return i;
                    }
                }
                return 0;
            }
            set
            {
                // Clearing the flag here keeps ClosingPaperTypeDropDown from opening the
                // custom-size dialog a second time after this setter already did.
                IsChangePaperTypeEvent = false;
                // Any pre-scan image belongs to the old paper size, so it is dropped and zoom is
                // turned off before the canvas is resized.
                ClearPreviewCanvas();
                var paperType = MainWindow.s_DlgParam.deviceCap.paperTypes[value];
                model.param.scanAreaInfo.papertype = paperType;

                //コンボボックスにてカスタムサイズで選択したとき、Twainドライバが管理する構造体
                //に登録しカスタムサイズの値を取得する。
                //取得した値を選択中の原稿サイズ値とする。
                TwUiIfDefines.TWDSUI_PAPERSIZE docSize = new TwUiIfDefines.TWDSUI_PAPERSIZE();
                // For Custom the size comes from the modal custom-size dialog, and the returned
                // info is also stored in userPaper; every other type reads its fixed size from
                // tblPaperList by enum value.
                if (paperType == TwUiIfDefines.TWDSUI_PAPERTYPE.CUSTOMSIZE)
                {
                    TwUiIfDefines.TWDSUI_CUSTOMPAPERINFO info = AcquireCustomDocSize(model.param.scanAreaInfo.userPaper);
                    docSize = info.paperSize;
                    model.param.scanAreaInfo.userPaper = info;
                }
                else
                {
                    docSize = TwUiIfDefines.tblPaperList[(int)paperType];
                }


                // Order matters: the canvas must be resized before ResetRectangleAndSelectArea,
                // which stretches the rectangle to the new canvas size.
                Tuple<double, double> size = CalcPictureCanvas(docSize);
                UpdatePictureCanvas(size.Item1, size.Item2);

                ResetRectangleAndSelectArea();

                // If selection is not allowed for the new paper, the model's current selection is
                // cleared as well.
                if (!IsPreViewCanvasEnable)
                {
                    model.ClearCurrentSelectedRect();
                }
                RaisePropertyChanged(() => IsPreViewCanvasEnable);
                RaisePropertyChanged(() => IsVisibleResolutionExclusiveIcon);
                RaisePropertyChanged(() => IsVisibleDocumentSizeExclusiveIcon);
                RaisePropertyChanged(() => IsVisibleDuplexExclusiveIcon);
                RaisePropertyChanged(() => DocSizeSelectedIndex);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }
        /// <summary>
        /// 解像度コンボボックスに設定する解像度一覧
        /// </summary>
        public ObservableCollection<ComboBoxItemsVM> DocumentSizeItems
        {
            get
            {
                return _DocumentSizeItems;
            }


            set
            {
                if (_DocumentSizeItems == value)
                    return;

                _DocumentSizeItems = value;
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
}

        //原稿サイズコンボボックスに設定する原稿サイズ一覧
        public ObservableCollection<ComboBoxDocSizeItemsVM> eDocSizeItems
        {
            get
            {
                return _eDocSizeItems;
            }


            set
            {
                if (_eDocSizeItems == value)
                    return;

                _eDocSizeItems = value;
                RaisePropertyChanged(() => eDocSizeItems);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }

        public bool AutoCropIsCk
        {
            // Auto crop disables the paper-size and duplex combos, and the preview and selection
            // are reset because they no longer match the output.
            get { return model.param.enhanced.autocrop; }
            set
            {
                if (model.param.enhanced.autocrop == value)
                    return;

                model.param.enhanced.autocrop = value;
                RaisePropertyChanged(() => AutoCropIsCk);

                // Reads the new value back through AutoCropIsCk, so it must run after the
                // assignment above.
                AutoCropEnableManeger();

                ClearPreviewCanvas();
                ResetRectangleAndSelectArea();

                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }

        public bool AutoCropVisibility
        {
            get
            {
                // Shows the auto crop checkbox only if the device reports the capability.
                return MainWindow.s_DlgParam.deviceCap.autoCrop;

            }
        }

        /// <summary>
        /// 原稿サイズコンボ ,enable
        /// </summary>
        public bool DocSizeEnable
        {
            get { return _docSizeEnable; }
            set
            {
                if (_docSizeEnable == value)
                    return;

                _docSizeEnable = value;
                RaisePropertyChanged(() => DocSizeEnable);
            }
        }


        /// <summary>
        /// 両面スキャンコンボ ,enable
        /// </summary>
        public bool DuplexEnbale
        {
            get { return _duplexEnbale; }
            set
            {
                if (_duplexEnbale == value)
                    return;

                _duplexEnbale = value;
                RaisePropertyChanged(() => DuplexEnbale);
            }
        }

        /// <summary>
        /// プレスキャン実行ボタン ,enable
        /// </summary>
        /// 
        public bool PreViewEnable
        {
            get { return _preViewEnable; }
            set
            {
                if (_preViewEnable == value)
                    return;

                _preViewEnable = value;
                RaisePropertyChanged(() => PreViewEnable);
            }
        }

        public ObservableCollection<ComboColorTypeItemsVM> ColorTypeItems
        {
            get
            {
                return _ColorTypeItems;
            }

            set
            {
                if (_ColorTypeItems == value)
                    return;
                _ColorTypeItems = value;
                RaisePropertyChanged(() => ColorTypeItems);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }

        public ObservableCollection<ComboDuplextTypeVM> DuplexTypeItems
        {
            get
            {
                return _DuplexTypeItems;
            }

            set
            {
                if (_DuplexTypeItems == value)
                    return;
                _DuplexTypeItems = value;
                RaisePropertyChanged(() => DuplexTypeItems);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }

        #region 原稿サイズ画面用

        /// <summary>
        /// 現在の原稿サイズ
        /// </summary>
        public TwUiIfDefines.TWDSUI_PAPERTYPE PaperType { get; set; }
        #endregion

        #region スキャンタイプ画面用

        /// <summary>
        /// スキャンタイプIndex
        /// </summary>
        public int ScanTypeSelectIndex
        {
            get
            {
                // The search stops at colorTypeNum, not the array length, matching the list built
                // in SettingCap; an unknown color type shows index 0.
                TwUiIfDefines.TWDSUI_COLORTYPE[] ColorTypeList = MainWindow.s_DlgParam.deviceCap.colorTypeList;
                for (int i = 0; i < MainWindow.s_DlgParam.deviceCap.colorTypeNum; i++)
                {
                    if (ColorTypeList[i] == model.param.colortype)
                    {
                        return i;
                    }
                }
                return 0;
            }
            set
            {
                TwUiIfDefines.TWDSUI_COLORTYPE newColorType = MainWindow.s_DlgParam.deviceCap.colorTypeList[value];
                if (model.param.colortype == newColorType)
                    return;

                model.param.colortype = newColorType;
                // Contrast is editable for every color type except BLACKWHITE.
                IsContrastEnable = (model.param.colortype == TwUiIfDefines.TWDSUI_COLORTYPE.BLACKWHITE ? false : true);

                RaisePropertyChanged(() => ScanTypeSelectIndex);
                RaisePropertyChanged(() => IsContrastEnable);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }
        #endregion

        #region 両面スキャン画面用

        /// <summary>
        /// 両面スキャンIndex
        /// </summary>
        public int DuplexSelectIndex
        {
            get
            {
                // The index and the enum convert by a plain cast, so the combo items built in
                // SettingCap must be in the enum's numeric order.
                return (int)model.param.duplextype;
            }
            set
            {
                // The index is cast to the enum with no range check.
                TwUiIfDefines.TWDSUI_DUPLEXTYPE upp = (TwUiIfDefines.TWDSUI_DUPLEXTYPE)value;
                if (model.param.duplextype == upp)
                    return;

                model.param.duplextype = upp;
                // Duplex with long paper can be exclusive, so both the duplex and the paper-size
                // warning icons are re-evaluated.
                RaisePropertyChanged(() => IsVisibleDuplexExclusiveIcon);
                RaisePropertyChanged(() => IsVisibleDocumentSizeExclusiveIcon);
                RaisePropertyChanged(() => DuplexSelectIndex);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }
        #endregion
        #region 解像度画面用

        //解像度インデックス
        public ObservableCollection<ComboBoxItemsVM> ResolutionItems
        {
            get
            {
                return _ResolutionItems;
            }

            set
            {
                if (_ResolutionItems == value)
                    return;
                _ResolutionItems = value;
                RaisePropertyChanged(() => ResolutionItems);
            }
        }
        #endregion

        #region 両面スキャン画面用
        /// <summary>
        /// 両面スキャンリスト
        /// </summary>
        public bool DuplexVisibility
        {
            get
            {
                return _DuplexVisibility;
            }

            set
            {
                if (_DuplexVisibility == value)
                    return;
                _DuplexVisibility = value;
                RaisePropertyChanged(() => DuplexVisibility);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }
        #endregion

        #region 明るさ画面用

        /// <summary>
        /// 明るさプロパティ
        /// </summary>
        public int BrightValue
        {
            get { return model.param.brightness; }
            set
            {
                if (model.param.brightness == value)
                    return;
                model.param.brightness = value;
                RaisePropertyChanged(() => BrightValue);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }
        #endregion

        #region コントラスト画面用

        /// <summary>
        /// コントラストプロパティ
        /// </summary>
        public int ContrastValue
        {
            get { return model.param.contrast; }
            set
            {
                if (model.param.contrast == value)
                    return;
                model.param.contrast = value;
                RaisePropertyChanged(() => ContrastValue);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }

        public bool IsContrastEnable
        {
            get { return _IsContrastEnable; }
            set
            {
                if (_IsContrastEnable == value)
                    return;
                _IsContrastEnable = value;
                RaisePropertyChanged(() => IsContrastEnable);
            }
        }
        #endregion

        #region スキャン画像
        /// <summary>
        /// プレファレンスイメージ画像 PreviewImage
        /// </summary>
        public bool PictureVisible
        {
            get
            {
                return _PictureVisible;
            }

            set
            {
                if (_PictureVisible == value)
                    return;
                _PictureVisible = value;
                RaisePropertyChanged(() => PictureVisible);
            }
        }

        public ImageSource PreViewImage
        {
            get
            {
                return _PreViewImage;
            }

            set
            {
                if (_PreViewImage == value)
                    return;
                _PreViewImage = value;
                RaisePropertyChanged(() => PreViewImage);
            }
        }
        #endregion

        #region その他
        /// <summary>
        ///  横スキャン
        /// </summary>
        public bool IslandscapeScan
        {
            get { return model.param.scanAreaInfo.landscapeScan; }
            set
            {
                #region ○修正情報  詳細設定画面で設定した横スキャンの値が正しく表示されない不具合の修正
                // Returning early on an unchanged value avoids resetting the selection when the
                // same landscape value is written again.
                if (model.param.scanAreaInfo.landscapeScan == value)    return;
                #endregion

                model.param.scanAreaInfo.landscapeScan = value;

                // A change of orientation makes the old rectangle meaningless, so it is reset to
                // the full canvas and any selection is turned off.
                ResetRectangleAndSelectArea();
                // The new area info, including the landscape flag and the reset selection, is
                // copied into the saved parameters straight away, not only on Save.
                model.Save_param.scanAreaInfo = model.param.scanAreaInfo;
            }
        }

        #endregion

        #region グループボックス 明るさ/コントラスト
        /// <summary>
        /// 明るさとかコントラスの
        /// </summary>
        public bool BrightnessContrastVisibility
        {
            get
            {
                return _BrightnessContrastVisibility;
            }

            set
            {
                if (_BrightnessContrastVisibility == value)
                    return;
                _BrightnessContrastVisibility = value;
                RaisePropertyChanged(() => BrightnessContrastVisibility);
            }
        }
        #endregion
        #region RelayCommand Public Members

        /// <summary>
        /// 既定値ボタン
        /// </summary>
        /// 
        public ViewModelCommand DefaultCmd
        {
            get
            {
                // Each command is created on first access and reused after that.
                if (_DefaultCmd == null)
                {
                    _DefaultCmd = new ViewModelCommand(SetDefaultParam);
                }
                return _DefaultCmd;
            }
        }
        /// <summary>
        /// 詳細設定ボタン
        /// </summary>
        public ViewModelCommand SettingWindowCmd
        {
            get
            {
                if (_SettingWindowCmd == null)
                {
                    _SettingWindowCmd = new ViewModelCommand(ShowSettingWindow);
                }
                return _SettingWindowCmd;
            }
        }
        /// <summary>
        /// 保存ボタン
        /// </summary>
        public ViewModelCommand SaveCmd
        {
            get
            {
                if (_SaveCmd == null)
                {
                    _SaveCmd = new ViewModelCommand(DoSave);
                }
                return _SaveCmd;
            }
        }

        /// <summary>
        /// A basic preset is never overwritten: saving always adds a new preset, and if the preset
        /// limit is reached an error box is shown and nothing is saved. Any other preset asks
        /// whether to overwrite it, save it as a new one, or cancel.
        /// </summary>
        private void DoSave()
        {
            if (model.IsBasic) // 基本なら、常に新規登録
            {
                if (MainWindow._CanAddSettings == false)
                {
                    MessageBox.Show(ResourceLoader.Load("IDP_MB_ERR_MAXPROFILES") + System.Environment.NewLine + "[TW5-00a]", App.driverName);
                    return;
                }

                // Adding a preset goes through the main window's view model, taken from the
                // application's main window DataContext.
                MainWindowViewModel mainWindowVM = (MainWindowViewModel)Application.Current.MainWindow.DataContext;
                mainWindowVM.Add();
            }
            else
            {
                PresetMsgBox msgboxWindow = new PresetMsgBox(new PresetMsgBoxVM(PresetMsgBoxVM.eMsgBoxStyle.OVRPreset))
                {
                    Owner = (Window)RecvPipeData.m_mainWnd,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                msgboxWindow.ShowDialog();

                // Cancel, and any result not listed, save nothing, but the refresh below still
                // runs.
                switch (msgboxWindow.Reslt)
                {
                    case PresetMsgBox.eBtnResult.OverWrite:
                        model.save();
                        break;

                    case PresetMsgBox.eBtnResult.SavePreset:
                        MainWindowViewModel mainWindowVM = (MainWindowViewModel)Application.Current.MainWindow.DataContext;
                        mainWindowVM.Add();
                        break;

                    case PresetMsgBox.eBtnResult.Cancel:
                        break;

                    default:
                        break;
                }
            }
            // After saving, every bound value and the CanSave and CanDefault states are re-read,
            // since the model's saved copy or the current preset may have changed.
            RaisePropertyChanged(() => IsVisibleResolutionExclusiveIcon);
            RaisePropertyChanged(() => IsVisibleDocumentSizeExclusiveIcon);
            RaisePropertyChanged(() => IsVisibleDuplexExclusiveIcon);
            RaisePropertyChanged(() => ResolutionSelectedIndex);
            RaisePropertyChanged(() => DocSizeSelectedIndex);
            RaisePropertyChanged(() => ScanTypeSelectIndex);
            RaisePropertyChanged(() => DuplexSelectIndex);
            RaisePropertyChanged(() => DuplexVisibility);
            RaisePropertyChanged(() => BrightValue);
            RaisePropertyChanged(() => ContrastValue);
            RaisePropertyChanged(() => RectPosLeft);
            RaisePropertyChanged(() => RectPosTop);
            RaisePropertyChanged(() => RectangleHeight);
            RaisePropertyChanged(() => RectanglePxHeight);
            RaisePropertyChanged(() => RectMmInchHeight);
            RaisePropertyChanged(() => RectangleWidth);
            RaisePropertyChanged(() => RectanglePxWidth);
            RaisePropertyChanged(() => RectMmInchWidth);
            RaisePropertyChanged(() => CanSave);
            RaisePropertyChanged(() => CanDefault);
        }


        /// <summary>
        /// 詳細設定ボタンイベント Twain1.5の場合
        /// </summary>
        private void ShowSettingWindow()
        {
            // Opens one of two settings windows depending on whether the device reports
            // commandVersion 257; both copy back only the enhanced parameters on OK.
            if (MainWindow.s_DlgParam.deviceCap.commandVersion == 257)
            {
                ShowDLSettingWindow();
            }
            else
            {
                ShowAdvancedWindow();
            }
            RaisePropertyChanged(() => CanSave);
            RaisePropertyChanged(() => CanDefault);
            RaisePropertyChanged(() => IsVisibleResolutionExclusiveIcon);
        }

        #region 画像サイズ変更ボタン
        public ViewModelCommand ZoomCmd
        {
            get
            {
                if (_ZoomCmd == null)
                {
                    _ZoomCmd = new ViewModelCommand(ZoomImage);
                }
                return _ZoomCmd;
            }
        }

        public ViewModelCommand ZoomOutCmd
        {
            get
            {
                if (_ZoomOutCmd == null)
                {
                    _ZoomOutCmd = new ViewModelCommand(ZoomOutImage);
                }
                return _ZoomOutCmd;
            }
        }

        /// <summary>
        /// Zooms so that the selection fills most of the canvas and is centred. The scale that fits
        /// the rectangle into the canvas is divided by 1.2 to leave a margin and never goes below
        /// 1. Example with a 300 x 400 canvas and a 150 x 100 rectangle at (50, 100): the canvas
        /// ratio 0.75 is less than the rectangle's 1.5, so the width decides, 300 / 150 = 2, and 2
        /// / 1.2 gives about 1.667.
        /// </summary>
        private void ZoomImage()
        {
            //画像の表示倍率
            PreviewImageScale = PictureCanvasWidth / PictureCanvasHeight > RectangleWidth / RectangleHeight ?
            PictureCanvasHeight / RectangleHeight : PictureCanvasWidth / RectangleWidth;

            PreviewImageScale /= 1.2;  //1.2倍のズーム倍率設定
            if (PreviewImageScale < 1)
            {
                PreviewImageScale = 1;
            }

            //領域の中心を表示中心にする場合（ユーザーが選択した領域の中心と、プレビュー表示エリアの中心が
            //常に一致するので、直感的に使用できる
            PreviewImageOffsetX = ((-RectPosLeft) - RectangleWidth / 2) * PreviewImageScale
                                    + PictureCanvasWidth / 2;
            PreviewImageOffsetY = ((-RectPosTop) - RectangleHeight / 2) * PreviewImageScale + PictureCanvasHeight / 2;

            //コンテンツの表示位置が表示エリアよりも右に行き過ぎないように
            if (PreviewImageOffsetX > 0)
            {
                PreviewImageOffsetX = 0;
            }

            //コンテンツの表示位置が表示エリアの左端よりも行き過ぎて、右端に少しだけ黒い部分が見える場合
            double rightGap = PictureCanvasWidth - (PictureCanvasWidth * PreviewImageScale) - PreviewImageOffsetX;
            if (rightGap > 0)
            {
                PreviewImageOffsetX += rightGap;
            }

            //　表示エリアの上部に表示位置が行き過ぎないように対応する。
            if (PreviewImageOffsetY > 0)
            {
                PreviewImageOffsetY = 0;
            }

            //下端に行き過ぎた場合
            double bottomGap = PictureCanvasHeight - (PictureCanvasHeight * PreviewImageScale) - PreviewImageOffsetY;
            if (bottomGap > 0)
            {
                PreviewImageOffsetY += bottomGap;
            }

            // The rectangle is mapped into the zoomed view with the same scale and offset. In the
            // example it becomes 250 x 166.7 at (25, 116.7), centred at (150, 200), the middle of
            // the canvas.
            RectPosLeft = (RectPosLeft * PreviewImageScale) + PreviewImageOffsetX;
            RectPosTop = (RectPosTop * PreviewImageScale) + PreviewImageOffsetY;
            RectangleWidth *= PreviewImageScale;
            RectangleHeight *= PreviewImageScale;
            // A fitted scale of 1 means the selection already fills the canvas, so zoom stays
            // available and zoom-out stays off.
            if (PreviewImageScale != 1)
            {
                ZoomEnable = false;
                ZoomOutEnable = true;
            }

            // Raised by name so that listeners redraw the rectangle after its geometry changed.
            RaisePropertyChanged("RectSizeChange");
            UpdateSelectArea();
        }

        /// <summary>
        /// Exactly undoes ZoomImage. The rectangle is mapped back using the current scale and
        /// offset, so these lines must run before the scale and offsets are reset below. In the
        /// ZoomImage example, (25 + 58.3) / 1.667 gives the original left of 50.
        /// </summary>
        private void ZoomOutImage()
        {
            RectPosLeft = (RectPosLeft - PreviewImageOffsetX) / PreviewImageScale;
            RectPosTop = (RectPosTop - PreviewImageOffsetY) / PreviewImageScale;
            RectangleWidth /= PreviewImageScale;
            RectangleHeight /= PreviewImageScale;
            PreviewImageScale = 1;
            PreviewImageOffsetX = 0;
            PreviewImageOffsetY = 0;

            RaisePropertyChanged(() => RectPosTop);
            RaisePropertyChanged(() => RectPosLeft);
            ZoomEnable = true;
            ZoomOutEnable = false;
            RaisePropertyChanged("RectSizeChange");
            // Writes the unzoomed rectangle back into selectArea; its pixel values should match
            // what they were while zoomed.
            UpdateSelectArea();
        }
        #endregion

        #region 画像拡大ボタン

        public bool ZoomEnable
        {
            get
            {
                return _ZoomEnable;
            }

            set
            {
                if (_ZoomEnable != value)
                {
                    _ZoomEnable = value;
                    RaisePropertyChanged(() => ZoomEnable);
                }
            }
        }
        #endregion
        #region 画像縮小ボタン

        public bool ZoomOutEnable
        {
            get
            {
                return _ZoomOutEnable;
            }

            set
            {
                if (_ZoomOutEnable != value)
                {
                    _ZoomOutEnable = value;
                    RaisePropertyChanged(() => ZoomOutEnable);
                }
            }
        }
        #endregion


        #region プレビュー画像のズーム倍率、1以上の値になる

        public double PreviewImageScale
        {
            get
            {
                return _previewImageScale;
            }

            set
            {
                if (_previewImageScale != value)
                {
                    _previewImageScale = value;
                    // The pixel and mm sizes divide by the zoom scale, so they are refreshed
                    // whenever it changes.
                    RaisePropertyChanged(() => PreviewImageScale);
                    RaisePropertyChanged(() => RectanglePxWidth);
                    RaisePropertyChanged(() => RectanglePxHeight);
                    RaisePropertyChanged(() => RectMmInchWidth);
                    RaisePropertyChanged(() => RectMmInchHeight);
                }
            }
        }

        public double PreviewImageOffsetX
        {
            get
            {
                return _previewImageOffsetX;
            }

            set
            {
                if (_previewImageOffsetX != value)
                {
                    _previewImageOffsetX = value;
                    RaisePropertyChanged(() => PreviewImageOffsetX);
                }
            }
        }

        public double PreviewImageOffsetY
        {
            get
            {
                return _previewImageOffsetY;
            }

            set
            {
                if (_previewImageOffsetY != value)
                {
                    _previewImageOffsetY = value;
                    RaisePropertyChanged(() => PreviewImageOffsetY);
                }
            }
        }
        #endregion

        #region 画像プレビューエリアの幅高さ

        /// <summary>
        /// プレビューエリアの幅。一応計算しているがビューに値をそのままバインドしてもよいはず。
        /// </summary>
        public double PictureCanvasWidth
        {
            get
            {
                return _PictureCanvasWidth;
            }

            set
            {
                if (_PictureCanvasWidth == value)
                    return;
                _PictureCanvasWidth = value;
                RaisePropertyChanged(() => PictureCanvasWidth);
                RaisePropertyChanged(() => CanDefault);
                RaisePropertyChanged(() => CanSave);
            }
        }
        /// <summary>
        /// プレビューエリアの高さ。一応計算しているがビューに値をそのままバインドしてもよいはず。
        /// </summary>
        public double PictureCanvasHeight
        {
            get
            {
                return _PictureCanvasHeight;
            }

            set
            {
                if (_PictureCanvasHeight == value)
                    return;
                _PictureCanvasHeight = value;
                RaisePropertyChanged(() => PictureCanvasHeight);
                RaisePropertyChanged(() => CanDefault);
                RaisePropertyChanged(() => CanSave);
            }
        }

        /// <summary>
        /// Private because only UpdatePictureCanvas sets it; the pixel and mm sizes depend on it.
        /// </summary>
        private double PictureCanvasScale
        {
            get
            {
                return _pictureCanvasScale;
            }

            set
            {
                if (_pictureCanvasScale == value)
                    return;
                _pictureCanvasScale = value;
                RaisePropertyChanged(() => RectanglePxWidth);
                RaisePropertyChanged(() => RectanglePxHeight);
                RaisePropertyChanged(() => RectMmInchWidth);
                RaisePropertyChanged(() => RectMmInchHeight);
                RaisePropertyChanged(() => CanDefault);
                RaisePropertyChanged(() => CanSave);
            }
        }
        /// <summary>
        /// 青い矩形の幅
        /// </summary>
        public double RectangleWidth
        {
            get
            {
                return _RectangleWidth;
            }

            set
            {
                if (_RectangleWidth == value)
                    return;

                // Both dimensions are raised from either setter, so the view refreshes width and
                // height together when only one of them changes.
                _RectangleWidth = value;
                RaisePropertyChanged(() => RectangleWidth);
                RaisePropertyChanged(() => RectanglePxWidth);
                RaisePropertyChanged(() => RectMmInchWidth);
                RaisePropertyChanged(() => RectangleHeight);
                RaisePropertyChanged(() => RectanglePxHeight);
                RaisePropertyChanged(() => RectMmInchHeight);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }

        public double RectangleHeight
        {
            get
            {
                return _RectangleHeight;
            }

            set
            {
                if (_RectangleHeight == value)
                    return;

                _RectangleHeight = value;
                RaisePropertyChanged(() => RectangleHeight);
                RaisePropertyChanged(() => RectanglePxHeight);
                RaisePropertyChanged(() => RectMmInchHeight);
                RaisePropertyChanged(() => RectangleWidth);
                RaisePropertyChanged(() => RectanglePxWidth);
                RaisePropertyChanged(() => RectMmInchWidth);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }

        /// <summary>
        /// 青い矩形の左上XY座標のうちY座標しか用意されていないので追加。
        /// RectanglePxXと「Px付けた背後ではPix換算した値を持っている。
        /// Y方向でWPF単位系に等しい。Y座標をバインドしているのでPx付けていない。
        /// </summary>
        public double RectPosTop
        {
            get
            {
                return _RectPosTop;
            }

            set
            {
                if (_RectPosTop == value)
                    return;
                _RectPosTop = value;
                RaisePropertyChanged(() => RectPosTop);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }

        /// <summary>
        /// 動作詳細設定RectPosTopと同じ。
        /// </summary>
        public double RectPosLeft
        {
            get
            {
                return _RectPosLeft;
            }

            set
            {
                if (_RectPosLeft == value)
                    return;

                _RectPosLeft = value;
                RaisePropertyChanged(() => RectPosLeft);
                RaisePropertyChanged(() => CanSave);
                RaisePropertyChanged(() => CanDefault);
            }
        }
        #endregion

        #region 使用しているピクセル数

        /// <summary>
        /// 青い矩形幅のピクセル表示
        /// </summary>
        public double RectanglePxWidth
        {
            get
            {
                // Converts the on-screen width to scanner pixels: canvas units times the canvas
                // scale give page WPF units, dividing by 96 gives inches, times the resolution
                // gives pixels, and dividing by the zoom removes the zoom. Example: 250 units at
                // zoom 1.667, canvas scale 2.5 and 300 resolution gives 250 * 2.5 / 96 * 300 /
                // 1.667, about 1172 pixels, the same as 150 units unzoomed.
                return (UInt32)Math.Round((RectangleWidth * PictureCanvasScale / WPFUNIT) * model.param.resolution / PreviewImageScale);
            }
        }
        /// <summary>
        /// 青い矩形高さのピクセル表示
        /// </summary>
        public double RectanglePxHeight
        {
            get
            {
                return (UInt32)Math.Round((RectangleHeight * PictureCanvasScale / WPFUNIT) * model.param.resolution / PreviewImageScale);
            }
        }
        #endregion
        #region 計測方法　法---mm-in

        /// <summary>
        /// 単位がインチならば、false
        /// </summary>
        /// 
        public bool IsMetric
        {
            get
            {
                return _IsMetric;
            }

            set
            {
                if (_IsMetric == value)
                    return;
                _IsMetric = value;
                RaisePropertyChanged(() => IsMetric);
                RaisePropertyChanged(() => RectMmInchWidth);
                RaisePropertyChanged(() => RectMmInchHeight);
            }
        }
        public double RectMmInchHeight
        {
            get
            {
                if (IsMetric)
                {
                    // Pixels divided by the resolution give inches, and times 25.4 give mm. For
                    // example, 1875 pixels at 300 is 6.25 in, or 158.75 mm. The result uses the
                    // rounded pixel count, so it moves in whole-pixel steps.
                    return (RectanglePxHeight / model.param.resolution) * INCHUNIT;
                }
                else
                {
                    return (RectanglePxHeight / model.param.resolution);
                }
            }
        }
        public double RectMmInchWidth
        {
            get
            {
                if (IsMetric)
                {
                    return (RectanglePxWidth / model.param.resolution) * INCHUNIT;
                }
                else
                {
                    return (RectanglePxWidth / model.param.resolution);
                }
            }
        }
        #endregion
        #region 排他
        public bool IsVisibleDocumentSizeExclusiveIcon
        {
            get
            {
                // The paper-size warning shows when any of the three resolution or duplex
                // combinations tied to the paper size is not available. When it shows, this getter
                // also raises the wording properties so their tooltips are rebuilt.
                if (model.IsAvailableResolutionWithAutoSize() &&
                    model.IsAvailableResolutionWithLongPaper() &&
                    model.IsAvailableDuplexWithLongPaper())
                {
                    return false;
                }
                else
                {
                    RaisePropertyChanged(() => DocumentSizeExclusiveWording);
                    RaisePropertyChanged(() => ResolutionExclusiveWording);
                    RaisePropertyChanged(() => DuplexExclusiveWording);
                    return true;

                }
            }
        }

        public bool IsVisibleResolutionExclusiveIcon
        {
            get
            {
                // Warns when the resolution conflicts with auto size, auto deskew or long paper;
                // as with the other icons, reading it while it is visible refreshes the related
                // wording.
                if ((model.IsAvailableResolutionWithAutoSize() &&
                    model.IsAvailableResolutionWithAutoDeskew() &&
                    model.IsAvailableResolutionWithLongPaper()))
                {
                    return false;
                }
                else
                {
                    RaisePropertyChanged(() => ResolutionExclusiveWording);
                    RaisePropertyChanged(() => DocumentSizeExclusiveWording);
                    return true;
                }
            }
        }

        public bool IsVisibleDuplexExclusiveIcon
        {
            get
            {
                if (model.IsAvailableDuplexWithLongPaper())
                {
                    return false;
                }
                else
                {
                    RaisePropertyChanged(() => DuplexExclusiveWording);
                    RaisePropertyChanged(() => DocumentSizeExclusiveWording);
                    return true;
                }
            }
        }

        /// <summary>
        /// "選択した原稿サイズと選択した解像度の組合わせでは、縦方向の自動検出は利用できません。"
        /// "原稿サイズ：(プロパティー表示用）"
        /// "原稿サイズ-退避原稿サイズ読出し：（保存データベース表示用）"
        /// </summary>
        public string ResolutionExclusiveWording
        {
            get
            {
                // Starts with the common header, then adds one line per conflict: the current
                // paper size if auto size or long paper conflicts with the resolution, and auto
                // deskew if that conflicts.
                string wording = ResourceLoader.Load("INFO_EXCLUSIVE5");
                if (!(model.IsAvailableResolutionWithAutoSize() &&
                    model.IsAvailableResolutionWithLongPaper()))
                {
                    wording += "\n" + ResourceLoader.Load("BASIC_DOCUMENTSIZE") + ":" + ResourceLoader.Load(AttributeLoader.ResourceKey(model.param.scanAreaInfo.papertype));
                }
                if (!model.IsAvailableResolutionWithAutoDeskew())
                {
                    wording += "\n" + ResourceLoader.Load("FUNC_AUTODESKEW") + ":" + ResourceLoader.Load("INFO_EXCLUSIVE_PARTS_ON");
                }
                return wording;
            }
        }

        public string DocumentSizeExclusiveWording
        {
            get
            {
                string wording = ResourceLoader.Load("INFO_EXCLUSIVE5");
                if (!(model.IsAvailableResolutionWithAutoSize() &&
                            model.IsAvailableResolutionWithLongPaper()))
                {
                    // Names the current resolution and duplex setting as the causes, the reverse
                    // side of the conflicts listed in ResolutionExclusiveWording.
                    wording += "\n" + ResourceLoader.Load("BASIC_RESOLUTION") + ":" + Descriptor.Resolution(model.param.resolution);
                }
                if (!model.IsAvailableDuplexWithLongPaper())
                {
                    wording += "\n" + ResourceLoader.Load("BASIC_2SIDED") +
                                    ":" + ResourceLoader.Load(AttributeLoader.ResourceKey(model.param.duplextype));
                }
                return wording;
            }
        }

        public string DuplexExclusiveWording
        {
            get
            {
                string wording = ResourceLoader.Load("INFO_EXCLUSIVE5");
                // The duplex conflict is always blamed on the current paper size, so no condition
                // is checked here.
                wording += "\n" + ResourceLoader.Load("BASIC_DOCUMENTSIZE") + ":" + ResourceLoader.Load(AttributeLoader.ResourceKey(model.param.scanAreaInfo.papertype));
                return wording;
            }
        }
        #endregion
        #region メイン画面両面原稿送り　ツールチップ文字
        /// <summary>
        /// カードスロット有の場合、両面原稿送りトグルボタンのツールチップ文字
        /// </summary>
        public string TT_2sidedScan
        {
            get
            {
                // A card slot takes priority; otherwise any device that is not a document scanner
                // gets the plain text, and a document scanner gets the feeder text.
                if (this.HasCardSlot == true)
                {
                    return ResourceLoader.Load("TT_2SIDEDSCAN_WITHSLOT");
                }
                else if (MainWindow.s_DlgParam.deviceCap.deviceCategory != TwUiIfDefines.TWDSUI_DEVICECATEGORY.DOCUMENTSCANNER)
                {
                    return ResourceLoader.Load("TT_2SIDEDSCAN");
                }
                else
                {
                    return ResourceLoader.Load("TT_2SIDEDSCAN_WITHFEEDER");
                }
            }
        }
        #endregion

        #region 「表示データベース」設定
        /// <summary>
        /// 解像度、原稿サイズ、色、両面、コントラスト、共通
        /// </summary>
        private void SettingCap()
        {

            //解像度コンボボックスに設定する解像度一覧を登録（MainWindow.s_DlgParam.deviceCap.resolutionList）
            ResolutionItems = new ObservableCollection<ComboBoxItemsVM>();
            // The list stops at the first 0 entry, so it can be shorter than resolutionList. Item
            // IDs are array positions, which is what ResolutionSelectedIndex maps to and from.
            for (int i = 0; i < MainWindow.s_DlgParam.deviceCap.resolutionList.Length; i++)
            {
                if (MainWindow.s_DlgParam.deviceCap.resolutionList[i] == 0)
                {
                    break;
                }

                String iName = Descriptor.Resolution(MainWindow.s_DlgParam.deviceCap.resolutionList[i]);
                ResolutionItems.Add(new ComboBoxItemsVM { ID = i, Items = iName });
            }
            //両面スキャンリスト（MainWindow.s_DlgParam.deviceCap.duplex）
            if (MainWindow.s_DlgParam.deviceCap.duplex == true)
            {
                DuplexVisibility = true;
                DuplexTypeItems = new ObservableCollection<ComboDuplextTypeVM>();
                DuplexTypeItems.Add(new ComboDuplextTypeVM { eDuplextType = TwUiIfDefines.TWDSUI_DUPLEXTYPE.SIMPLEX, DuplextTypeName = ResourceLoader.Load("MENU_2SIDED_OFF") });
                DuplexTypeItems.Add(new ComboDuplextTypeVM { eDuplextType = TwUiIfDefines.TWDSUI_DUPLEXTYPE.DUPLEX_LONG, DuplextTypeName = ResourceLoader.Load("MENU_2SIDED_LONGEDGE") });
                DuplexTypeItems.Add(new ComboDuplextTypeVM { eDuplextType = TwUiIfDefines.TWDSUI_DUPLEXTYPE.DUPLEX_SHORT, DuplextTypeName = ResourceLoader.Load("MENU_2SIDED_SHORTEDGE") });
            }
            else
            {
                DuplexVisibility = false;
            }
            //スキャンタイプリスト
            ColorTypeItems = new ObservableCollection<ComboColorTypeItemsVM>();
            // Only the first colorTypeNum entries are listed, and each name comes from the
            // resource key tied to that enum value.
            for (int i = 0; i < MainWindow.s_DlgParam.deviceCap.colorTypeNum; i++)
            {
                TwUiIfDefines.TWDSUI_COLORTYPE cType = MainWindow.s_DlgParam.deviceCap.colorTypeList[i];
                String iName = ResourceLoader.Load(AttributeLoader.ResourceKey(cType));
                ColorTypeItems.Add(new ComboColorTypeItemsVM
                {
                    eColor = cType,
                    ColorName = iName
                });
            }
            //原稿サイズリスト  (コンボボックス表示用の変数　eDocSizeItems)
            eDocSizeItems = new ObservableCollection<ComboBoxDocSizeItemsVM>();

            for (int i = 0; i < MainWindow.s_DlgParam.deviceCap.paperNum; i++)
            {
                String name = "";
                // The unit setting only changes the shown label: paper sizes get the mm or inch
                // variant of their text, and a type not known to the tables gets an empty label.
                if (IsMetric == true)
                {
                    name = PaperTypeVaule(MainWindow.s_DlgParam.deviceCap.paperTypes[i]);
                }
                else
                {
                    name = PaperTypeVaule_INCH(MainWindow.s_DlgParam.deviceCap.paperTypes[i]);
                }
                eDocSizeItems.Add(new ComboBoxDocSizeItemsVM { eID = MainWindow.s_DlgParam.deviceCap.paperTypes[i], DisplayName = name });
            }
        }
        #endregion

        #region 既定値ボタン
        /// <summary>
        /// 既定値ボタンに使用
        /// </summary>
        private void SetDefaultParam()
        {
            // The model replaces the parameters with defaults; everything derived from them,
            // including the preview area, is then rebuilt.
            model.SetDefault();

            #region 再描画処理
            IsContrastEnable = (model.param.colortype == TwUiIfDefines.TWDSUI_COLORTYPE.BLACKWHITE ? false : true);
            AutoCropEnableManeger();

            RaisePropertyChanged(() => IsVisibleResolutionExclusiveIcon);
            RaisePropertyChanged(() => IsVisibleDocumentSizeExclusiveIcon);
            RaisePropertyChanged(() => IsVisibleDuplexExclusiveIcon);
            RaisePropertyChanged(() => ResolutionSelectedIndex);
            RaisePropertyChanged(() => DocSizeSelectedIndex);
            RaisePropertyChanged(() => ScanTypeSelectIndex);
            RaisePropertyChanged(() => DuplexSelectIndex);
            RaisePropertyChanged(() => DuplexVisibility);
            RaisePropertyChanged(() => BrightValue);
            RaisePropertyChanged(() => ContrastValue);
            RaisePropertyChanged(() => IsContrastEnable);
            RaisePropertyChanged(() => AutoCropIsCk);
            RaisePropertyChanged(() => CanSave);
            RaisePropertyChanged(() => CanDefault);
            #endregion

            // Runs last so the canvas is sized from the default parameters that were just loaded.
            InitPreviewArea();
        }
        #endregion

        #region  プレスキャン実行ボタンクリック後！
        /// <summary>
        /// 渡されたファイルから画像を取得
        /// </summary>
        public void View(String file)
        {
            try
            {
                // A missing file is not an error: the method returns and the current preview stays
                // as it is.
                string FilePath = file;
                if (!File.Exists(FilePath))
                {
                    return;
                }

                BitmapImage image = new BitmapImage();
                FileStream fileSourece = File.OpenRead(FilePath);

                image.BeginInit();
                // OnLoad makes the bitmap read the whole stream during EndInit, which is why the
                // stream can be closed right after and the file deleted at the end.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = fileSourece;
                image.EndInit();
                fileSourece.Close();

                // The canvas is resized to the pre-scanned image before the rectangle is reset, so
                // a reset rectangle covers the new image.
                Tuple<double, double> size = CalcPictureCanvas(image);
                UpdatePictureCanvas(size.Item1, size.Item2);

                // The selection is cleared and zoom disabled when selection is not allowed, when
                // the paper type's numeric value is 0, or when it is a long paper type. Otherwise
                // an existing selection is kept, and only an unselected rectangle is stretched
                // over the new canvas.
                if (!IsPreViewCanvasEnable ||
                    (int)model.param.scanAreaInfo.papertype == 0 ||
                    MainUserControlCommonModel.IsLongPaper(model.param.scanAreaInfo.papertype))
                {
                    ResetRectangleAndSelectArea();
                    model.ClearCurrentSelectedRect();

                    ZoomEnable = false;
                    ZoomOutEnable = false;
                }
                else
                {
                    if (!model.param.scanAreaInfo.areaSelected)
                    {
                        ResetRectangleAndSelectArea();
                    }
                }

                RaisePropertyChanged(() => IsPreViewCanvasEnable);
                RaisePropertyChanged("RectSizeChange");
                PreViewImage = image;
                PictureVisible = true;
                // The orientation is taken from the image; if it differs from the stored value,
                // the setter resets the selection again and copies the area info into Save_param.
                IslandscapeScan = model.IsLandscape(image);
                // The pre-scan file is removed once it is shown. Any exception in these steps ends
                // the method with no message, and steps that already ran stay in effect.
                File.Delete(FilePath);

            }
            catch
            {
                return;
            }
        }
        #endregion

        #region プレスキャン関係
        /// <summary>
        /// 画面初期表示メソッド　近しいところに
        /// 変数は全部モデルに委託するので、recサイズをビューに反映する
        /// コンストラクタに。呪われた。
        /// </summary>
        public void InitPreviewArea()
        {
            // Restores the canvas size stored in thousandths of WPF units by UpdatePictureCanvas;
            // for example, 240500 becomes 240.5.
            PreViewImage = null;
            UpdatePictureCanvas(model.param.previewImageSizePix.x / 1000.0, model.param.previewImageSizePix.y / 1000.0);

            // If landscape scanning is set, the model's scan area is cleared before the saved
            // selection is read.
            if (IslandscapeScan)
            {
                model.ClearScanArea();
            }

            // A saved selection is redrawn from its pixel values, and the canvas is kept visible
            // to show it; otherwise the rectangle fills the canvas and the picture is hidden.
            if (model.Save_param.scanAreaInfo.areaSelected)
            {
                UpdateRectangle(model.GetSelectedAreaInPixel());
                PictureVisible = true;
            }
            else
            {
                ResetRectangleAndSelectArea();
                PictureVisible = false;
            }

            // Runs after the branch above, so a selection that is not allowed is cleared even if a
            // saved one was just drawn.
            if (!IsPreViewCanvasEnable)
            {
                ResetRectangleAndSelectArea();
                model.ClearCurrentSelectedRect();

                ZoomEnable = false;
                ZoomOutEnable = false;
            }
            RaisePropertyChanged(() => IsPreViewCanvasEnable);
        }

        /// <summary>
        /// 設定された原稿サイズから計算する
        /// 他からもこちらでなければならない。
        /// サイズはピクセルベースで計算する。
        /// </summary>
        /// <param name="docSize">ひとつ大きな構造体</param>
        /// <returns>返値はWPF単位の計算値</returns>
        private Tuple<double, double> CalcPictureCanvas(TwUiIfDefines.TWDSUI_PAPERSIZE docSize)
        {
            double height;
            TwUiIfDefines.TWDSUI_RECT rect;
            double PctTOP, PctBOTTOM, PctLEFT, PctRIGHT;

            // With a 90 or 270 degree rotation the displayed page is turned, so the paper's width
            // and height swap before the canvas is sized. original is a struct copy, so it still holds
            // the original values while docSize is overwritten.
            if (model.param.enhanced.rotateImageAngle.Equals(AttributeLoader.MappingId(TwUiIfDefines.ORIENTATION.ROT_90)) ||
                model.param.enhanced.rotateImageAngle.Equals(AttributeLoader.MappingId(TwUiIfDefines.ORIENTATION.ROT_270)))
            {
                //画像を90度回転する場合、原稿領域のサイズを入れ替える
                TwUiIfDefines.TWDSUI_PAPERSIZE original = docSize;
                docSize.size.x = original.size.y;
                docSize.size.y = original.size.x;
            }
            // A zero width or height falls back to one of two table entries, chosen by whether the
            // display unit is metric.
            if ((docSize.size.x == 0) || (docSize.size.y == 0))
            {
                docSize = (IsMetric == true) ? TwUiIfDefines.tblPaperList[1] : TwUiIfDefines.tblPaperList[2];
            }
            height = CConvertUnit.ConvToWpfUnit(docSize.size.y, docSize.unit);
            double width = CConvertUnit.ConvToWpfUnit(docSize.size.x, docSize.unit);

            rect = new TwUiIfDefines.TWDSUI_RECT();
            // デバイス余白
            CConvertUnit.ConvertToPixles(model.param.resolution, MainWindow.s_DlgParam.deviceCap.marginSize.rect, MainWindow.s_DlgParam.deviceCap.marginSize.unit, out rect);
            PctTOP = CConvertUnit.ConvPixlesToWpfUnit(rect.top, model.param.resolution);
            PctBOTTOM = CConvertUnit.ConvPixlesToWpfUnit(rect.bottom, model.param.resolution);
            PctLEFT = CConvertUnit.ConvPixlesToWpfUnit(rect.left, model.param.resolution);
            PctRIGHT = CConvertUnit.ConvPixlesToWpfUnit(rect.right, model.param.resolution);
            height = height - PctTOP - PctBOTTOM;

            return Tuple.Create(width - PctLEFT - PctRIGHT, height);
        }

        /// <summary>
        /// 再履修したIMAGEから計算する
        /// </summary>
        /// <param name="bitmap">引数Bitmap形式</param>
        /// <returns>返値はWPF単位の計算値</returns>
        private Tuple<double, double> CalcPictureCanvas(BitmapImage bitmap)
        {
            // //このメソッドはデコードしてBitmapImage型引数渡して使用。
            // 他に使用の場合は注意が必要。
            double height = CConvertUnit.ConvPixlesToWpfUnit(bitmap.PixelHeight, 100u);

            // Both dimensions are converted with a fixed resolution of 100, not
            // model.param.resolution, so the canvas ratio follows the image's pixel ratio.
            return Tuple.Create(CConvertUnit.ConvPixlesToWpfUnit(bitmap.PixelWidth, 100u), height);
        }
        #endregion

        #region プレビュー画面基礎
        /// <summary>
        /// プレビュー画面の初期化や、プレスキャン開始などで呼ばれる。
        /// 見える窓の面積のことをプレビュー画面と呼ぶ。
        /// もうすこし言えばプレビュー用の処理をするワークエリアとなる窓のこと
        /// </summary>
        /// <param name="widthWpfPx"></param>
        /// <param name="heightWpfPx"></param>
        private void UpdatePictureCanvas(double widthWpfPx, double heightWpfPx)
        {
            // プレビュー画像は、xxm、inchの切り上げと想定。
            // 原本に対して若干サイズが大きいが、プラグインアプリ側が制限値で切り詰めることを想定している。
            model.param.previewImageSizePix.x = (uint)(widthWpfPx * 1000);
            model.param.previewImageSizePix.y = (uint)(heightWpfPx * 1000);

            // Fits the page into the 300 x 400 box along whichever side is relatively longer.
            // Example: 600 x 1000 gives 2.0 for width and 2.5 for height, so the height decides:
            // the scale is 2.5, the canvas is 400 tall, and 400 * 600 / 1000 = 240 wide.
            if (widthWpfPx / PreViewCanvasWidth > heightWpfPx / PreViewCanvasHeight)
            {
                PictureCanvasScale = widthWpfPx / PreViewCanvasWidth;
                PictureCanvasWidth = PreViewCanvasWidth;
                PictureCanvasHeight = (PreViewCanvasWidth * heightWpfPx / widthWpfPx);
            }
            else
            {
                PictureCanvasScale = heightWpfPx / PreViewCanvasHeight;
                PictureCanvasWidth = PreViewCanvasHeight * widthWpfPx / heightWpfPx;
                PictureCanvasHeight = PreViewCanvasHeight;
            }
        }

        /// <summary>
        /// 「前回設定の再現」
        /// </summary>
        public void RefreshControl()
        {
            // Always restores from Save_param, unlike RetunSetting, which resets a basic preset to
            // its defaults. Every bound value is raised afterwards, but the preview canvas is not
            // rebuilt.
            model.param = model.Save_param;

            IsContrastEnable = (model.param.colortype == TwUiIfDefines.TWDSUI_COLORTYPE.BLACKWHITE ? false : true);
            AutoCropEnableManeger();

            RaisePropertyChanged(() => IsVisibleResolutionExclusiveIcon);
            RaisePropertyChanged(() => IsVisibleDocumentSizeExclusiveIcon);
            RaisePropertyChanged(() => IsVisibleDuplexExclusiveIcon);
            RaisePropertyChanged(() => ResolutionSelectedIndex);
            RaisePropertyChanged(() => DocSizeSelectedIndex);
            RaisePropertyChanged(() => ScanTypeSelectIndex);
            RaisePropertyChanged(() => DuplexSelectIndex);
            RaisePropertyChanged(() => DuplexVisibility);
            RaisePropertyChanged(() => BrightValue);
            RaisePropertyChanged(() => AutoCropIsCk);
            RaisePropertyChanged(() => ContrastValue);
            RaisePropertyChanged(() => RectPosLeft);
            RaisePropertyChanged(() => RectPosTop);
            RaisePropertyChanged(() => Title);
            RaisePropertyChanged(() => RectangleHeight);
            RaisePropertyChanged(() => RectanglePxHeight);
            RaisePropertyChanged(() => RectMmInchHeight);
            RaisePropertyChanged(() => RectangleWidth);
            RaisePropertyChanged(() => RectanglePxWidth);
            RaisePropertyChanged(() => RectMmInchWidth);
            RaisePropertyChanged(() => CanSave);
            RaisePropertyChanged(() => CanDefault);
        }

        /// <summary>
        /// プレビュー変数。
        /// </summary>
        public void ResetRectangleAndSelectArea()
        {
            // Turning the selection off first means UpdateSelectArea at the end clears the model's
            // selection instead of writing a full-page area.
            AreaSelectFlg = false;
            PreviewImageScale = 1.0;
            PreviewImageOffsetX = 0;
            PreviewImageOffsetY = 0;

            // 領域の左上点を親の原点に設定する
            RectPosTop = 0;
            RectPosLeft = 0;

            // 領域を親いっぱいに設定する
            RectangleHeight = PictureCanvasHeight;
            RectangleWidth = PictureCanvasWidth;

            UpdateSelectArea();
        }
        /// <summary>
        /// プレビュー画像エリアのズーム処理可能ボタン制御
        /// プレビュー実行後で且つ、ズーム倍率が１の時制御
        /// プレスキャンボタンクリック後、IsPreScan_=trueになる
        /// </summary>
        public void CanZoom()
        {
            // Zoom is offered only with an active selection, after a pre-scan, and while not yet
            // zoomed; in every other case the button is disabled.
            if (AreaSelectFlg && IsPreScan && PreviewImageScale == 1.0)
            {
                ZoomEnable = true;
                return;
            }
            ZoomEnable = false;
        }

        /// <summary>
        /// 基本なら既定値に、それ以外は保存済みの設定に戻す
        /// </summary>
        public void RetunSetting()
        {
            // A basic preset is put back to its defaults, and any other preset to its saved copy;
            // the bound values are refreshed the same way RefreshControl does it.
            if (model.IsBasic)
            {
                model.SetDefault();
            }
            else
            {
                model.param = model.Save_param;
            }

            IsContrastEnable = (model.param.colortype == TwUiIfDefines.TWDSUI_COLORTYPE.BLACKWHITE ? false : true);
            AutoCropEnableManeger();

            RaisePropertyChanged(() => IsVisibleResolutionExclusiveIcon);
            RaisePropertyChanged(() => IsVisibleDocumentSizeExclusiveIcon);
            RaisePropertyChanged(() => IsVisibleDuplexExclusiveIcon);
            RaisePropertyChanged(() => ResolutionSelectedIndex);
            RaisePropertyChanged(() => DocSizeSelectedIndex);
            RaisePropertyChanged(() => ScanTypeSelectIndex);
            RaisePropertyChanged(() => DuplexSelectIndex);
            RaisePropertyChanged(() => DuplexVisibility);
            RaisePropertyChanged(() => BrightValue);
            RaisePropertyChanged(() => ContrastValue);
            RaisePropertyChanged(() => AutoCropIsCk);
            RaisePropertyChanged(() => RectPosLeft);
            RaisePropertyChanged(() => RectPosTop);
            RaisePropertyChanged(() => Title);
            RaisePropertyChanged(() => RectangleHeight);
            RaisePropertyChanged(() => RectanglePxHeight);
            RaisePropertyChanged(() => RectMmInchHeight);
            RaisePropertyChanged(() => RectangleWidth);
            RaisePropertyChanged(() => RectanglePxWidth);
            RaisePropertyChanged(() => RectMmInchWidth);
            RaisePropertyChanged(() => CanSave);
            RaisePropertyChanged(() => CanDefault);
        }

        private string PaperTypeVaule(TwUiIfDefines.TWDSUI_PAPERTYPE paper)
        {
            // Maps each paper type to its mm label resource. Auto and Custom share one key with
            // the inch table, and any type not listed here gets an empty string.
            switch (paper)
            {
                case TwUiIfDefines.TWDSUI_PAPERTYPE.AUTOSIZE:
                    return ResourceLoader.Load("MENU_DOC_AUTO");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.A3:
                    return ResourceLoader.Load("MENU_DOC_A3_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.LEDGER:
                    return ResourceLoader.Load("MENU_DOC_LEDGER_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.JISB4:
                    return ResourceLoader.Load("MENU_DOC_B4_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.A4:
                    return ResourceLoader.Load("MENU_DOC_A4_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.JISB5:
                    return ResourceLoader.Load("MENU_DOC_B5_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.LETTER:
                    return ResourceLoader.Load("MENU_DOC_LETTER_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.LEGAL:
                    return ResourceLoader.Load("MENU_DOC_LEGAL_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.A5:
                    return ResourceLoader.Load("MENU_DOC_A5_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.JISB6:
                    return ResourceLoader.Load("MENU_DOC_B6_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.A6:
                    return ResourceLoader.Load("MENU_DOC_A6_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.EXECUTIVE:
                    return ResourceLoader.Load("MENU_DOC_EXECUT_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.BCARD90X60:
                    return ResourceLoader.Load("MENU_DOC_BCARD_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.BCARD60X90:
                    return ResourceLoader.Load("MENU_DOC_BCARD_VERTICAL_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.PHOTO:
                    return ResourceLoader.Load("MENU_DOC_PHOTO46_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.INDEXCARD:
                    return ResourceLoader.Load("MENU_DOC_ICARD_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.PHOTOL:
                    return ResourceLoader.Load("MENU_DOC_PHOTOL89_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.PHOTO2L:
                    return ResourceLoader.Load("MENU_DOC_PHOTO2L127_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.POSTCARD:
                    return ResourceLoader.Load("MENU_DOC_PCARD100_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.POSTCARD2:
                    return ResourceLoader.Load("MENU_DOC_PCARD148_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.FOLIO:
                    return ResourceLoader.Load("MENU_DOC_FOLIO_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.MEXICANLEGAL:
                    return ResourceLoader.Load("MENU_DOC_MEXICANLEGAL_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.INDIALEGAL:
                    return ResourceLoader.Load("MENU_DOC_INDIALEGAL_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.LONGPAPER_NARROW:
                    return ResourceLoader.Load("MENU_DOC_LONG_NARROW_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.LONGPAPER_WIDE:
                    return ResourceLoader.Load("MENU_DOC_LONG_NORMAL_MM");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.CUSTOMSIZE:
                    return ResourceLoader.Load("MENU_DOC_CUSTOM");
            }
            return "";
        }

        private string PaperTypeVaule_INCH(TwUiIfDefines.TWDSUI_PAPERTYPE paper)
        {
            // Same mapping as PaperTypeVaule, with the inch label resources.
            switch (paper)
            {
                case TwUiIfDefines.TWDSUI_PAPERTYPE.AUTOSIZE:
                    return ResourceLoader.Load("MENU_DOC_AUTO");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.A3:
                    return ResourceLoader.Load("MENU_DOC_A3_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.LEDGER:
                    return ResourceLoader.Load("MENU_DOC_LEDGER_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.JISB4:
                    return ResourceLoader.Load("MENU_DOC_B4_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.A4:
                    return ResourceLoader.Load("MENU_DOC_A4_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.JISB5:
                    return ResourceLoader.Load("MENU_DOC_B5_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.LETTER:
                    return ResourceLoader.Load("MENU_DOC_LETTER_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.LEGAL:
                    return ResourceLoader.Load("MENU_DOC_LEGAL_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.A5:
                    return ResourceLoader.Load("MENU_DOC_A5_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.JISB6:
                    return ResourceLoader.Load("MENU_DOC_B6_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.A6:
                    return ResourceLoader.Load("MENU_DOC_A6_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.EXECUTIVE:
                    return ResourceLoader.Load("MENU_DOC_EXECUT_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.BCARD90X60:
                    return ResourceLoader.Load("MENU_DOC_BCARD_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.BCARD60X90:
                    return ResourceLoader.Load("MENU_DOC_BCARD_VERTICAL_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.PHOTO:
                    return ResourceLoader.Load("MENU_DOC_PHOTO46_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.INDEXCARD:
                    return ResourceLoader.Load("MENU_DOC_ICARD_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.PHOTOL:
                    return ResourceLoader.Load("MENU_DOC_PHOTOL89_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.PHOTO2L:
                    return ResourceLoader.Load("MENU_DOC_PHOTO2L127_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.POSTCARD:
                    return ResourceLoader.Load("MENU_DOC_PCARD100_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.POSTCARD2:
                    return ResourceLoader.Load("MENU_DOC_PCARD148_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.FOLIO:
                    return ResourceLoader.Load("MENU_DOC_FOLIO_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.MEXICANLEGAL:
                    return ResourceLoader.Load("MENU_DOC_MEXICANLEGAL_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.INDIALEGAL:
                    return ResourceLoader.Load("MENU_DOC_INDIALEGAL_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.LONGPAPER_NARROW:
                    return ResourceLoader.Load("MENU_DOC_LONG_NARROW_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.LONGPAPER_WIDE:
                    return ResourceLoader.Load("MENU_DOC_LONG_NORMAL_INCH");
                case TwUiIfDefines.TWDSUI_PAPERTYPE.CUSTOMSIZE:
                    return ResourceLoader.Load("MENU_DOC_CUSTOM");
            }
            return "";
        }

        #endregion
        #region 基本設定

        public ViewModelCommand DropDownOpenedCmd
        {
            get
            {
                if (_DropDownOpenedCmd == null)
                {
                    _DropDownOpenedCmd = new ViewModelCommand(OpeningPaperTypeDropDown);
                }
                return _DropDownOpenedCmd;
            }
        }

        private void OpeningPaperTypeDropDown()
        {
            //原稿サイズがカスタムのときにDDが開いたら
            //IsChangePapaerTyrEvetを真に設定
            IsChangePaperTypeEvent = true;
        }

        public ViewModelCommand DropDownClodedCmd
        {
            get
            {
                if (_DropDownClodedCmd == null)
                {
                    _DropDownClodedCmd = new ViewModelCommand(ClosingPaperTypeDropDown);
                }
                return _DropDownClodedCmd;
            }
        }

        private void ClosingPaperTypeDropDown()
        {

            //DDで原稿サイズがカスタムのときの場合with判定　かつ　カスタムでない原稿サイズで開いて変更していないとき
            //原稿サイズ
            if (model.param.scanAreaInfo.papertype == TwUiIfDefines.TWDSUI_PAPERTYPE.CUSTOMSIZE
                        && IsChangePaperTypeEvent == true)
            {
                ClearPreviewCanvas();
                TwUiIfDefines.TWDSUI_CUSTOMPAPERINFO customPaperInfo = AcquireCustomDocSize(model.param.scanAreaInfo.userPaper);
                TwUiIfDefines.TWDSUI_PAPERSIZE docSize = customPaperInfo.paperSize;
                model.param.scanAreaInfo.userPaper = customPaperInfo;
                Tuple<double, double> size = CalcPictureCanvas(docSize);
                UpdatePictureCanvas(size.Item1, size.Item2);

                ResetRectangleAndSelectArea();

                if (!IsPreViewCanvasEnable)
                {
                    model.ClearCurrentSelectedRect();
                }
                RaisePropertyChanged(() => IsPreViewCanvasEnable);
            }
            // The flag is cleared every time the list closes, whether or not the dialog was shown.
            IsChangePaperTypeEvent = false;

        }

        /// <summary>
        /// カスタムドキュメントサイズを取得する
        /// </summary>
        private TwUiIfDefines.TWDSUI_CUSTOMPAPERINFO AcquireCustomDocSize(TwUiIfDefines.TWDSUI_CUSTOMPAPERINFO currentParameter)
        {
            // Opens the custom-size dialog modally over the main window, starting from the current
            // custom info.
            CustomDocSizeWnd docSizeWnd = new CustomDocSizeWnd(
                new CustomDocSizeWndVM(currentParameter))
            {
                Owner = (Window)RecvPipeData.m_mainWnd,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            docSizeWnd.ShowDialog();
            // ShowDialog's result is not checked; the value comes from the dialog view model's
            // Save_CustomInfo, whichever button closed it.
            return ((CustomDocSizeWndVM)docSizeWnd.DataContext).Save_CustomInfo;
        }

        private void AutoCropEnableManeger()
        {
            // 自動切り出しチェックボックスがONの場合
            // 原稿サイズコンボボックス、両面スキャンコンボボックスが良い後の状態
            DocSizeEnable = ((AutoCropIsCk) ? false : true);
            DuplexEnbale = ((AutoCropIsCk) ? false : true);
        }
        #endregion
        #region 領域指定
        /// <summary>
        /// BUGFIX-RecArea-debug
        /// ドラッグ領域の最終調整
        /// </summary>
        public ViewModelCommand MouseLeftButtonUpCmd
        {
            get
            {
                if (_MouseLeftButtonUpCmd == null)
                {
                    // When a drag ends, the rectangle's final canvas position is converted into
                    // the model's pixel selection.
                    _MouseLeftButtonUpCmd = new ViewModelCommand(UpdateSelectArea);
                }
                return _MouseLeftButtonUpCmd;
            }
        }

        /// <summary>
        /// 領域指定のゲータ＆セッター
        /// </summary>
        private void UpdateSelectArea()
        {
            // With no selection the model's rectangle is cleared; only a selected area is
            // converted to pixels.
            if (!model.param.scanAreaInfo.areaSelected)
            {
                model.ClearCurrentSelectedRect();
            }
            else
            {
                // 選択領域の幅
                double rectW = _RectangleWidth * PictureCanvasScale / WPFUNIT * model.param.resolution;
                // 選択領域の高さ
                double rectH = _RectangleHeight * PictureCanvasScale / WPFUNIT * model.param.resolution;
                // この表現方式を駆使して原稿画像を回転することもできる。
                switch (Enum.GetValues(typeof(TwUiIfDefines.ORIENTATION)).Cast<TwUiIfDefines.ORIENTATION>()
                    .First(e => model.param.enhanced.rotateImageAngle.Equals(AttributeLoader.MappingId(e))))
                {
                    case TwUiIfDefines.ORIENTATION.ROT_0:
                        // Unrotated: the position without zoom is (RectPosLeft - offset) / scale,
                        // which is then converted to pixels like the size. Example: a left of 64
                        // at zoom 1, canvas scale 2.5 and resolution 300 gives 64 * 2.5 / 96 * 300
                        // = 500.
                        model.param.scanAreaInfo.selectArea.offsetX = (UInt32)Math.Round((this.RectPosLeft - this.PreviewImageOffsetX) / PreviewImageScale * PictureCanvasScale / WPFUNIT * model.param.resolution);
                        model.param.scanAreaInfo.selectArea.offsetY = (UInt32)Math.Round((this.RectPosTop - this.PreviewImageOffsetY) / PreviewImageScale * PictureCanvasScale / WPFUNIT * model.param.resolution);
                        model.param.scanAreaInfo.selectArea.height = (UInt32)Math.Round(rectH / PreviewImageScale);
                        model.param.scanAreaInfo.selectArea.width = (UInt32)Math.Round(rectW / PreviewImageScale);
                        break;
                    case TwUiIfDefines.ORIENTATION.ROT_90:
                        // For ROT_90 the device X offset comes from the rectangle's top, and the
                        // device Y offset from its distance to the canvas's right edge; width and
                        // height swap.
                        model.param.scanAreaInfo.selectArea.offsetX = (UInt32)Math.Round((this.RectPosTop - this.PreviewImageOffsetY) / PreviewImageScale * PictureCanvasScale / WPFUNIT * model.param.resolution);
                        model.param.scanAreaInfo.selectArea.offsetY = (UInt32)Math.Round((PictureCanvasWidth - ((this.RectangleWidth + this.RectPosLeft - this.PreviewImageOffsetX) / PreviewImageScale)) * PictureCanvasScale / WPFUNIT * model.param.resolution);
                        model.param.scanAreaInfo.selectArea.height = (UInt32)Math.Round(rectW / PreviewImageScale);
                        model.param.scanAreaInfo.selectArea.width = (UInt32)Math.Round(rectH / PreviewImageScale);
                        break;
                    case TwUiIfDefines.ORIENTATION.ROT_180:
                        // For ROT_180 both offsets are measured from the far edges: the right edge
                        // for X and the bottom edge for Y.
                        model.param.scanAreaInfo.selectArea.offsetX = (UInt32)Math.Round((PictureCanvasWidth - ((this.RectangleWidth + this.RectPosLeft - this.PreviewImageOffsetX) / PreviewImageScale)) * PictureCanvasScale / WPFUNIT * model.param.resolution);
                        model.param.scanAreaInfo.selectArea.offsetY = (UInt32)Math.Round((PictureCanvasHeight - ((this.RectangleHeight + this.RectPosTop - this.PreviewImageOffsetY) / PreviewImageScale)) * PictureCanvasScale / WPFUNIT * model.param.resolution);
                        model.param.scanAreaInfo.selectArea.height = (UInt32)Math.Round(rectH / PreviewImageScale);
                        model.param.scanAreaInfo.selectArea.width = (UInt32)Math.Round(rectW / PreviewImageScale);
                        break;
                    case TwUiIfDefines.ORIENTATION.ROT_270:
                        // For ROT_270 the device X offset comes from the distance to the canvas
                        // bottom and the device Y offset from the left edge; width and height swap
                        // as in ROT_90.
                        model.param.scanAreaInfo.selectArea.offsetX = (UInt32)Math.Round((PictureCanvasHeight - ((this.RectangleHeight + this.RectPosTop - this.PreviewImageOffsetY) / PreviewImageScale)) * PictureCanvasScale / WPFUNIT * model.param.resolution);
                        model.param.scanAreaInfo.selectArea.offsetY = (UInt32)Math.Round((this._RectPosLeft - this.PreviewImageOffsetX) / PreviewImageScale * PictureCanvasScale / WPFUNIT * model.param.resolution);
                        model.param.scanAreaInfo.selectArea.height = (UInt32)Math.Round(rectW / PreviewImageScale);
                        model.param.scanAreaInfo.selectArea.width = (UInt32)Math.Round(rectH / PreviewImageScale);
                        break;
                    default:
                        break;
                }
            }

            // The changed selection can make the parameters differ from the saved or default ones,
            // so both states are re-read.
            RaisePropertyChanged(() => CanSave);
            RaisePropertyChanged(() => CanDefault);
        }

        /// <summary>
        /// The reverse of UpdateSelectArea: saved pixel offsets and sizes are converted back to
        /// canvas units at Save_param's resolution. No zoom scale or offset is applied, so the
        /// rectangle is placed on the unzoomed canvas.
        /// </summary>
        private void UpdateRectangle(TwUiIfDefines.TWDSUI_SCANAREA RectArea)
        {
            switch (Enum.GetValues(typeof(TwUiIfDefines.ORIENTATION)).Cast<TwUiIfDefines.ORIENTATION>()
                .First(e => model.param.enhanced.rotateImageAngle.Equals(AttributeLoader.MappingId(e)))) 
            {
                case TwUiIfDefines.ORIENTATION.ROT_0:
                    RectPosTop = CConvertUnit.ConvPixlesToWpfUnit(RectArea.offsetY / PictureCanvasScale, model.Save_param.resolution);
                    RectPosLeft = CConvertUnit.ConvPixlesToWpfUnit(RectArea.offsetX / PictureCanvasScale, model.Save_param.resolution);
                    RectangleHeight = CConvertUnit.ConvPixlesToWpfUnit(RectArea.height / PictureCanvasScale, model.Save_param.resolution);
                    RectangleWidth = CConvertUnit.ConvPixlesToWpfUnit(RectArea.width / PictureCanvasScale, model.Save_param.resolution);
                    break;
                case TwUiIfDefines.ORIENTATION.ROT_90:
                    RectPosTop = CConvertUnit.ConvPixlesToWpfUnit(RectArea.offsetX / PictureCanvasScale, model.Save_param.resolution);
                    // Undoes the ROT_90 mapping: the device Y offset plus the height, measured
                    // from the right edge, gives the left position.
                    RectPosLeft = PictureCanvasWidth - (CConvertUnit.ConvPixlesToWpfUnit(RectArea.height / PictureCanvasScale, model.Save_param.resolution) + CConvertUnit.ConvPixlesToWpfUnit(RectArea.offsetY / PictureCanvasScale, model.Save_param.resolution));
                    RectangleHeight = CConvertUnit.ConvPixlesToWpfUnit(RectArea.width / PictureCanvasScale, model.Save_param.resolution);
                    RectangleWidth = CConvertUnit.ConvPixlesToWpfUnit(RectArea.height / PictureCanvasScale, model.Save_param.resolution);
                    break;
                case TwUiIfDefines.ORIENTATION.ROT_180:
                    // For ROT_180 both positions are measured back from the far edges of the
                    // canvas.
                    RectPosTop = PictureCanvasHeight - (CConvertUnit.ConvPixlesToWpfUnit(RectArea.height / PictureCanvasScale, model.Save_param.resolution) + CConvertUnit.ConvPixlesToWpfUnit(RectArea.offsetY / PictureCanvasScale, model.Save_param.resolution));
                    RectPosLeft = PictureCanvasWidth - (CConvertUnit.ConvPixlesToWpfUnit(RectArea.width / PictureCanvasScale, model.Save_param.resolution) + CConvertUnit.ConvPixlesToWpfUnit(RectArea.offsetX / PictureCanvasScale, model.Save_param.resolution));
                    RectangleHeight = CConvertUnit.ConvPixlesToWpfUnit(RectArea.height / PictureCanvasScale, model.Save_param.resolution);
                    RectangleWidth = CConvertUnit.ConvPixlesToWpfUnit(RectArea.width / PictureCanvasScale, model.Save_param.resolution);
                    break;
                case TwUiIfDefines.ORIENTATION.ROT_270:
                    // For ROT_270 the top is measured back from the canvas bottom using the device
                    // width and X offset, and the left comes straight from the device Y offset.
                    RectPosTop = PictureCanvasHeight - (CConvertUnit.ConvPixlesToWpfUnit(RectArea.width / PictureCanvasScale, model.Save_param.resolution) + CConvertUnit.ConvPixlesToWpfUnit(RectArea.offsetX / PictureCanvasScale, model.Save_param.resolution));
                    RectPosLeft = CConvertUnit.ConvPixlesToWpfUnit(RectArea.offsetY / PictureCanvasScale, model.Save_param.resolution);
                    RectangleHeight = CConvertUnit.ConvPixlesToWpfUnit(RectArea.width / PictureCanvasScale, model.Save_param.resolution);
                    RectangleWidth = CConvertUnit.ConvPixlesToWpfUnit(RectArea.height / PictureCanvasScale, model.Save_param.resolution);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 各MessageBoxのメソッド
        /// <summary>
        /// 近傍メソッドをまとめる。
        /// </summary>
        private void ClearPreviewCanvas()
        {
            // Drops the preview image and turns off the pre-scan state, so CanZoom will not enable
            // zoom until another pre-scan runs.
            PreViewImage = null;
            PictureVisible = false;
            IsPreScan = false;
            ZoomEnable = false;
            ZoomOutEnable = false;
        }
        #endregion
        /// <summary>
        /// 詳細設定　dsm1.5ビュー側
        /// </summary>
        private void ShowDLSettingWindow()
        {
            // The settings window gets model.param, and on OK only the enhanced part is copied
            // back.
            SettingWindow settingWindow = new SettingWindow(new SettingWindowVM(new SettingWindowModel(model.param)));
            settingWindow.Owner = (Window)RecvPipeData.m_mainWnd;
            settingWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            bool? ans = settingWindow.ShowDialog();
            if (ans == true)
            {
                var vm = (SettingWindowVM)settingWindow.DataContext;
                // プレビュー画像を左90度回転させた場合で自動傾き補正にチェックを付けた状態で[OK]ボタンをクリックによる不具合の修正 start//
                if (model.param.enhanced.deskew != vm.model.param.enhanced.deskew)
                {
                    PreViewImage = null;
                }
                // プレビュー画像を左90度回転させた場合で自動傾き補正にチェックを付けた状態で[OK]ボタンをクリックによる不具合の修正 end//
                model.param.enhanced = vm.model.param.enhanced;

                // The new enhanced settings can make selection unavailable, and then the
                // rectangle, the model's selection and zoom are cleared.
                if (!IsPreViewCanvasEnable)
                {
                    ResetRectangleAndSelectArea();
                    model.ClearCurrentSelectedRect();

                    ZoomEnable = false;
                    ZoomOutEnable = false;
                }
                RaisePropertyChanged(() => IsPreViewCanvasEnable);
            }
        }

        /// <summary>
        /// 詳細設定　dsm2.0ビュー側
        /// </summary>
        private void ShowAdvancedWindow()
        {
            AdvancedSettings settingWindow;
            // The saved tree item is passed to both the view model and the window, so the window
            // can reopen on the item last selected.
            settingWindow = new AdvancedSettings(new AdvancedSettingsVM(new AdvancedSettingsModel(model.param, MainWindow.s_DlgParam.deviceCap), Savetreeitem),Savetreeitem);
            settingWindow.Owner = (Window)RecvPipeData.m_mainWnd;
            settingWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            bool? ans = settingWindow.ShowDialog();
            if (ans == true)
            {
                var vm = (AdvancedSettingsVM)settingWindow.DataContext;
                // Called before the enhanced settings are copied below, while model.param.enhanced
                // still holds the old values, so the model can compare old against new.
                Boolean needClearPriviewArea = model.ShouldDiscardPrviewArea(vm.model.param.enhanced);

                // プレビュー画像を左90度回転させた場合で自動傾き補正にチェックを付けた状態で[OK]ボタンをクリックによる不具合の修正 start//
                if (needClearPriviewArea)
                {
                    // When the model says the preview no longer fits the new settings, the image
                    // and the selection are reset before the settings are applied.
                    ClearPreviewCanvas();
                    ResetRectangleAndSelectArea();
                    if (!IsPreViewCanvasEnable)
                    {
                        model.ClearCurrentSelectedRect();
                    }
                    RaisePropertyChanged(() => IsPreViewCanvasEnable);
                }
                // プレビュー画像を左90度回転させた場合で自動傾き補正にチェックを付けた状態で[OK]ボタンをクリックによる不具合の修正 end//
                model.param.enhanced = vm.model.param.enhanced;
                // Remembers the item that was selected when the window closed with OK, for the
                // next time it opens.
                Savetreeitem = settingWindow.SelectedTreeItem;
            }
        }
        #endregion
    }
}
