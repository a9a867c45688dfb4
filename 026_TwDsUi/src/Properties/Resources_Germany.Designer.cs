namespace TwDsUi.Properties {
    using System;
    
    
    /// <summary>
    ///   指定された言語に依存する文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder により自動的に生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources_Germany {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources_Germany() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TwDsUi.Properties.Resources.Germany", typeof(Resources_Germany).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資料検索に対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   2-Sided scanning (incl. Options) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BASIC_2SIDED {
            get {
                return ResourceManager.GetString("BASIC_2SIDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Brightness に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BASIC_BRIGHTNESS {
            get {
                return ResourceManager.GetString("BASIC_BRIGHTNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Contrast に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BASIC_CONTRAST {
            get {
                return ResourceManager.GetString("BASIC_CONTRAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document size に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BASIC_DOCUMENTSIZE {
            get {
                return ResourceManager.GetString("BASIC_DOCUMENTSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   inch に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BASIC_INCH {
            get {
                return ResourceManager.GetString("BASIC_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   inches に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BASIC_INCHES {
            get {
                return ResourceManager.GetString("BASIC_INCHES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Millimeters に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BASIC_MM {
            get {
                return ResourceManager.GetString("BASIC_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pixels に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BASIC_PIXELS {
            get {
                return ResourceManager.GetString("BASIC_PIXELS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Resolution に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BASIC_RESOLUTION {
            get {
                return ResourceManager.GetString("BASIC_RESOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scan type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BASIC_SCANTYPE {
            get {
                return ResourceManager.GetString("BASIC_SCANTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Advanced settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_ADVSETTING {
            get {
                return ResourceManager.GetString("BTN_ADVSETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cancel に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_CANCEL {
            get {
                return ResourceManager.GetString("BTN_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Continue に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_CONTINUE {
            get {
                return ResourceManager.GetString("BTN_CONTINUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_DEFAULT {
            get {
                return ResourceManager.GetString("BTN_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_DELETE {
            get {
                return ResourceManager.GetString("BTN_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Finish に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_FINISH {
            get {
                return ResourceManager.GetString("BTN_FINISH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_NO {
            get {
                return ResourceManager.GetString("BTN_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_OK {
            get {
                return ResourceManager.GetString("BTN_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_OK2 {
            get {
                return ResourceManager.GetString("BTN_OK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Preview に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_PRESCAN {
            get {
                return ResourceManager.GetString("BTN_PRESCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_SAVE {
            get {
                return ResourceManager.GetString("BTN_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save as new profile に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_SAVENEWPROFILE {
            get {
                return ResourceManager.GetString("BTN_SAVENEWPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Overwrite に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_SAVEOVERWRITE {
            get {
                return ResourceManager.GetString("BTN_SAVEOVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Start に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_START {
            get {
                return ResourceManager.GetString("BTN_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Yes に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string BTN_YES {
            get {
                return ResourceManager.GetString("BTN_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Kundenspezifischer Druck (Typ 1) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CAPTION_CDDLG {
            get {
                return ResourceManager.GetString("CAPTION_CDDLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Arbitrary size registration に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CAPTION_CUSTOMSIZE {
            get {
                return ResourceManager.GetString("CAPTION_CUSTOMSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scantes Kunden-DS（Typ 2） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string CAPTION_PROGDLG {
            get {
                return ResourceManager.GetString("CAPTION_PROGDLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ソフトの 1 枚読み取り に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_1SHEET_TITLE {
            get {
                return ResourceManager.GetString("FUNC_1SHEET_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 to 2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_1TO2 {
            get {
                return ResourceManager.GetString("FUNC_1TO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2-in-1 mode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_2IN1 {
            get {
                return ResourceManager.GetString("FUNC_2IN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   File insertion direction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_2IN1_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_2IN1_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Horizontal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_2IN1_LONG {
            get {
                return ResourceManager.GetString("FUNC_2IN1_LONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vertical に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_2IN1_SHORT {
            get {
                return ResourceManager.GetString("FUNC_2IN1_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Size 1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AREA_ALL {
            get {
                return ResourceManager.GetString("FUNC_AREA_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Custom に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AREA_CUSTOM {
            get {
                return ResourceManager.GetString("FUNC_AREA_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Height に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AREA_HIGHT {
            get {
                return ResourceManager.GetString("FUNC_AREA_HIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select all に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AREA_SELECT_ALL {
            get {
                return ResourceManager.GetString("FUNC_AREA_SELECT_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scan area に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AREA_UNIT {
            get {
                return ResourceManager.GetString("FUNC_AREA_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Width に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AREA_WIDTH {
            get {
                return ResourceManager.GetString("FUNC_AREA_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monochrome に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_MONOCOLOR {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_MONOCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monochrome or Grayscale に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_MONOGRAY {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_MONOGRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto color discrimination level に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_TITLE {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Automatic cropping selection に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AUTOCROP {
            get {
                return ResourceManager.GetString("FUNC_AUTOCROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Automatic skew correction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AUTODESKEW {
            get {
                return ResourceManager.GetString("FUNC_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Automatic rotation に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_AUTOROTATE {
            get {
                return ResourceManager.GetString("FUNC_AUTOROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Read barcode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_BARCODE {
            get {
                return ResourceManager.GetString("FUNC_BARCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Extraction area に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_BARCODE_AREA {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   From multiple barcodes, select one closest to the top left and one
        /// closest to the bottom right of the image to be output as documen に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_BARCODE_NOTES {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_NOTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Barcode type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_BARCODE_TYPE {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Blurred Character Sharpness に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_BLURREDCHARACTER {
            get {
                return ResourceManager.GetString("FUNC_BLURREDCHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bolded Character Thinning に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_BOLD {
            get {
                return ResourceManager.GetString("FUNC_BOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Image inversion に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_BW_INVERSION {
            get {
                return ResourceManager.GetString("FUNC_BW_INVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monochrome threshold に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_BW_LEVEL_TITLE {
            get {
                return ResourceManager.GetString("FUNC_BW_LEVEL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Carrier sheet に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CARRIERSHEET {
            get {
                return ResourceManager.GetString("FUNC_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Blue に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CD_BLUE {
            get {
                return ResourceManager.GetString("FUNC_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Green に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CD_GREEN {
            get {
                return ResourceManager.GetString("FUNC_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Degree of blur adjustment に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CD_LEVEL {
            get {
                return ResourceManager.GetString("FUNC_CD_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Red に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CD_RED {
            get {
                return ResourceManager.GetString("FUNC_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Character correction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CHARACTERCORRECTION {
            get {
                return ResourceManager.GetString("FUNC_CHARACTERCORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Black に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_COLOR_BLACK {
            get {
                return ResourceManager.GetString("FUNC_COLOR_BLACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Edge に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_COLOR_SURROUNDING {
            get {
                return ResourceManager.GetString("FUNC_COLOR_SURROUNDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   White に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_COLOR_WHITE {
            get {
                return ResourceManager.GetString("FUNC_COLOR_WHITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Color dropout に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_COLORDROP {
            get {
                return ResourceManager.GetString("FUNC_COLORDROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Gamma control に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_COLORTONE_GAMMA {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_GAMMA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Highlight に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_COLORTONE_HIGHLIGHT {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_HIGHLIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Shadow に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_COLORTONE_SHADOW {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_SHADOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Color tone に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_COLORTONE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto feed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CONTINUOUS_AUTO {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scan delay に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CONTINUOUS_DELAY {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_DELAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Manual feed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CONTINUOUS_MANUAL {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ADF restart に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CONTINUOUS_RESTART {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_RESTART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Time out に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CONTINUOUS_TIMEOUT {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Continuous scan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CONTINUOUS_TITLE {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cropping に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_CROPPING {
            get {
                return ResourceManager.GetString("FUNC_CROPPING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Blank page discard に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_DISCARDBLANKPAGE {
            get {
                return ResourceManager.GetString("FUNC_DISCARDBLANKPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Edge Emphasis に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("FUNC_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   空隙部充填 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_EDGEFILL_FILLAREA {
            get {
                return ResourceManager.GetString("FUNC_EDGEFILL_FILLAREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Edge filling に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_EDGEFILL_TITLE {
            get {
                return ResourceManager.GetString("FUNC_EDGEFILL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error distribution に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_ERRDIFADJUST_TITLE {
            get {
                return ResourceManager.GetString("FUNC_ERRDIFADJUST_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Height に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_HEIGHT {
            get {
                return ResourceManager.GetString("FUNC_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   JPEG image quality に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Same data size independent of ADF buffer に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_DATASIZE {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_DATASIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When ADF buffer is disabled, this becomes Fine | Normal.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_NOTES {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_NOTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Small に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_SMALL {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Best に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_JPEGCOMRRESSION_LARGE {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMRRESSION_LARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Layout に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LAYOUT {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Inserted sheet orientation に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LAYOUT_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Landscape に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LAYOUT_LONG {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_LONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Portrait に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LAYOUT_SHORT {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dark background removal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LEAVEDARKCOLOR {
            get {
                return ResourceManager.GetString("FUNC_LEAVEDARKCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Paper length detection に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LENGTHDETECT {
            get {
                return ResourceManager.GetString("FUNC_LENGTHDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Threshold に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LEVEL {
            get {
                return ResourceManager.GetString("FUNC_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AUTO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LEVEL_AUTO {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Custom に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LEVEL_CUSTOM {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HIGH に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LEVEL_HIGH {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_HIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LOW に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_LEVEL_LOW {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_LOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Margin に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_MARGIN_TITLE {
            get {
                return ResourceManager.GetString("FUNC_MARGIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Minutes に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_MINUTES {
            get {
                return ResourceManager.GetString("FUNC_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Moire reduction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("FUNC_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Multifeed detection に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_MULTIFEED {
            get {
                return ResourceManager.GetString("FUNC_MULTIFEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Noise Reduction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_NOISEREDUCE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_NOISEREDUCE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   None に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_NONE {
            get {
                return ResourceManager.GetString("FUNC_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Plastic card mode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_PLASTICCARD {
            get {
                return ResourceManager.GetString("FUNC_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hole filling color に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_PUNCHHOLE_FILLCOLOR {
            get {
                return ResourceManager.GetString("FUNC_PUNCHHOLE_FILLCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Punch hole removal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_PUNCHHOLE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_PUNCHHOLE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bottom に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_RECT_BOTTOM {
            get {
                return ResourceManager.GetString("FUNC_RECT_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Left に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_RECT_LEFT {
            get {
                return ResourceManager.GetString("FUNC_RECT_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Right に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_RECT_RIGHT {
            get {
                return ResourceManager.GetString("FUNC_RECT_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Top に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_RECT_TOP {
            get {
                return ResourceManager.GetString("FUNC_RECT_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reduce noise に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_REDUCENOISE {
            get {
                return ResourceManager.GetString("FUNC_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line removal direction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_REMOVELINE_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Horizontal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_REMOVELINE_HORIZONAL {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_HORIZONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line detection level に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_REMOVELINE_LINEJUDGE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_LINEJUDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Max clearance に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_REMOVELINE_MAXCREARANCE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_MAXCREARANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Min length に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_REMOVELINE_MINLENGTH {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_MINLENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ruled line removal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_REMOVELINE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vertical に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_REMOVELINE_VERTICAL {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_VERTICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vertical and Horizontal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_REMOVELINE_VH {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_VH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Background removal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_REMVBACGROUND {
            get {
                return ResourceManager.GetString("FUNC_REMVBACGROUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ドキュメント回転  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_ROTATE_IMAGE {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0 degrees に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_0 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   180 degrees に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_180 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   270 degrees に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_270 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_270", resourceCulture);
            }
        }
        
        /// <summary>
        ///   90 degrees に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_90 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_90", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Automatic rotation of document using character recognition に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_ROTATELANG {
            get {
                return ResourceManager.GetString("FUNC_ROTATELANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Seconds に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_SECONDS {
            get {
                return ResourceManager.GetString("FUNC_SECONDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_SIZENAME {
            get {
                return ResourceManager.GetString("FUNC_SIZENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Blank page skipping result に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_SKIPBLANK_RESULT {
            get {
                return ResourceManager.GetString("FUNC_SKIPBLANK_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Blank page skipping に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_SKIPBLANK_TITLE {
            get {
                return ResourceManager.GetString("FUNC_SKIPBLANK_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Background color に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_SMOOTHING_BGCOLOR {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_BGCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bleed-through reduction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_SMOOTHING_BLEEDTHRU {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_BLEEDTHRU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Background noise removal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_SMOOTHING_TITLE {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_UNIT {
            get {
                return ResourceManager.GetString("FUNC_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Width に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string FUNC_WIDTH {
            get {
                return ResourceManager.GetString("FUNC_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Confirm to continue (Back Page - This Page) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDC_CHK_CONTINUE {
            get {
                return ResourceManager.GetString("IDC_CHK_CONTINUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ADF cover is open に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_ADFCOVER {
            get {
                return ResourceManager.GetString("IDP_MB_ADFCOVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No document detected %d pages including blank page に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_ALLBLANK {
            get {
                return ResourceManager.GetString("IDP_MB_ALLBLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Automatically start scanning at set time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_AUTOSTARTSCANMODE {
            get {
                return ResourceManager.GetString("IDP_MB_AUTOSTARTSCANMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document is set to both pten side and backside.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_BOTHDOC {
            get {
                return ResourceManager.GetString("IDP_MB_BOTHDOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Continuous scan enabled. Please wait..
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_CONTINUOUSSCAN {
            get {
                return ResourceManager.GetString("IDP_MB_CONTINUOUSSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The scanner continuously scanned documents up to %d pages.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_CONTINUOUSSCAN2 {
            get {
                return ResourceManager.GetString("IDP_MB_CONTINUOUSSCAN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Carrier sheet cover is open に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_CVROPEN {
            get {
                return ResourceManager.GetString("IDP_MB_CVROPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scanner is already instructed by another process に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DEVBUSY {
            get {
                return ResourceManager.GetString("IDP_MB_DEVBUSY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot scan due to main memory shortage
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DEVMEM {
            get {
                return ResourceManager.GetString("IDP_MB_DEVMEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot Read or write TWAIN function setting information に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DISKACCESS {
            get {
                return ResourceManager.GetString("IDP_MB_DISKACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document has jamed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DOCJAM {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remove the plastic card, which is caught in ADF,
        /// then replace the front paper. (Back paper feed not required)
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DOCJAM_CARD {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Caution: Document sheet may jam in feeder.
        /// (For carrier sheet) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DOCJAM_CDS2 {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_CDS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   file is too large, so insertion is stopped.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DOCJAM_EMBOSS {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_EMBOSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document has jamed with some paper remaining to feeder
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DOCJAM_WITHFEEDER {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document Processing Interruption
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DOCJAM2 {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   .NET Framework 4.5 or higher is required. Installation link URL is set to the clipboard.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DOTNET {
            get {
                return ResourceManager.GetString("IDP_MB_DOTNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A page longer than max length of 18" does not support scanning on both sides simultaneously.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DUPLEXTOOLONG {
            get {
                return ResourceManager.GetString("IDP_MB_DUPLEXTOOLONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Duplicate scans are enabled, may take long time and scanning results may not correspond each other. Do you want to continue?
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_DUPSCN_CROP {
            get {
                return ResourceManager.GetString("IDP_MB_DUPSCN_CROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document length is too large. (Maximum length is 18 inches â?? 457 mm)
        ///Do you want to start scanning at custom size settings?
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_ERR_DOCTOOLONG {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_DOCTOOLONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   You can define up to 3 user-defined sizes.
        ///Overwrite the size you wish to save.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_ERR_MAXCUSTOMSIZE {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_MAXCUSTOMSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Profiles is up to 64.
        ///Delete unnecessary profiles and try again.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_ERR_MAXPROFILES {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_MAXPROFILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scanning options cannot be processed due to lack of memory
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_IMGPROC {
            get {
                return ResourceManager.GetString("IDP_MB_IMGPROC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Camera battery is low
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_LOWBATTERY {
            get {
                return ResourceManager.GetString("IDP_MB_LOWBATTERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   There is insufficient memory in the scanner
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_MEMLOW {
            get {
                return ResourceManager.GetString("IDP_MB_MEMLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Double feed. Insert only one sheet at a time.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_MULTIFEED {
            get {
                return ResourceManager.GetString("IDP_MB_MULTIFEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No document to be scanned.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_NODOC {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   There is no card / paper in the scanner.
        /// Please insert a card / paper.
        ///.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_NODOC_CARD {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No document sheet is detected. (For carrier sheet)
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_NODOC_CDS2 {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_CDS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document feeding might be corrupted due to double feed error or slipping document.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_NODOC_WITHFEEDER {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The application (DLL) required for scanning has not been installed or found. 
        ///It may be a configuration issue OR the operation may have resulted in an end-user license agreement error. 
        ///You can safely delete the application that started this scanner as it ceased to function.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_NOLIBRARY {
            get {
                return ResourceManager.GetString("IDP_MB_NOLIBRARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Library Not Installed
        ///Please reinstall CapAssist.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_NOMFC {
            get {
                return ResourceManager.GetString("IDP_MB_NOMFC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A plastic card has been inserted with the plastic card mode disabled.
        ///If you continue scanning, the original plastic card or holder will be damaged.
        ///Please press Cancel and enable the Plastic card mode.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_PLASTICCARD {
            get {
                return ResourceManager.GetString("IDP_MB_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The security suite lock button is pressed.
        ///Please enter to continue using it.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_SECURELOCK {
            get {
                return ResourceManager.GetString("IDP_MB_SECURELOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The security suite lock button is pressed.
        ///Image acquisition failed.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_SECURELOCK2 {
            get {
                return ResourceManager.GetString("IDP_MB_SECURELOCK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The scanning image is too large.
        ///Please change the scanning settings to reduce the image size.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_SIZETOOLARGE {
            get {
                return ResourceManager.GetString("IDP_MB_SIZETOOLARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Time remaining
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_TIMEREMAINING {
            get {
                return ResourceManager.GetString("IDP_MB_TIMEREMAINING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Filters such as noise removal require greater amounts of processing power to complete and there may be a lack of electricity supplied.
        ///It is recommended that you use the DC adapter to guarantee power during the scanning operation.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_TOOLONG_FOR_BUSPOWER {
            get {
                return ResourceManager.GetString("IDP_MB_TOOLONG_FOR_BUSPOWER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Probably too many documents are set in the document tray.
        ///Press Cancel to cancel the operation and scan again with fewer documents in the catch tray.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_TOOMUCHDOC_IN_ADF {
            get {
                return ResourceManager.GetString("IDP_MB_TOOMUCHDOC_IN_ADF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Send failed because the device returned unknown data.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_UNKNOWNDATA {
            get {
                return ResourceManager.GetString("IDP_MB_UNKNOWNDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The device had been changed to a mode that disabled pressing of the scan button on the scanner.
        ///Operate from the device side.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDP_MB_WRONGSWITCH {
            get {
                return ResourceManager.GetString("IDP_MB_WRONGSWITCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Page %uc% does not contain much data %and will be removed
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string IDS_TXT_BLANKPAGES {
            get {
                return ResourceManager.GetString("IDS_TXT_BLANKPAGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Only editing area can be set when Carrier shee and Automatic skew correction is on.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_AUTODESKEW {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Can not be set because it is Carrier Sheet.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_BY_CHARRIERSHEET {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_BY_CHARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot be set when Length detection is On
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_BY_LONGPAPER {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_BY_LONGPAPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Called when to set On of Carrier Sheet
        ///Can not set below
        ///　　Character correction
        ///　　Noise Reduction
        ///　　Background noise removal
        ///　　Punch hole removal
        ///　　Skip blank page
        ///　　Blank page discard
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_CARRIERSHEET {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Can be set only when Carrier Sheet is Off
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_CARRIERSHEET2 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_CARRIERSHEET2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot set at the same time as Edge filling
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot be set when Edge emphasis ON
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_EDGEFILLAUTO {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_EDGEFILLAUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Can be set only when Moire Reduction is Off
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cannot be set when Reduce noise is enabled.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_NOISEREMOVAL {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_NOISEREMOVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Color dropout cannot be set when Plastic card mode is enabled.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_ONLY_COLOR {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_ONLY_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Can be set only when length detection setting of "Long paper (Ex. receipt)" is On
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_LONGPAPER {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_LONGPAPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This will be set to "Off" for cards, and "On (Short paper)" for all other paper sizes.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_OFF {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This will be set to Off for cards, and On (Long paper) for all other paper sizes
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_ON {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Plastic card mode cannot be enabled and disabled independently, and is enabled and disabled with this setting.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_PLASTICCARD {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unable to set when Background noise removal is enabled.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE_REDUCENOISE {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Called when color dropout "red" etc wants to setup which cannot be set at the same time
        ///When setting color dropout again later, compare both color dropout and set may revert to the original setting
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE1 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Called when color dropout "another color drop" wants to set up, which cannot be set
        ///When setting color dropout again later, compare both color dropout and set may revert to the original setting
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE2 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When color dropout "black" etc wants to set up which cannot be set at the same time
        ///When setting color dropout again later, compare both color dropout and set may revert to the original setting
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE3 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When color dropout "Edges" etc wants to set up which cannot be set at the same time
        ///When setting color dropout again later, compare both color dropout and set may revert to the original setting
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE4 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Called when color dropout "Other Colors" wants to set up, which cannot be set
        ///When setting color dropout again later, compare both color dropout and set may revert to the original setting
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INFO_EXCLUSIVE5 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   An error has occurred.
        ///Picture file cannot be saved without Windows Graphics Device Interface
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MAC_ERR_OTHER {
            get {
                return ResourceManager.GetString("MAC_ERR_OTHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Are you sure you want to delete %ws% profile?
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MB_CONFIRM_DELETE {
            get {
                return ResourceManager.GetString("MB_CONFIRM_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save or overwrite profiles
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MB_CONFIRM_SAVE1 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (After clicking Overwrite)
        ///Select a profile to overwrite from the list
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MB_CONFIRM_SAVE2 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (After clicking Save new profile)
        ///Enter any profile name in the list
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MB_CONFIRM_SAVE3 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Long-edge bound on both sides
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_2SIDED_LONGEDGE {
            get {
                return ResourceManager.GetString("MENU_2SIDED_LONGEDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_2SIDED_OFF {
            get {
                return ResourceManager.GetString("MENU_2SIDED_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Short-edge bound on both sides
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_2SIDED_SHORTEDGE {
            get {
                return ResourceManager.GetString("MENU_2SIDED_SHORTEDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   NW-7 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_CODABAR {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODABAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CODE128 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_CODE128 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CODE39 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_CODE39 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CODE93 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_CODE93 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE93", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataMatrix に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_DATAMATRIX {
            get {
                return ResourceManager.GetString("MENU_BRCODE_DATAMATRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GS1-128 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_GS1128 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_GS1128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ITF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_ITF {
            get {
                return ResourceManager.GetString("MENU_BRCODE_ITF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   JAN-13 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_JAN13 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_JAN13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   JAN-8 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_JAN8 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_JAN8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PDF417 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_PDF417 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_PDF417", resourceCulture);
            }
        }
        
        /// <summary>
        ///   QR Code に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_QR {
            get {
                return ResourceManager.GetString("MENU_BRCODE_QR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UPC-A に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_UPCA {
            get {
                return ResourceManager.GetString("MENU_BRCODE_UPCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UPC-E に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_BRCODE_UPCE {
            get {
                return ResourceManager.GetString("MENU_BRCODE_UPCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Blue に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_CD_BLUE {
            get {
                return ResourceManager.GetString("MENU_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Chroma に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_CD_CHROMATIC {
            get {
                return ResourceManager.GetString("MENU_CD_CHROMATIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Custom に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_CD_CUSTOM {
            get {
                return ResourceManager.GetString("MENU_CD_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Green に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_CD_GREEN {
            get {
                return ResourceManager.GetString("MENU_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Red に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_CD_RED {
            get {
                return ResourceManager.GetString("MENU_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A3 delegate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_A3_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A3_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_A3_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A3_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_A4_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A4 delegate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_A4_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A4 Fork に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_A4_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A4 Fork に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_A4_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_A5_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A5_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A5 delegate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_A5_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A5_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A6 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_A6_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A6_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A6 delegate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_A6_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A6_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_AUTO {
            get {
                return ResourceManager.GetString("MENU_DOC_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_B4_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B4_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B4 delegate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_B4_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B4_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_B5_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B5 delegate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_B5_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B5 Fork に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_B5_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B5 delegate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_B5_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B6 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_B6_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B6_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B6 delegate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_B6_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B6_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pocket に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_BCARD_ADF_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_ADF_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pocket に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_BCARD_ADF_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_ADF_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B напротив に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_BCARD_FB_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_FB_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B напротив に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_BCARD_FB_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_FB_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_BCARD_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_BCARD_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Portrait に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_BCARD_VERTICAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_VERTICAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Portrait に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_BCARD_VERTICAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_VERTICAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Custom に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_CUSTOM {
            get {
                return ResourceManager.GetString("MENU_DOC_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Executive に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_EXECUT_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Executive に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_EXECUT_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fork に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_EXECUT_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fork に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_EXECUT_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   American folio に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_FOLIO_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_FOLIO_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   East Asian folio に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_FOLIO_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_FOLIO_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3 x 5 インチ Fork に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_ICARD_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_ICARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   76 x 127 mm Fork に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_ICARD_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_ICARD_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   US form に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_INDIALEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_INDIALEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   East Asian form に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_INDIALEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_INDIALEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ledger に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LEDGER_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LEDGER_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   400 x 273 mm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LEDGER_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LEDGER_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Legal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Legal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LETTER_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Letter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LETTER_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fork に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LETTER_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fork に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LETTER_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   4 x 9 in に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LONG_NARROW_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NARROW_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   114 x 255 mm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LONG_NARROW_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NARROW_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   4 x (4 × 2) in に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LONG_NORMAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NORMAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   114 x (114 x 2) mm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_LONG_NORMAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NORMAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Legal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_MEXICANLEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_MEXICANLEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Legal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_MEXICANLEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_MEXICANLEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   4 x 6 インチ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_PCARD100_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD100_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   100 x 148 mm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_PCARD100_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD100_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   4 x 6 インチ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_PCARD148_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD148_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   100 x 148 mm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_PCARD148_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD148_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   5 x 7 in に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_PHOTO2L127_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO2L127_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   127 x 178 mm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_PHOTO2L127_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO2L127_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   4 x 6 インチ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_PHOTO46_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO46_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   102 x 152 mm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_PHOTO46_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO46_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3.5 x 5 in に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_PHOTOL89_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTOL89_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   89 x 127 mm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_DOC_PHOTOL89_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTOL89_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   100 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_100 {
            get {
                return ResourceManager.GetString("MENU_RESO_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1200 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_1200 {
            get {
                return ResourceManager.GetString("MENU_RESO_1200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   150 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_150 {
            get {
                return ResourceManager.GetString("MENU_RESO_150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   19200 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_19200 {
            get {
                return ResourceManager.GetString("MENU_RESO_19200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   200 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_200 {
            get {
                return ResourceManager.GetString("MENU_RESO_200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2400 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_2400 {
            get {
                return ResourceManager.GetString("MENU_RESO_2400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   300 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_300 {
            get {
                return ResourceManager.GetString("MENU_RESO_300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   400 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_400 {
            get {
                return ResourceManager.GetString("MENU_RESO_400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   4800 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_4800 {
            get {
                return ResourceManager.GetString("MENU_RESO_4800", resourceCulture);
            }
        }
        
        /// <summary>
        ///   600 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_600 {
            get {
                return ResourceManager.GetString("MENU_RESO_600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   9600 dpi に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_RESO_9600 {
            get {
                return ResourceManager.GetString("MENU_RESO_9600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bulgarian に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_BUL {
            get {
                return ResourceManager.GetString("MENU_ROTATE_BUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Chinese (Simplified) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_CHN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CHN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Chinese (Traditional) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_CHT {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Czech に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_CZE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Danish に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_DAN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_DAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dutch に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_DUT {
            get {
                return ResourceManager.GetString("MENU_ROTATE_DUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   English に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_ENG {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ENG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Finnish に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_FIN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_FIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   French に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_FRE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_FRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   German に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_GER {
            get {
                return ResourceManager.GetString("MENU_ROTATE_GER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hungarian に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_HUN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_HUN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Italian に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_ITA {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ITA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Japanese に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_JPN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_JPN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Korean に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_KOR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_KOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Norwegian に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_NOR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_NOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Polish に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_POL {
            get {
                return ResourceManager.GetString("MENU_ROTATE_POL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Portuguese に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_POR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_POR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Romanian に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_ROM {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Russian に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_RUS {
            get {
                return ResourceManager.GetString("MENU_ROTATE_RUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Spanish に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_SPA {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Slovakian に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_SVK {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SVK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Swedish に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_SWE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SWE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Turkish に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_ROTATE_TRK {
            get {
                return ResourceManager.GetString("MENU_ROTATE_TRK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   24-bit Color に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_SCANTYPE_24BITS {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_24BITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto color に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_SCANTYPE_AUTO {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Threshold に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_SCANTYPE_BW {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_BW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error Dif に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_SCANTYPE_ERRDIFF {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_ERRDIFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Grayscale に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_SCANTYPE_TGRAY8 {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_TGRAY8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レポートスキャン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRESET_DOCUMENT {
            get {
                return ResourceManager.GetString("PRESET_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   高画質フルカラースキャン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRESET_PHOTO {
            get {
                return ResourceManager.GetString("PRESET_PHOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字認識を意識したスキャン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRESET_TEXT {
            get {
                return ResourceManager.GetString("PRESET_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Webページ用スキャン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRESET_WEB {
            get {
                return ResourceManager.GetString("PRESET_WEB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Additional functions に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TAB_ADDTIONALFUNCTIONS {
            get {
                return ResourceManager.GetString("TAB_ADDTIONALFUNCTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   B/W image quality に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TAB_BWIMAGEQUALITY {
            get {
                return ResourceManager.GetString("TAB_BWIMAGEQUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Image correction に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TAB_DOCCORRECTION {
            get {
                return ResourceManager.GetString("TAB_DOCCORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Feature control に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TAB_FEEDCONTROL {
            get {
                return ResourceManager.GetString("TAB_FEEDCONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Image quality enhancement に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TAB_IMAGEENHANCE {
            get {
                return ResourceManager.GetString("TAB_IMAGEENHANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Image quality に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TAB_IMAGEQUALITY {
            get {
                return ResourceManager.GetString("TAB_IMAGEQUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Paper detection に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TAB_PAPERDETECTION {
            get {
                return ResourceManager.GetString("TAB_PAPERDETECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Transport に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TAB_PAPERHANDLING {
            get {
                return ResourceManager.GetString("TAB_PAPERHANDLING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recognition に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TAB_RECOGNITION {
            get {
                return ResourceManager.GetString("TAB_RECOGNITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Feature effect on 1-sided document
        ///(White-out color inversion, etc.). The setting for both sides does not work.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_1SHEET {
            get {
                return ResourceManager.GetString("TT_1SHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Specify the type of 1-to-2 and the operation after scanning
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_1TO2 {
            get {
                return ResourceManager.GetString("TT_1TO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Specify the direction of insertion when a blank page is inserted
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_2IN1 {
            get {
                return ResourceManager.GetString("TT_2IN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scan both the front and back sides of the document
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_2SIDEDSCAN {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   If the paper slips out after scanning the front side of the sheet or if the machine is set to dual feed mode, the background of the scanned image may become dark.
        ///In that case, check the message to scan the back side again.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_2SIDEDSCAN_WITHFEEDER {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Continue scanning, even if there is no document detected on the back side. If you do not use this function, the machine stops scanning as soon as it detects no document on the back side.
        ///When the slot is moved, no document is detected on the slot side, so scanning continues.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_2SIDEDSCAN_WITHSLOT {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN_WITHSLOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add new profile
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_ADDPROFILE {
            get {
                return ResourceManager.GetString("TT_ADDPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scanning may take long time, if many advanced settings are used.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_ADVANCEDSETTING {
            get {
                return ResourceManager.GetString("TT_ADVANCEDSETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Set the scanning area
        ///Select a size or enter the size manually
        ///Click the image below to select the area
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_AREASIZE {
            get {
                return ResourceManager.GetString("TT_AREASIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document is recognized as monochrome, if it consists only of color included in the color index below.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_AUTOCOLORDETECT_MONOCOLOR {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_MONOCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Document is recognized as monochrome or grayscale, if it consists only of color included in the color index below.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_AUTOCOLORDETECT_MONOGRAY {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_MONOGRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select the range of colors to be detected for each scan. Use when the color of the document includes many different colors.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_AUTOCOLORDETECT_TITLE {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Files smaller than document will be newly created as front and back document
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_AUTOCROP {
            get {
                return ResourceManager.GetString("TT_AUTOCROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Correct skew of the scanned image
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_AUTODESKEW {
            get {
                return ResourceManager.GetString("TT_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Automatically rotate so that the characters are upright
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_AUTOROTATE {
            get {
                return ResourceManager.GetString("TT_AUTOROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Automatically rotate so that the characters are upright
        ///If characters are recognized in the specified orientation, that orientation will be recognized as the correct orientation
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_AUTOROTATE_LANG {
            get {
                return ResourceManager.GetString("TT_AUTOROTATE_LANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select barcode function and set parameters as needed.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_BARCODE {
            get {
                return ResourceManager.GetString("TT_BARCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When characters appear to be blurred in the background color during scanning, such as color dropout is enabled
        ///Sharpening, the boundary between characters and background is clarified and it is easier to see
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_BLURREDCHARACTER {
            get {
                return ResourceManager.GetString("TT_BLURREDCHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Even if you specify a bold character in the document, you can expect the effect of thinning it
        ///If you do not use this function, the bold characters remain as bold (when the threshold is not set strictly)
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_BOLD {
            get {
                return ResourceManager.GetString("TT_BOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Adjust the brightness or the contrast of the image during scanning.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_BRICONT {
            get {
                return ResourceManager.GetString("TT_BRICONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reverse black and white pixel color negative for positive of scanned images.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_BW_INVENSION {
            get {
                return ResourceManager.GetString("TT_BW_INVENSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Generate a black and white (BI level) image from an image with many 16-gradation.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_BW_LEVEL {
            get {
                return ResourceManager.GetString("TT_BW_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When set to "Yes," detection of length, double feed, and tilt detection are not possible.
        ///If you use a carrier sheet, check it in advance.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_CARRIERSHEET {
            get {
                return ResourceManager.GetString("TT_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When color dropout is enabled, WORD RED, WORD GREEN, and WORD BLUE do not consider the different wavelengths of each color, but rather the balance between the three colors
        ///The remaining color components are determined by eliminating the pixels.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_CD_BLUE {
            get {
                return ResourceManager.GetString("TT_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When color dropout is enabled, WORD RED, WORD GREEN, and WORD BLUE do not consider the different wavelengths of each color, but rather the balance between the three colors
        ///The remaining color components are determined by eliminating the pixels.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_CD_GREEN {
            get {
                return ResourceManager.GetString("TT_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When color dropout is used for black, if the background around the character is rusted or in disrepair
        ///By combining with the degree of blur adjustment, it is possible to retain only characters
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_CD_LEAVEDARKCOLOR {
            get {
                return ResourceManager.GetString("TT_CD_LEAVEDARKCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   In the standard mode, the median value of the nearby pixels is added to the detection target pixel that is close to the boundary
        ///It is judged as the color to be dropped out when it becomes one of the color dropout condition pixels, increasing the number of dropout pixels
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_CD_LEVEL {
            get {
                return ResourceManager.GetString("TT_CD_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Adjust the tint by manually adjusting the RGB values for each color
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_CD_PALETTE {
            get {
                return ResourceManager.GetString("TT_CD_PALETTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When color dropout is enabled, WORD RED, WORD GREEN, and WORD BLUE do not consider the different wavelengths of each color, but rather the balance between the three colors
        ///The remaining color components are determined by eliminating the pixels.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_CD_RED {
            get {
                return ResourceManager.GetString("TT_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tint of the image with relatively thin color is likely to leaked and color is inconspicuous. It is possible to drop out the color of characters by combining color dropout function.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_COLORDROP {
            get {
                return ResourceManager.GetString("TT_COLORDROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Adjust the halftone of the scanned image to correct.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_COLORTONE {
            get {
                return ResourceManager.GetString("TT_COLORTONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Automatically or manually scan multi-paged documents or sheets with inconsistent sheet size.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_CONTINUOUS {
            get {
                return ResourceManager.GetString("TT_CONTINUOUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Automatically or manually scan multi-paged documents or sheets with inconsistent sheet size.
        ///Depending on the machine, you can specify how ADF is restarted.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_CONTINUOUS_WITHFEEDER {
            get {
                return ResourceManager.GetString("TT_CONTINUOUS_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reset data to factory default
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_DEFAULT {
            get {
                return ResourceManager.GetString("TT_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete profile
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_DELETEPROFILE {
            get {
                return ResourceManager.GetString("TT_DELETEPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete pages that look empty to reduce image burden
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_DISCARDBLANKPAGE {
            get {
                return ResourceManager.GetString("TT_DISCARDBLANKPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Increase using values can be specified.
        ///The larger the value, the more unfavorable tilt detection becomes.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_DOCSIZE {
            get {
                return ResourceManager.GetString("TT_DOCSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete selected document size
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_DS_DELETE {
            get {
                return ResourceManager.GetString("TT_DS_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   You can specify the document height within 1 mm.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_DS_HEIGHT {
            get {
                return ResourceManager.GetString("TT_DS_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Accept current document size setting and close window
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_DS_OK {
            get {
                return ResourceManager.GetString("TT_DS_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save the current document size
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_DS_SAVE {
            get {
                return ResourceManager.GetString("TT_DS_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enter a size name (up to 32 single-byte characters)
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_DS_SIZENAME {
            get {
                return ResourceManager.GetString("TT_DS_SIZENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   You can specify the document width within 1 mm.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_DS_WIDTH {
            get {
                return ResourceManager.GetString("TT_DS_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Correct faint edges and emphasizes
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("TT_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detect objects (for example: holes by punch-outs, reserved punch areas, document covers, etc.) in the document and
        ///Replaces its internal information with a uniform average.
        ///This function is called when 'Automatic' is selected,
        ///Judgment result of final edge filling depends on the 'Rulled line removal' setting.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_EDGEFILL {
            get {
                return ResourceManager.GetString("TT_EDGEFILL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Edge Filling
        ///Detect and replace objects (e.g., holes by punch-outs, reserved punch areas,
        ///document covers, etc.) in the document with uniform mean color.
        ///When Automatic is specified, the final decision of edge filling
        ///based on Remove Ruled Line due to Remove Ruled Line determination result.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_EDGEFILL2 {
            get {
                return ResourceManager.GetString("TT_EDGEFILL2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   By combining with edge fill, continuous brightness value is generated even if there are irregularities in the image and the visibility improves
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_ERRDIFADJUST {
            get {
                return ResourceManager.GetString("TT_ERRDIFADJUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Specify the quality of the image and the amount of data, that is, the degree of color reproduction
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_JPEGCOMPRESSION {
            get {
                return ResourceManager.GetString("TT_JPEGCOMPRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Can detect the length of up to 362.7 inches (9.2 meters).
        ///When long paper cannot be fed again by detection errors such as misalignment or turning up of documents
        ///By feeding it again (on auto mode) it is judged as the end of feeding, so it can be completed as normal end
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_LENGTHDETECT {
            get {
                return ResourceManager.GetString("TT_LENGTHDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Margin level to remove ruled line
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_MARGIN {
            get {
                return ResourceManager.GetString("TT_MARGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Do not judge rula lines on the outside of document
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_MARGIN_REVERSE {
            get {
                return ResourceManager.GetString("TT_MARGIN_REVERSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When the clothing or print image of a person, when the pattern is magnified, the moire (mesh or interference fringe pattern that occurs when the frequency of the image is similar to the scanning resolution) is generated.
        ///Moiré reduction reduces the pattern that appears in the image by reducing the resolution of the image.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("TT_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   In case 2 sheets of paper are fed overlapping, select the method to detect when multifeeding is detected
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_MULTIFEEDDETECT {
            get {
                return ResourceManager.GetString("TT_MULTIFEEDDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converts to smooth lines of jaggies with noise.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_NOISEREDUCE {
            get {
                return ResourceManager.GetString("TT_NOISEREDUCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Set the preview resolution.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_PIXELSIZE {
            get {
                return ResourceManager.GetString("TT_PIXELSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detection function that prevents damage to documents during scanning
        ///To disable Plastic Card Mode,
        ///select "No" in the feeding control to turn off the independent setting
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_PLASTICCARD {
            get {
                return ResourceManager.GetString("TT_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Set the setting as it is and scan only the preview 
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_PRESCAN {
            get {
                return ResourceManager.GetString("TT_PRESCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Start preview before scanning
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_PREVIEW {
            get {
                return ResourceManager.GetString("TT_PREVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Identify portions with punch holes, fix and remove dark spots with spaces between them.
        ///When you use the edge fill function at the same time, set the background color to "Automatic" for removing holes.
        ///Automatically determines the portion of the dark hole from the punching, and smoothens the streaks and unevenness from the hole with the correct base color.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_PUNCHHOLE {
            get {
                return ResourceManager.GetString("TT_PUNCHHOLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Converts to smooth lines of jaggies with noise.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_REDUCENOISE {
            get {
                return ResourceManager.GetString("TT_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   To remove the background is to judge the pixel dark (threshold of 1 pixel (approximately 1.2 micrometers)) and to remove unnecessary components.
        ///When multiple pixels or a certain range of pixels are judged as dark, they are retained as noise.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_REMOVEBACKGROUND {
            get {
                return ResourceManager.GetString("TT_REMOVEBACKGROUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remove the ruled lines of the form, as well as the underlines for signature fields, etc.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_REMOVELINE {
            get {
                return ResourceManager.GetString("TT_REMOVELINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scan set the rotation of the document image
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_ROTATEIMAGE {
            get {
                return ResourceManager.GetString("TT_ROTATEIMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save the current setting as a new profile
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_SAVEASPROFILE {
            get {
                return ResourceManager.GetString("TT_SAVEASPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save the current profile setting
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_SAVEPROFILE {
            get {
                return ResourceManager.GetString("TT_SAVEPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Set the resolution of the scanned image.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_SCANRESO {
            get {
                return ResourceManager.GetString("TT_SCANRESO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Set the color type of the scanned image.
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_SCANTYPE {
            get {
                return ResourceManager.GetString("TT_SCANTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete pages that look empty to reduce image burden
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_SKIPBLANK {
            get {
                return ResourceManager.GetString("TT_SKIPBLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remove gentle noise when a pale image on the back side of the page is strongly reflected or the ground color is inconspicuous when dark because it is dark
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_SMOOTHING {
            get {
                return ResourceManager.GetString("TT_SMOOTHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Start a scanning operation 
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_START {
            get {
                return ResourceManager.GetString("TT_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoom in preview image
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_ZOOMIN {
            get {
                return ResourceManager.GetString("TT_ZOOMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoom out preview image
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TT_ZOOMOUT {
            get {
                return ResourceManager.GetString("TT_ZOOMOUT", resourceCulture);
            }
        }
        
        public static string TX_PAGE {
            get {
                return ResourceManager.GetString("TX_PAGE", resourceCulture);
            }
        }
    }
}
