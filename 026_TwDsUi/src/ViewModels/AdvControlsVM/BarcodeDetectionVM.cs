/*
 * Backs the barcode-detection settings page by reading and writing the detectBarcode block of the
 * shared model's parameters, so each setter change lands in the model at once. Barcode types live
 * in a fixed array whose first typesNum entries are active. Each type checkbox reads that prefix
 * and writes through SetBarcodeTypeToArray, and the select-all flag is seeded from it in the
 * constructor. Area values are cached as doubles in the display unit and mirrored into the model
 * as integers scaled by _internalUnit. A unit switch converts the area values and clamps them
 * against limits derived from the device's paper-size capabilities. A model property listener
 * keeps the exclusive-warning icon in step with the merge, divide and plastic-card settings.
 */
using System;
using System.Linq;
using Livet.EventListeners;
using TwDsUi.Models;
using TwDsUi.Views.AdvControls;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class BarcodeDetectionVM : PageVM
    {
        /// <summary>
        /// モデル
        /// </summary>
        private AdvancedSettingsModel _model;

        /// <summary>
        /// イベントリスナ
        /// </summary>
        private PropertyChangedEventListener _listener = null;

        // 測定エリア：幅最大値
        private double _maxWidthMm;

        // 測定エリア：高さ最大値
        private double _maxHeightMm;

        // 検出対象の全選択。
        private bool _selectedAll;

        // 指定する測定エリア、指定しない
        public enum SpecifiedArea { Custom, All };

        // 測定エリアの開始X位置。
        private double _DetectedAreaX;

        // 測定エリアの開始Y位置。
        private double _DetectedAreaY;
        // 測定エリアの幅。
        private double _DetectedAreaWidth;
        // 測定エリアの高さ。
        private double _DetectedAreaHeight;

        /// <summary>
        /// Backing value for IsVisibleExclusiveIcon. It stays false until Initialize calls
        /// ChangeIconVisibility, because the constructor does not compute it.
        /// </summary>
        private bool _isVisibleExclusiveIcon;

        #region メソッド

        /// <summary>
        /// ビューモデルが生成された通知
        /// </summary>
        public void Initialize()
        {
            // Sets the icon from the current parameters. Later changes arrive through the listener
            // registered in the constructor.
            ChangeIconVisibility();
        }

        /// <summary>
        /// Cap on active entries in the types array. SetBarcodeTypeToArray stops appending at this
        /// count and checks select-all when the count reaches it.
        /// </summary>
        private ushort _typesMaxNum = 14;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BarcodeDetectionVM(AdvancedSettingsModel model)
        {
            // The model must be assigned first, because SelectedAllType and the area conversions
            // below read it.
            _model = model;

            // Seeds select-all from the model. It is true only when every type getter finds its
            // type among the active entries.
            _selectedAll = SelectedAllType();

            // The maxima are kept in millimetres whatever the device unit. MaxX and MaxY convert
            // them when the area is shown in inches.
            if (model.DevCaps.maxPaperSizes.unit == TWDSUI_UNITTYPE.MM)
            {
                // For MM device sizes, the raw width is divided by 100 to give millimetres.
                _maxWidthMm = (model.DevCaps.maxPaperSizes.size.x / 100);
                _maxHeightMm = Math.Max(model.DevCaps.maxPaperSizes.size.y, model.DevCaps.longPaper.maxLengthInch * 25.4) / 100;
            }
            else
            {
                // Non-MM device sizes are scaled by 25.4/1000. For example, a size.x of 8500 gives
                // 8500*25.4/1000 = 215.9 mm.
                _maxWidthMm = model.DevCaps.maxPaperSizes.size.x * 25.4 / 1000;
                // Height takes the larger of the maximum paper height and the long-paper maximum
                // length, both scaled the same way.
                _maxHeightMm = Math.Max(model.DevCaps.maxPaperSizes.size.y * 25.4, model.DevCaps.longPaper.maxLengthInch * 25.4) / 1000;
            }

            // The model stores area values as integers scaled by _internalUnit, which is 100 when
            // the area unit is MM and 1000 otherwise. For example, offsetX 2500 in MM shows as 25.
            // The area unit must already be set in the model, because _internalUnit reads it.
            _DetectedAreaX = _model.param.enhanced.detectBarcode.area.offsetX / _internalUnit;
            _DetectedAreaY = _model.param.enhanced.detectBarcode.area.offsetY / _internalUnit;
            _DetectedAreaWidth = _model.param.enhanced.detectBarcode.area.width / _internalUnit;
            _DetectedAreaHeight = _model.param.enhanced.detectBarcode.area.height / _internalUnit;
            
            // Livet listener on the model's PropertyChanged. Each registered property name
            // recomputes the exclusive icon. The listener is held in a field so the subscription
            // object stays referenced while the view model exists.
            _listener =
                    new PropertyChangedEventListener(_model);
            _listener.Add(
                    "ImageMerge",
                    (_, __) =>
                    {
                        ChangeIconVisibility();
                    }
                );

            _listener.Add(
                    "ImageDivide",
                    (_, __) =>
                    {
                        ChangeIconVisibility();
                    }
                );

            _listener.Add(
                    "PlasticCardIsCK",
                    (_, __) =>
                    {
                        ChangeIconVisibility();
                    }
                );
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// バーコード認識のチェックボックス。
        /// </summary>
        public bool BarcodeDetectionIsCK
        {
            get
            {
                return this._model.param.enhanced.detectBarcode.execute;
            }

            set
            {
                // The equality guard avoids writing the model and raising a notification when
                // nothing changed.
                if (_model.param.enhanced.detectBarcode.execute == value)
                    return;
                _model.param.enhanced.detectBarcode.execute = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 全選択チェックボックス
        /// </summary>
        public bool SelectedAllIsCK
        {
            get
            {
                // Reads the private backing flag, which SetBarcodeTypeToArray also updates as
                // types are added or removed.
                return SelectedAll;
            }

            set
            {
                // The flag is set before the types. The type setters then only repeat the same
                // flag value, which the guard in SelectedAll ignores.
                SelectedAll = value;
                ChangeAllType(value);
            }
        }

        /// <summary>
        /// 全選択。viewModelのみで利用。
        /// </summary>
        private bool SelectedAll
        {
            get
            {
                return _selectedAll;
            }

            set
            {
                if (_selectedAll == value)
                    return;
                _selectedAll = value;
                // Notifies under the public binding name, because this private property is not
                // bound itself.
                RaisePropertyChanged("SelectedAllIsCK");
            }
        }

        /// <summary>
        /// コードタイプ、39
        /// </summary>
        public bool Code39IsCK
        {
            get
            {
                // Only the first typesNum entries are active. Slots past that count are ignored
                // even if they hold a type.
                return this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.CODE39);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.CODE39);
                // This is raised even when SetBarcodeTypeToArray changed nothing, for example when
                // the array is already at its cap.
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、ITF。
        /// </summary>
        public bool ITFIsCK
        {
            get
            {
                return this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.ITF);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.ITF);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、Code 128。
        /// </summary>
        public bool Code128IsCK
        {
            get
            {
                return this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.CODE128);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.CODE128);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、GS1-128。
        /// </summary>
        public bool GS1_128IsCK
        {
            get
            {
                return this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.GS1_128);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.GS1_128);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、Codabar。
        /// </summary>
        public bool CodabarIsCK
        {
            get
            {
                return this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.CODABAR);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.CODABAR);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、UPC-A。
        /// </summary>
        public bool UPCAIsCK
        {
            get
            {
                return this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.UPCA);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.UPCA);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、UPC-E。
        /// </summary>
        public bool UPCEIsCK
        {
            get
            {
                return this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.UPCE);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.UPCE);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、JAN-8。
        /// </summary>
        public bool JAN8IsCK
        {
            get
            {
                return this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.JAN8);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.JAN8);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、JAN-13。
        /// </summary>
        public bool JAN13IsCK
        {
            get
            {
                return this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.JAN13);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.JAN13);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、Code 93。
        /// </summary>
        public bool Code93IsCK
        {
            get
            {
                return this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.CODE93);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.CODE93);
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// コードタイプ、QR Code。
        /// </summary>
        public bool QRIsCK
        {
            get
            {
                return _model.param.enhanced.detectBarcode.types.Take((int)_model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.QR);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.QR);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、DataMatrix。
        /// </summary>
        public bool DataMatrixIsCK
        {
            get
            {
                return _model.param.enhanced.detectBarcode.types.Take((int)_model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.DATAMATRIX);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.DATAMATRIX);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// コードタイプ、PDF417。
        /// </summary>
        public bool PDF417IsCK
        {
            get
            {
                return _model.param.enhanced.detectBarcode.types.Take((int)_model.param.enhanced.detectBarcode.typesNum).Contains(BARCODE_TYPE.PDF417);
            }
            set
            {
                SetBarcodeTypeToArray(value, BARCODE_TYPE.PDF417);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 配列にビット設定
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="type">対象の検出対象</param>
        private void SetBarcodeTypeToArray(bool value, BARCODE_TYPE type)
        {
            //現在の値が設定値と同じなら
            if (this._model.param.enhanced.detectBarcode.types.Take((int)this._model.param.enhanced.detectBarcode.typesNum).Contains(type) == value)
                return;      //何もせず終了。

            // Adding appends at index typesNum. If the active count already equals _typesMaxNum,
            // the request is dropped and the getter keeps returning false.
            if (value)
            {
                //立っていなかったら。
                if (this._model.param.enhanced.detectBarcode.typesNum < _typesMaxNum)
                {
                    this._model.param.enhanced.detectBarcode.types[(int)this._model.param.enhanced.detectBarcode.typesNum] = type;
                    this._model.param.enhanced.detectBarcode.typesNum++;

                    // Reaching the cap checks select-all without going through ChangeAllType.
                    if (this._model.param.enhanced.detectBarcode.typesNum == _typesMaxNum)
                        SelectedAll = true;
                }
            }
            else
            {
                //立っていたら。
                if (this._model.param.enhanced.detectBarcode.typesNum != 0)
                {
                    // The early return ensures the type is in the active prefix, so IndexOf's
                    // first match lies there. Removal moves the last active entry into the removed
                    // slot and blanks the old last slot, so order is not kept. For example,
                    // [CODE39, ITF, QR] with typesNum 3, after CODE39 is removed, becomes [QR,
                    // ITF, UNKNOWN_BARCODE] with typesNum 2.
                    int i = Array.IndexOf(this._model.param.enhanced.detectBarcode.types, type);
                    this._model.param.enhanced.detectBarcode.types[i] = this._model.param.enhanced.detectBarcode.types[this._model.param.enhanced.detectBarcode.typesNum - 1];
                    this._model.param.enhanced.detectBarcode.types[this._model.param.enhanced.detectBarcode.typesNum-1] = BARCODE_TYPE.UNKNOWN_BARCODE;
                    this._model.param.enhanced.detectBarcode.typesNum--;
                    // Any removal unchecks select-all, which raises SelectedAllIsCK.
                    SelectedAll = false;
                }
            }
        }

        /// <summary>
        /// 全選択っぽいかどうかの判定
        /// </summary>
        private bool SelectedAllType()
        {
            // Checks all thirteen types and stops at the first inactive one.
            return Code39IsCK &&
                    ITFIsCK &&
                    Code128IsCK &&
                    GS1_128IsCK &&
                    CodabarIsCK &&
                    UPCAIsCK &&
                    UPCEIsCK &&
                    JAN8IsCK &&
                    JAN13IsCK &&
                    Code93IsCK &&
                    QRIsCK &&
                    DataMatrixIsCK &&
                    PDF417IsCK;
        }

        /// <summary>
        /// 全部選る物を変更した場合。
        /// </summary>
        private void ChangeAllType(bool value)
        {
            // Each assignment goes through its property setter, so each change updates the array
            // and raises that checkbox's own notification.
            Code39IsCK = value;
            ITFIsCK = value;
            Code128IsCK = value;
            GS1_128IsCK = value;
            CodabarIsCK = value;
            UPCAIsCK = value;
            UPCEIsCK = value;
            JAN8IsCK = value;
            JAN13IsCK = value;
            Code93IsCK = value;
            QRIsCK = value;
            DataMatrixIsCK = value;
            PDF417IsCK = value;
        }

        /// <summary>
        /// 指定測定エリア。指定する、指定しない(=All)
        /// </summary>
        public SpecifiedArea SpecifiedAreaMode
        {
            get
            {
                // The model keeps a plain bool: false maps to All and true maps to Custom.
                if (
                     _model.param.enhanced.detectBarcode.specifyArea == false
                )
                {
                    return SpecifiedArea.All;
                }
                return SpecifiedArea.Custom;
            }

            set
            {
                // 選択モードが変わるごとに更新。
                if (
                    value == SpecifiedArea.Custom
                   )
                    _model.param.enhanced.detectBarcode.specifyArea = true;
                else
                    _model.param.enhanced.detectBarcode.specifyArea = false;

                // There is no equality guard, so both names are raised on every set.
                // SpecifiedAreaIsCK is included because it reads the same bool.
                RaisePropertyChanged("SpecifiedAreaMode");
                RaisePropertyChanged("SpecifiedAreaIsCK");
            }
        }

        /// <summary>
        /// 初期化時無効制御用。
        /// </summary>
        public bool SpecifiedAreaIsCK
        {
            get
            {
                return _model.param.enhanced.detectBarcode.specifyArea;
            }
        }

        /// <summary>
        /// 測定エリアのX座標の値
        /// </summary>
        public double DetectedAreaX
        {
            get
            {
                return _DetectedAreaX;
            }
            set
            {
                // The guard compares the raw input with the rounded cache. A new input that rounds
                // to the current value still writes the model and notifies.
                if (_DetectedAreaX == value)
                    return;

                // The value is rounded to AreaDecimal's digit count, then stored in the model as
                // the rounded value times _internalUnit. For example, 25 in MM becomes offsetX
                // 2500.
                _DetectedAreaX = Math.Round(value, (int)AreaDecimal);

                _model.param.enhanced.detectBarcode.area.offsetX = (UInt32)Math.Round(_DetectedAreaX * _internalUnit);

                RaisePropertyChanged();
                // X changes move the width limit, because MaxWidth is MaxX minus X.
                RaisePropertyChanged("MaxWidth");
            }
        }

        /// <summary>
        /// 測定エリアのY座標の値
        /// </summary>
        public double DetectedAreaY
        {
            get
            {
                return _DetectedAreaY;
            }
            set
            {
                if (_DetectedAreaY == value)
                    return;

                _DetectedAreaY = Math.Round(value, (int)AreaDecimal);
                _model.param.enhanced.detectBarcode.area.offsetY = (UInt32)Math.Round(_DetectedAreaY * _internalUnit);

                RaisePropertyChanged();
                // Y changes move the height limit in the same way.
                RaisePropertyChanged("MaxHeight");
            }
        }

        /// <summary>
        /// 測定エリアの幅の値
        /// </summary>
        public double DetectedAreaWidth
        {
            get
            {
                return _DetectedAreaWidth;
            }
            set
            {
                if (_DetectedAreaWidth == value)
                    return;

                _DetectedAreaWidth = Math.Round(value, (int)AreaDecimal);
                _model.param.enhanced.detectBarcode.area.width = (UInt32)Math.Round(_DetectedAreaWidth * _internalUnit);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 測定エリアの高さの値
        /// </summary>
        public double DetectedAreaHeight
        {
            get
            {
                return _DetectedAreaHeight;
            }
            set
            {
                if (_DetectedAreaHeight == value)
                    return;

                _DetectedAreaHeight = Math.Round(value, (int)AreaDecimal);
                _model.param.enhanced.detectBarcode.area.height = (UInt32)Math.Round(_DetectedAreaHeight * _internalUnit);

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 測定エリア単位
        /// </summary>
        public TWDSUI_UNITTYPE DetectedAreaUnit
        {
            get
            {
                return _model.param.enhanced.detectBarcode.area.unit;
            }
            set
            {
                if (_model.param.enhanced.detectBarcode.area.unit == value)
                    return;

                // The unit is written before converting. The area setters inside ConvertToMm or
                // ConvertToInch then scale by the new _internalUnit, round with the new
                // AreaDecimal and clamp against limits in the new unit.
                _model.param.enhanced.detectBarcode.area.unit = value;

                if (value == TWDSUI_UNITTYPE.MM)
                    ConvertToMm();
                else
                    ConvertToInch();

                // Every unit-dependent binding is refreshed here, because none of those getters
                // raise their own notifications.
                RaisePropertyChanged("IsMetric");
                RaisePropertyChanged("MaxX");
                RaisePropertyChanged("MaxY");
                RaisePropertyChanged("MaxWidth");
                RaisePropertyChanged("MaxHeight");
                RaisePropertyChanged("StepVal");
                RaisePropertyChanged("AreaDecimal");
                RaisePropertyChanged("DetectedAreaUnit");
            }
        }

        /// <summary>
        /// 単位=MMの時にTrue
        /// </summary>
        public bool IsMetric
        {
            get
            {
                return DetectedAreaUnit == TWDSUI_UNITTYPE.MM;
            }
        }

        /// <summary>
        /// 単位ごとのX開始位置入力の最大値
        /// </summary>
        public double MaxX
        {
            get
            {
                if (IsMetric)
                    return _maxWidthMm;
                // The inch limit is the millimetre maximum divided by 25.4 and then rounded. For
                // example, 215.9 mm gives 8.5 before rounding.
                return Math.Round(_maxWidthMm / 25.4, (int)AreaDecimal);
            }
        }

        /// <summary>
        /// 単位ごとのY開始位置入力の最大値
        /// </summary>
        public double MaxY
        {
            get
            {
                if (IsMetric)
                    return _maxHeightMm;
                return Math.Round(_maxHeightMm / 25.4, (int)AreaDecimal);
            }
        }

        /// <summary>
        /// 幅の最大値
        /// </summary>
        public double MaxWidth
        {
            get
            {
                // The width limit shrinks as the start position grows. For example, MaxX 215.9 and
                // X 15.9 leave 200.
                return MaxX - DetectedAreaX;
            }
        }

        /// <summary>
        /// 高さの最大値
        /// </summary>
        public double MaxHeight
        {
            get
            {
                return MaxY - DetectedAreaY;
            }
        }
        /// <summary>
        /// 入力値の最小値       
        /// </summary>
        public double MinVal
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 入力値の増減値 
        /// </summary>
        public double StepVal
        {
            get
            {
                // Spin step per unit: whole millimetres, or tenths of an inch.
                if (IsMetric)
                    return 1;
                else
                    return 0.1;
            }
        }

        /// <summary>
        /// 内部単位取得
        /// </summary>
        private double _internalUnit
        {
            // Scale between displayed values and the model's stored integers. It follows the area
            // unit, so it changes as soon as DetectedAreaUnit writes the model.
            get { return IsMetric ? 100 : 1000; }
        }

        /// <summary>
        /// 表示する少数点以下の桁の単位
        /// </summary>
        public SpinControl.DecimalType AreaDecimal
        {
            get
            {

                // The display precision also follows the area unit, and the area setters use it as
                // their rounding digit count.
                if (IsMetric)
                    return SpinControl.DecimalType.F0;
                return SpinControl.DecimalType.F1;
            }
        }

        /// <summary>
        /// 測定エリアデータの単位をLengthInchに変換
        /// </summary>
        public void ConvertToInch()
        {
            // X and Y are converted before width and height, so MaxWidth and MaxHeight already
            // reflect the new start positions when the sizes are clamped. Each assignment runs the
            // area setter, which rounds the value and writes the model.
            DetectedAreaX = Math.Min(DetectedAreaX / 25.4, MaxX);
            DetectedAreaY = Math.Min(DetectedAreaY / 25.4, MaxY);
            DetectedAreaWidth = Math.Min(DetectedAreaWidth / 25.4, MaxWidth);
            DetectedAreaHeight = Math.Min(DetectedAreaHeight / 25.4, MaxHeight);
        }

        /// <summary>
        /// 測定エリアデータの単位をLengthMmに変換
        /// </summary>
        public void ConvertToMm()
        {
            // Uses the same order as ConvertToInch. For example, an X of 2 inches becomes 50.8 mm,
            // which is then clamped to MaxX and rounded by the setter.
            DetectedAreaX = Math.Min(DetectedAreaX * 25.4, MaxX);
            DetectedAreaY = Math.Min(DetectedAreaY * 25.4, MaxY);
            DetectedAreaWidth = Math.Min(DetectedAreaWidth * 25.4, MaxWidth);
            DetectedAreaHeight = Math.Min(DetectedAreaHeight * 25.4, MaxHeight);
        }

        public Boolean IsVisibleExclusiveIcon
        {
            get
            {
                return this._isVisibleExclusiveIcon;
            }
            set
            {
                if (this._isVisibleExclusiveIcon == value)
                {
                    return;
                }
                this._isVisibleExclusiveIcon = value;
                // Uses the lambda form of RaisePropertyChanged to name the property.
                base.RaisePropertyChanged(() => this.IsVisibleExclusiveIcon);
            }
        }

        public string BarcodeDetectionExclusiveString
        {
            get
            {
                // Built from device capabilities, not current settings. When both merge and divide
                // are supported, FUNC_LAYOUT replaces the two separate entries.
                string exclusiveString = ResourceLoader.Load("INFO_EXCLUSIVE1") + "\n";

                if (_model.DevCaps.imageMerge && _model.DevCaps.imageDivide)
                {
                    exclusiveString += ResourceLoader.Load("FUNC_LAYOUT");
                }
                else if (_model.DevCaps.imageMerge)
                {
                    exclusiveString += ResourceLoader.Load("FUNC_2IN1");
                }
                else if (_model.DevCaps.imageDivide)
                {
                    exclusiveString += ResourceLoader.Load("FUNC_1TO2");
                }

                if (_model.DevCaps.plasticCard)
                {
                    // The comma is added only when a merge or divide entry comes before it. For
                    // example, merge only plus plastic card gives the header line, FUNC_2IN1, ", "
                    // and FUNC_PLASTICCARD.
                    if (_model.DevCaps.imageMerge || _model.DevCaps.imageDivide)
                    {
                        exclusiveString += ", ";
                    }
                    
                    exclusiveString += ResourceLoader.Load("FUNC_PLASTICCARD");
                }

                return exclusiveString;
            }
        }

        private void ChangeIconVisibility()
        {
            // The icon shows when merge, divide or plastic card is active in the current
            // parameters. This differs from the tooltip, which uses capabilities.
            this.IsVisibleExclusiveIcon =
                _model.param.enhanced.imageMerge != IMAGEMERGETYPE.MERGE_NONE ||
                _model.param.enhanced.imageDivide != IMAGEDIVIDETYPE.DIVIDE_NONE ||
                _model.param.enhanced.plasticcard == true;
        }

        /// <summary>
        /// ページタイトル
        /// </summary>
        public string PageTitle
        {
            get
            {
               // The title key depends on the jpegQuality capability flag, not on any barcode
               // setting.
               if(_model.DevCaps.jpegQuality)
                {
                    return ResourceLoader.Load("TAB_ADDTIONALFUNCTIONS");
                }
                else
                {
                    return ResourceLoader.Load("TAB_RECOGNITION");
                }
            }
        }
            #endregion
        }
}
