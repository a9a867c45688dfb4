namespace TwDsUi.Properties {
    
    
    /// <summary>
    ///   Силно типизиран клас за ресурси, за търсене на локализирани низове и т.н.
    /// </summary>
    // Този клас беше автоматично генериран от класа
    // StronglyTypedResourceBuilder чрез инструмент като ResGen или Visual Studio.
    // За да добавите или премахнете член, редактирайте файла .ResX, след това стартирайте отново ResGen
    // с опцията /str, или пресъздайте проекта си от VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources_Bulgarian {
        
        /// <summary>
        /// Created on first access to ResourceManager and then reused, so every property of this
        /// class shares one manager and its cache of loaded resource sets.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture used for every lookup in this class. While it stays null,
        /// ResourceManager.GetString falls back to the calling thread's CurrentUICulture, so the
        /// texts follow each thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources_Bulgarian() {
        }
        
        /// <summary>
        ///   Връща кеширания екземпляр ResourceManager, използван от този клас.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            // The first caller builds the manager and later callers get the stored instance. There
            // is no lock, so two threads racing here may each build one. Both load the same base
            // name, and the last assignment wins.
            get {
                // ReferenceEquals tests the reference directly, so a user-defined equality on the
                // type cannot affect the null check.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the manifest name of the embedded .resources file
                    // exactly. If it does not, the constructor still succeeds, but the first
                    // GetString throws MissingManifestResourceException. Satellite assemblies for
                    // other cultures are looked up beside the assembly of this type.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TwDsUi.Properties.Resources.Bulgarian", typeof(Resources_Bulgarian).Assembly);
                    // The manager is built in a local and stored afterwards, so the field never
                    // holds a partly set-up instance.
                    resourceMan = temp;
                }
                // Every property below goes through this getter, so the first text read from this
                // class also triggers loading of the resources.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Презаписва свойството CurrentUICulture на текущата нишка за всички
        ///   извиквания за търсене на ресурси, които използват този силно типизиран клас.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // Returns null until something assigns a culture; null means "use the thread's
            // CurrentUICulture".
            get {
                return resourceCulture;
            }
            // The field is static, so setting it changes the culture for every thread and every
            // property of this class at once, not only for the caller.
            set {
                // Assigning null restores the per-thread CurrentUICulture behaviour. A culture
                // that has no satellite resources falls back through its parents to the neutral
                // resources.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BASIC_2SIDED.
        /// </summary>
        public static string BASIC_2SIDED {
            get {
                // The key string must match the resource name in the .ResX exactly, including
                // case. A missing key makes GetString return null rather than throw, so callers
                // can get a null label. The same rule applies to every property that follows.
                return ResourceManager.GetString("BASIC_2SIDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BASIC_BRIGHTNESS.
        /// </summary>
        public static string BASIC_BRIGHTNESS {
            get {
                return ResourceManager.GetString("BASIC_BRIGHTNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BASIC_CONTRAST.
        /// </summary>
        public static string BASIC_CONTRAST {
            get {
                return ResourceManager.GetString("BASIC_CONTRAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BASIC_DOCUMENTSIZE.
        /// </summary>
        public static string BASIC_DOCUMENTSIZE {
            get {
                return ResourceManager.GetString("BASIC_DOCUMENTSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BASIC_INCH.
        /// </summary>
        public static string BASIC_INCH {
            get {
                return ResourceManager.GetString("BASIC_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BASIC_INCHES.
        /// </summary>
        public static string BASIC_INCHES {
            get {
                return ResourceManager.GetString("BASIC_INCHES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BASIC_MM.
        /// </summary>
        public static string BASIC_MM {
            get {
                return ResourceManager.GetString("BASIC_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BASIC_PIXELS.
        /// </summary>
        public static string BASIC_PIXELS {
            get {
                return ResourceManager.GetString("BASIC_PIXELS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BASIC_RESOLUTION.
        /// </summary>
        public static string BASIC_RESOLUTION {
            get {
                return ResourceManager.GetString("BASIC_RESOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BASIC_SCANTYPE.
        /// </summary>
        public static string BASIC_SCANTYPE {
            get {
                return ResourceManager.GetString("BASIC_SCANTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_ADVSETTING.
        /// </summary>
        public static string BTN_ADVSETTING {
            get {
                return ResourceManager.GetString("BTN_ADVSETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_CANCEL.
        /// </summary>
        public static string BTN_CANCEL {
            get {
                return ResourceManager.GetString("BTN_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_CONTINUE.
        /// </summary>
        public static string BTN_CONTINUE {
            get {
                return ResourceManager.GetString("BTN_CONTINUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_DEFAULT.
        /// </summary>
        public static string BTN_DEFAULT {
            get {
                return ResourceManager.GetString("BTN_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_DELETE.
        /// </summary>
        public static string BTN_DELETE {
            get {
                return ResourceManager.GetString("BTN_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_FINISH.
        /// </summary>
        public static string BTN_FINISH {
            get {
                return ResourceManager.GetString("BTN_FINISH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_NO.
        /// </summary>
        public static string BTN_NO {
            get {
                return ResourceManager.GetString("BTN_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_OK.
        /// </summary>
        public static string BTN_OK {
            get {
                return ResourceManager.GetString("BTN_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_OK2.
        /// </summary>
        public static string BTN_OK2 {
            get {
                return ResourceManager.GetString("BTN_OK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_PRESCAN.
        /// </summary>
        public static string BTN_PRESCAN {
            get {
                return ResourceManager.GetString("BTN_PRESCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_SAVE.
        /// </summary>
        public static string BTN_SAVE {
            get {
                return ResourceManager.GetString("BTN_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_SAVENEWPROFILE.
        /// </summary>
        public static string BTN_SAVENEWPROFILE {
            get {
                return ResourceManager.GetString("BTN_SAVENEWPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_SAVEOVERWRITE.
        /// </summary>
        public static string BTN_SAVEOVERWRITE {
            get {
                return ResourceManager.GetString("BTN_SAVEOVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_START.
        /// </summary>
        public static string BTN_START {
            get {
                return ResourceManager.GetString("BTN_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за BTN_YES.
        /// </summary>
        public static string BTN_YES {
            get {
                return ResourceManager.GetString("BTN_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за CAPTION_CDDLG.
        /// </summary>
        public static string CAPTION_CDDLG {
            get {
                return ResourceManager.GetString("CAPTION_CDDLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за CAPTION_CUSTOMSIZE.
        /// </summary>
        public static string CAPTION_CUSTOMSIZE {
            get {
                return ResourceManager.GetString("CAPTION_CUSTOMSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за CAPTION_PROGDLG.
        /// </summary>
        public static string CAPTION_PROGDLG {
            get {
                return ResourceManager.GetString("CAPTION_PROGDLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_1SHEET_TITLE.
        /// </summary>
        public static string FUNC_1SHEET_TITLE {
            get {
                return ResourceManager.GetString("FUNC_1SHEET_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_1TO2.
        /// </summary>
        public static string FUNC_1TO2 {
            get {
                return ResourceManager.GetString("FUNC_1TO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_2IN1.
        /// </summary>
        public static string FUNC_2IN1 {
            get {
                return ResourceManager.GetString("FUNC_2IN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_2IN1_DIRECTION.
        /// </summary>
        public static string FUNC_2IN1_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_2IN1_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_2IN1_LONG.
        /// </summary>
        public static string FUNC_2IN1_LONG {
            get {
                return ResourceManager.GetString("FUNC_2IN1_LONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_2IN1_SHORT.
        /// </summary>
        public static string FUNC_2IN1_SHORT {
            get {
                return ResourceManager.GetString("FUNC_2IN1_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AREA_ALL.
        /// </summary>
        public static string FUNC_AREA_ALL {
            get {
                return ResourceManager.GetString("FUNC_AREA_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AREA_CUSTOM.
        /// </summary>
        public static string FUNC_AREA_CUSTOM {
            get {
                return ResourceManager.GetString("FUNC_AREA_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AREA_HIGHT.
        /// </summary>
        public static string FUNC_AREA_HIGHT {
            get {
                return ResourceManager.GetString("FUNC_AREA_HIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AREA_SELECT_ALL.
        /// </summary>
        public static string FUNC_AREA_SELECT_ALL {
            get {
                return ResourceManager.GetString("FUNC_AREA_SELECT_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AREA_UNIT.
        /// </summary>
        public static string FUNC_AREA_UNIT {
            get {
                return ResourceManager.GetString("FUNC_AREA_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AREA_WIDTH.
        /// </summary>
        public static string FUNC_AREA_WIDTH {
            get {
                return ResourceManager.GetString("FUNC_AREA_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AUTOCOLORDETECT_MONOCOLOR.
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_MONOCOLOR {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_MONOCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AUTOCOLORDETECT_MONOGRAY.
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_MONOGRAY {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_MONOGRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AUTOCOLORDETECT_TITLE.
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_TITLE {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AUTOCROP.
        /// </summary>
        public static string FUNC_AUTOCROP {
            get {
                return ResourceManager.GetString("FUNC_AUTOCROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AUTODESKEW.
        /// </summary>
        public static string FUNC_AUTODESKEW {
            get {
                return ResourceManager.GetString("FUNC_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_AUTOROTATE.
        /// </summary>
        public static string FUNC_AUTOROTATE {
            get {
                return ResourceManager.GetString("FUNC_AUTOROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_BARCODE.
        /// </summary>
        public static string FUNC_BARCODE {
            get {
                return ResourceManager.GetString("FUNC_BARCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_BARCODE_AREA.
        /// </summary>
        public static string FUNC_BARCODE_AREA {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_BARCODE_NOTES.
        /// </summary>
        public static string FUNC_BARCODE_NOTES {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_NOTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_BARCODE_TYPE.
        /// </summary>
        public static string FUNC_BARCODE_TYPE {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_BLURREDCHARACTER.
        /// </summary>
        public static string FUNC_BLURREDCHARACTER {
            get {
                return ResourceManager.GetString("FUNC_BLURREDCHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_BOLD.
        /// </summary>
        public static string FUNC_BOLD {
            get {
                return ResourceManager.GetString("FUNC_BOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_BW_INVERSION.
        /// </summary>
        public static string FUNC_BW_INVERSION {
            get {
                return ResourceManager.GetString("FUNC_BW_INVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_BW_LEVEL_TITLE.
        /// </summary>
        public static string FUNC_BW_LEVEL_TITLE {
            get {
                return ResourceManager.GetString("FUNC_BW_LEVEL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CARRIERSHEET.
        /// </summary>
        public static string FUNC_CARRIERSHEET {
            get {
                return ResourceManager.GetString("FUNC_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CD_BLUE.
        /// </summary>
        public static string FUNC_CD_BLUE {
            get {
                return ResourceManager.GetString("FUNC_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CD_GREEN.
        /// </summary>
        public static string FUNC_CD_GREEN {
            get {
                return ResourceManager.GetString("FUNC_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CD_LEVEL.
        /// </summary>
        public static string FUNC_CD_LEVEL {
            get {
                return ResourceManager.GetString("FUNC_CD_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CD_RED.
        /// </summary>
        public static string FUNC_CD_RED {
            get {
                return ResourceManager.GetString("FUNC_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CHARACTERCORRECTION.
        /// </summary>
        public static string FUNC_CHARACTERCORRECTION {
            get {
                return ResourceManager.GetString("FUNC_CHARACTERCORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_COLOR_BLACK.
        /// </summary>
        public static string FUNC_COLOR_BLACK {
            get {
                return ResourceManager.GetString("FUNC_COLOR_BLACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_COLOR_SURROUNDING.
        /// </summary>
        public static string FUNC_COLOR_SURROUNDING {
            get {
                return ResourceManager.GetString("FUNC_COLOR_SURROUNDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_COLOR_WHITE.
        /// </summary>
        public static string FUNC_COLOR_WHITE {
            get {
                return ResourceManager.GetString("FUNC_COLOR_WHITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_COLORDROP.
        /// </summary>
        public static string FUNC_COLORDROP {
            get {
                return ResourceManager.GetString("FUNC_COLORDROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_COLORTONE_GAMMA.
        /// </summary>
        public static string FUNC_COLORTONE_GAMMA {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_GAMMA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_COLORTONE_HIGHLIGHT.
        /// </summary>
        public static string FUNC_COLORTONE_HIGHLIGHT {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_HIGHLIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_COLORTONE_SHADOW.
        /// </summary>
        public static string FUNC_COLORTONE_SHADOW {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_SHADOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_COLORTONE_TITLE.
        /// </summary>
        public static string FUNC_COLORTONE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CONTINUOUS_AUTO.
        /// </summary>
        public static string FUNC_CONTINUOUS_AUTO {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CONTINUOUS_DELAY.
        /// </summary>
        public static string FUNC_CONTINUOUS_DELAY {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_DELAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CONTINUOUS_MANUAL.
        /// </summary>
        public static string FUNC_CONTINUOUS_MANUAL {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CONTINUOUS_RESTART.
        /// </summary>
        public static string FUNC_CONTINUOUS_RESTART {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_RESTART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CONTINUOUS_TIMEOUT.
        /// </summary>
        public static string FUNC_CONTINUOUS_TIMEOUT {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CONTINUOUS_TITLE.
        /// </summary>
        public static string FUNC_CONTINUOUS_TITLE {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_CROPPING.
        /// </summary>
        public static string FUNC_CROPPING {
            get {
                return ResourceManager.GetString("FUNC_CROPPING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_DISCARDBLANKPAGE.
        /// </summary>
        public static string FUNC_DISCARDBLANKPAGE {
            get {
                return ResourceManager.GetString("FUNC_DISCARDBLANKPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_EDGEEMPHASIS.
        /// </summary>
        public static string FUNC_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("FUNC_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_EDGEFILL_FILLAREA.
        /// </summary>
        public static string FUNC_EDGEFILL_FILLAREA {
            get {
                return ResourceManager.GetString("FUNC_EDGEFILL_FILLAREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_EDGEFILL_TITLE.
        /// </summary>
        public static string FUNC_EDGEFILL_TITLE {
            get {
                return ResourceManager.GetString("FUNC_EDGEFILL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_ERRDIFADJUST_TITLE.
        /// </summary>
        public static string FUNC_ERRDIFADJUST_TITLE {
            get {
                return ResourceManager.GetString("FUNC_ERRDIFADJUST_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_HEIGHT.
        /// </summary>
        public static string FUNC_HEIGHT {
            get {
                return ResourceManager.GetString("FUNC_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_JPEGCOMPRESSION.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_JPEGCOMPRESSION_DATASIZE.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_DATASIZE {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_DATASIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_JPEGCOMPRESSION_NOTES.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_NOTES {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_NOTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_JPEGCOMPRESSION_SMALL.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_SMALL {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_JPEGCOMRRESSION_LARGE.
        /// </summary>
        public static string FUNC_JPEGCOMRRESSION_LARGE {
            get {
                // The key is looked up exactly as spelled here, "COMRRESSION", and the entry in
                // the .ResX must carry the same spelling, or the lookup returns null.
                return ResourceManager.GetString("FUNC_JPEGCOMRRESSION_LARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LAYOUT.
        /// </summary>
        public static string FUNC_LAYOUT {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LAYOUT_DIRECTION.
        /// </summary>
        public static string FUNC_LAYOUT_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LAYOUT_LONG.
        /// </summary>
        public static string FUNC_LAYOUT_LONG {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_LONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LAYOUT_SHORT.
        /// </summary>
        public static string FUNC_LAYOUT_SHORT {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LEAVEDARKCOLOR.
        /// </summary>
        public static string FUNC_LEAVEDARKCOLOR {
            get {
                return ResourceManager.GetString("FUNC_LEAVEDARKCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LENGTHDETECT.
        /// </summary>
        public static string FUNC_LENGTHDETECT {
            get {
                return ResourceManager.GetString("FUNC_LENGTHDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LEVEL.
        /// </summary>
        public static string FUNC_LEVEL {
            get {
                return ResourceManager.GetString("FUNC_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LEVEL_AUTO.
        /// </summary>
        public static string FUNC_LEVEL_AUTO {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LEVEL_CUSTOM.
        /// </summary>
        public static string FUNC_LEVEL_CUSTOM {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LEVEL_HIGH.
        /// </summary>
        public static string FUNC_LEVEL_HIGH {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_HIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_LEVEL_LOW.
        /// </summary>
        public static string FUNC_LEVEL_LOW {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_LOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_MARGIN_TITLE.
        /// </summary>
        public static string FUNC_MARGIN_TITLE {
            get {
                return ResourceManager.GetString("FUNC_MARGIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_MINUTES.
        /// </summary>
        public static string FUNC_MINUTES {
            get {
                return ResourceManager.GetString("FUNC_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_MOIREREDUCTION.
        /// </summary>
        public static string FUNC_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("FUNC_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_MULTIFEED.
        /// </summary>
        public static string FUNC_MULTIFEED {
            get {
                return ResourceManager.GetString("FUNC_MULTIFEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_NOISEREDUCE_TITLE.
        /// </summary>
        public static string FUNC_NOISEREDUCE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_NOISEREDUCE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_NONE.
        /// </summary>
        public static string FUNC_NONE {
            get {
                return ResourceManager.GetString("FUNC_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_PLASTICCARD.
        /// </summary>
        public static string FUNC_PLASTICCARD {
            get {
                return ResourceManager.GetString("FUNC_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_PUNCHHOLE_FILLCOLOR.
        /// </summary>
        public static string FUNC_PUNCHHOLE_FILLCOLOR {
            get {
                return ResourceManager.GetString("FUNC_PUNCHHOLE_FILLCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_PUNCHHOLE_TITLE.
        /// </summary>
        public static string FUNC_PUNCHHOLE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_PUNCHHOLE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_RECT_BOTTOM.
        /// </summary>
        public static string FUNC_RECT_BOTTOM {
            get {
                return ResourceManager.GetString("FUNC_RECT_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_RECT_LEFT.
        /// </summary>
        public static string FUNC_RECT_LEFT {
            get {
                return ResourceManager.GetString("FUNC_RECT_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_RECT_RIGHT.
        /// </summary>
        public static string FUNC_RECT_RIGHT {
            get {
                return ResourceManager.GetString("FUNC_RECT_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_RECT_TOP.
        /// </summary>
        public static string FUNC_RECT_TOP {
            get {
                return ResourceManager.GetString("FUNC_RECT_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_REDUCENOISE.
        /// </summary>
        public static string FUNC_REDUCENOISE {
            get {
                return ResourceManager.GetString("FUNC_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_REMOVELINE_DIRECTION.
        /// </summary>
        public static string FUNC_REMOVELINE_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_REMOVELINE_HORIZONAL.
        /// </summary>
        public static string FUNC_REMOVELINE_HORIZONAL {
            get {
                // The key is used as spelled, "HORIZONAL"; renaming it on one side only breaks the
                // lookup.
                return ResourceManager.GetString("FUNC_REMOVELINE_HORIZONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_REMOVELINE_LINEJUDGE.
        /// </summary>
        public static string FUNC_REMOVELINE_LINEJUDGE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_LINEJUDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_REMOVELINE_MAXCREARANCE.
        /// </summary>
        public static string FUNC_REMOVELINE_MAXCREARANCE {
            get {
                // The key is used as spelled, "CREARANCE"; the .ResX name has to match it
                // character for character.
                return ResourceManager.GetString("FUNC_REMOVELINE_MAXCREARANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_REMOVELINE_MINLENGTH.
        /// </summary>
        public static string FUNC_REMOVELINE_MINLENGTH {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_MINLENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_REMOVELINE_TITLE.
        /// </summary>
        public static string FUNC_REMOVELINE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_REMOVELINE_VERTICAL.
        /// </summary>
        public static string FUNC_REMOVELINE_VERTICAL {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_VERTICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_REMOVELINE_VH.
        /// </summary>
        public static string FUNC_REMOVELINE_VH {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_VH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_REMVBACGROUND.
        /// </summary>
        public static string FUNC_REMVBACGROUND {
            get {
                // The key is used as spelled, "REMVBACGROUND"; changing the spelling here without
                // the .ResX makes the text null.
                return ResourceManager.GetString("FUNC_REMVBACGROUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_ROTATE_IMAGE.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_ROTATE_IMAGE_0.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_0 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_ROTATE_IMAGE_180.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_180 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_ROTATE_IMAGE_270.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_270 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_270", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_ROTATE_IMAGE_90.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_90 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_90", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_ROTATELANG.
        /// </summary>
        public static string FUNC_ROTATELANG {
            get {
                return ResourceManager.GetString("FUNC_ROTATELANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_SECONDS.
        /// </summary>
        public static string FUNC_SECONDS {
            get {
                return ResourceManager.GetString("FUNC_SECONDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_SIZENAME.
        /// </summary>
        public static string FUNC_SIZENAME {
            get {
                return ResourceManager.GetString("FUNC_SIZENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_SKIPBLANK_RESULT.
        /// </summary>
        public static string FUNC_SKIPBLANK_RESULT {
            get {
                return ResourceManager.GetString("FUNC_SKIPBLANK_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_SKIPBLANK_TITLE.
        /// </summary>
        public static string FUNC_SKIPBLANK_TITLE {
            get {
                return ResourceManager.GetString("FUNC_SKIPBLANK_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_SMOOTHING_BGCOLOR.
        /// </summary>
        public static string FUNC_SMOOTHING_BGCOLOR {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_BGCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_SMOOTHING_BLEEDTHRU.
        /// </summary>
        public static string FUNC_SMOOTHING_BLEEDTHRU {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_BLEEDTHRU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_SMOOTHING_TITLE.
        /// </summary>
        public static string FUNC_SMOOTHING_TITLE {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_UNIT.
        /// </summary>
        public static string FUNC_UNIT {
            get {
                return ResourceManager.GetString("FUNC_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за FUNC_WIDTH.
        /// </summary>
        public static string FUNC_WIDTH {
            get {
                return ResourceManager.GetString("FUNC_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDC_CHK_CONTINUE.
        /// </summary>
        public static string IDC_CHK_CONTINUE {
            get {
                return ResourceManager.GetString("IDC_CHK_CONTINUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_ADFCOVER.
        /// </summary>
        public static string IDP_MB_ADFCOVER {
            get {
                return ResourceManager.GetString("IDP_MB_ADFCOVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_ALLBLANK.
        /// </summary>
        public static string IDP_MB_ALLBLANK {
            get {
                return ResourceManager.GetString("IDP_MB_ALLBLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_AUTOSTARTSCANMODE.
        /// </summary>
        public static string IDP_MB_AUTOSTARTSCANMODE {
            get {
                return ResourceManager.GetString("IDP_MB_AUTOSTARTSCANMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_BOTHDOC.
        /// </summary>
        public static string IDP_MB_BOTHDOC {
            get {
                return ResourceManager.GetString("IDP_MB_BOTHDOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_CONTINUOUSSCAN.
        /// </summary>
        public static string IDP_MB_CONTINUOUSSCAN {
            get {
                return ResourceManager.GetString("IDP_MB_CONTINUOUSSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_CONTINUOUSSCAN2.
        /// </summary>
        public static string IDP_MB_CONTINUOUSSCAN2 {
            get {
                return ResourceManager.GetString("IDP_MB_CONTINUOUSSCAN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_CVROPEN.
        /// </summary>
        public static string IDP_MB_CVROPEN {
            get {
                return ResourceManager.GetString("IDP_MB_CVROPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DEVBUSY.
        /// </summary>
        public static string IDP_MB_DEVBUSY {
            get {
                return ResourceManager.GetString("IDP_MB_DEVBUSY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DEVMEM.
        /// </summary>
        public static string IDP_MB_DEVMEM {
            get {
                return ResourceManager.GetString("IDP_MB_DEVMEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DISKACCESS.
        /// </summary>
        public static string IDP_MB_DISKACCESS {
            get {
                return ResourceManager.GetString("IDP_MB_DISKACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DOCJAM.
        /// </summary>
        public static string IDP_MB_DOCJAM {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DOCJAM_CARD.
        /// </summary>
        public static string IDP_MB_DOCJAM_CARD {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DOCJAM_CDS2.
        /// </summary>
        public static string IDP_MB_DOCJAM_CDS2 {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_CDS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DOCJAM_EMBOSS.
        /// </summary>
        public static string IDP_MB_DOCJAM_EMBOSS {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_EMBOSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DOCJAM_WITHFEEDER.
        /// </summary>
        public static string IDP_MB_DOCJAM_WITHFEEDER {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DOCJAM2.
        /// </summary>
        public static string IDP_MB_DOCJAM2 {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DOTNET.
        /// </summary>
        public static string IDP_MB_DOTNET {
            get {
                return ResourceManager.GetString("IDP_MB_DOTNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DUPLEXTOOLONG.
        /// </summary>
        public static string IDP_MB_DUPLEXTOOLONG {
            get {
                return ResourceManager.GetString("IDP_MB_DUPLEXTOOLONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_DUPSCN_CROP.
        /// </summary>
        public static string IDP_MB_DUPSCN_CROP {
            get {
                return ResourceManager.GetString("IDP_MB_DUPSCN_CROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_ERR_DOCTOOLONG.
        /// </summary>
        public static string IDP_MB_ERR_DOCTOOLONG {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_DOCTOOLONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_ERR_MAXCUSTOMSIZE.
        /// </summary>
        public static string IDP_MB_ERR_MAXCUSTOMSIZE {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_MAXCUSTOMSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_ERR_MAXPROFILES.
        /// </summary>
        public static string IDP_MB_ERR_MAXPROFILES {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_MAXPROFILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_IMGPROC.
        /// </summary>
        public static string IDP_MB_IMGPROC {
            get {
                return ResourceManager.GetString("IDP_MB_IMGPROC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_LOWBATTERY.
        /// </summary>
        public static string IDP_MB_LOWBATTERY {
            get {
                return ResourceManager.GetString("IDP_MB_LOWBATTERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_MEMLOW.
        /// </summary>
        public static string IDP_MB_MEMLOW {
            get {
                return ResourceManager.GetString("IDP_MB_MEMLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_MULTIFEED.
        /// </summary>
        public static string IDP_MB_MULTIFEED {
            get {
                return ResourceManager.GetString("IDP_MB_MULTIFEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_NODOC.
        /// </summary>
        public static string IDP_MB_NODOC {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_NODOC_CARD.
        /// </summary>
        public static string IDP_MB_NODOC_CARD {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_NODOC_CDS2.
        /// </summary>
        public static string IDP_MB_NODOC_CDS2 {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_CDS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_NODOC_WITHFEEDER.
        /// </summary>
        public static string IDP_MB_NODOC_WITHFEEDER {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_NOLIBRARY.
        /// </summary>
        public static string IDP_MB_NOLIBRARY {
            get {
                return ResourceManager.GetString("IDP_MB_NOLIBRARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_NOMFC.
        /// </summary>
        public static string IDP_MB_NOMFC {
            get {
                return ResourceManager.GetString("IDP_MB_NOMFC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_PLASTICCARD.
        /// </summary>
        public static string IDP_MB_PLASTICCARD {
            get {
                return ResourceManager.GetString("IDP_MB_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_SECURELOCK.
        /// </summary>
        public static string IDP_MB_SECURELOCK {
            get {
                return ResourceManager.GetString("IDP_MB_SECURELOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_SECURELOCK2.
        /// </summary>
        public static string IDP_MB_SECURELOCK2 {
            get {
                return ResourceManager.GetString("IDP_MB_SECURELOCK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_SIZETOOLARGE.
        /// </summary>
        public static string IDP_MB_SIZETOOLARGE {
            get {
                return ResourceManager.GetString("IDP_MB_SIZETOOLARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_TIMEREMAINING.
        /// </summary>
        public static string IDP_MB_TIMEREMAINING {
            get {
                return ResourceManager.GetString("IDP_MB_TIMEREMAINING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_TOOLONG_FOR_BUSPOWER.
        /// </summary>
        public static string IDP_MB_TOOLONG_FOR_BUSPOWER {
            get {
                return ResourceManager.GetString("IDP_MB_TOOLONG_FOR_BUSPOWER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_TOOMUCHDOC_IN_ADF.
        /// </summary>
        public static string IDP_MB_TOOMUCHDOC_IN_ADF {
            get {
                return ResourceManager.GetString("IDP_MB_TOOMUCHDOC_IN_ADF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_UNKNOWNDATA.
        /// </summary>
        public static string IDP_MB_UNKNOWNDATA {
            get {
                return ResourceManager.GetString("IDP_MB_UNKNOWNDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDP_MB_WRONGSWITCH.
        /// </summary>
        public static string IDP_MB_WRONGSWITCH {
            get {
                return ResourceManager.GetString("IDP_MB_WRONGSWITCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за IDS_TXT_BLANKPAGES.
        /// </summary>
        public static string IDS_TXT_BLANKPAGES {
            get {
                return ResourceManager.GetString("IDS_TXT_BLANKPAGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_AUTODESKEW.
        /// </summary>
        public static string INFO_EXCLUSIVE_AUTODESKEW {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_BY_CHARRIERSHEET.
        /// </summary>
        public static string INFO_EXCLUSIVE_BY_CHARRIERSHEET {
            get {
                // The key is used as spelled, "CHARRIERSHEET", which differs from the
                // "CARRIERSHEET" keys around it; each must match its own .ResX entry.
                return ResourceManager.GetString("INFO_EXCLUSIVE_BY_CHARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_BY_LONGPAPER.
        /// </summary>
        public static string INFO_EXCLUSIVE_BY_LONGPAPER {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_BY_LONGPAPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_CARRIERSHEET.
        /// </summary>
        public static string INFO_EXCLUSIVE_CARRIERSHEET {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_CARRIERSHEET2.
        /// </summary>
        public static string INFO_EXCLUSIVE_CARRIERSHEET2 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_CARRIERSHEET2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_EDGEEMPHASIS.
        /// </summary>
        public static string INFO_EXCLUSIVE_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_EDGEFILLAUTO.
        /// </summary>
        public static string INFO_EXCLUSIVE_EDGEFILLAUTO {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_EDGEFILLAUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_MOIREREDUCTION.
        /// </summary>
        public static string INFO_EXCLUSIVE_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_NOISEREMOVAL.
        /// </summary>
        public static string INFO_EXCLUSIVE_NOISEREMOVAL {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_NOISEREMOVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_ONLY_COLOR.
        /// </summary>
        public static string INFO_EXCLUSIVE_ONLY_COLOR {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_ONLY_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_PARTS_LONGPAPER.
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_LONGPAPER {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_LONGPAPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_PARTS_OFF.
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_OFF {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_PARTS_ON.
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_ON {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_PLASTICCARD.
        /// </summary>
        public static string INFO_EXCLUSIVE_PLASTICCARD {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE_REDUCENOISE.
        /// </summary>
        public static string INFO_EXCLUSIVE_REDUCENOISE {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE1.
        /// </summary>
        public static string INFO_EXCLUSIVE1 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE2.
        /// </summary>
        public static string INFO_EXCLUSIVE2 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE3.
        /// </summary>
        public static string INFO_EXCLUSIVE3 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE4.
        /// </summary>
        public static string INFO_EXCLUSIVE4 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за INFO_EXCLUSIVE5.
        /// </summary>
        public static string INFO_EXCLUSIVE5 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MAC_ERR_OTHER.
        /// </summary>
        public static string MAC_ERR_OTHER {
            get {
                return ResourceManager.GetString("MAC_ERR_OTHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MB_CONFIRM_DELETE.
        /// </summary>
        public static string MB_CONFIRM_DELETE {
            get {
                return ResourceManager.GetString("MB_CONFIRM_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MB_CONFIRM_SAVE1.
        /// </summary>
        public static string MB_CONFIRM_SAVE1 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MB_CONFIRM_SAVE2.
        /// </summary>
        public static string MB_CONFIRM_SAVE2 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MB_CONFIRM_SAVE3.
        /// </summary>
        public static string MB_CONFIRM_SAVE3 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_2SIDED_LONGEDGE.
        /// </summary>
        public static string MENU_2SIDED_LONGEDGE {
            get {
                return ResourceManager.GetString("MENU_2SIDED_LONGEDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_2SIDED_OFF.
        /// </summary>
        public static string MENU_2SIDED_OFF {
            get {
                return ResourceManager.GetString("MENU_2SIDED_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_2SIDED_SHORTEDGE.
        /// </summary>
        public static string MENU_2SIDED_SHORTEDGE {
            get {
                return ResourceManager.GetString("MENU_2SIDED_SHORTEDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_CODABAR.
        /// </summary>
        public static string MENU_BRCODE_CODABAR {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODABAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_CODE128.
        /// </summary>
        public static string MENU_BRCODE_CODE128 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_CODE39.
        /// </summary>
        public static string MENU_BRCODE_CODE39 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_CODE93.
        /// </summary>
        public static string MENU_BRCODE_CODE93 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE93", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_DATAMATRIX.
        /// </summary>
        public static string MENU_BRCODE_DATAMATRIX {
            get {
                return ResourceManager.GetString("MENU_BRCODE_DATAMATRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_GS1128.
        /// </summary>
        public static string MENU_BRCODE_GS1128 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_GS1128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_ITF.
        /// </summary>
        public static string MENU_BRCODE_ITF {
            get {
                return ResourceManager.GetString("MENU_BRCODE_ITF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_JAN13.
        /// </summary>
        public static string MENU_BRCODE_JAN13 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_JAN13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_JAN8.
        /// </summary>
        public static string MENU_BRCODE_JAN8 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_JAN8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_PDF417.
        /// </summary>
        public static string MENU_BRCODE_PDF417 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_PDF417", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_QR.
        /// </summary>
        public static string MENU_BRCODE_QR {
            get {
                return ResourceManager.GetString("MENU_BRCODE_QR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_UPCA.
        /// </summary>
        public static string MENU_BRCODE_UPCA {
            get {
                return ResourceManager.GetString("MENU_BRCODE_UPCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_BRCODE_UPCE.
        /// </summary>
        public static string MENU_BRCODE_UPCE {
            get {
                return ResourceManager.GetString("MENU_BRCODE_UPCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_CD_BLUE.
        /// </summary>
        public static string MENU_CD_BLUE {
            get {
                return ResourceManager.GetString("MENU_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_CD_CHROMATIC.
        /// </summary>
        public static string MENU_CD_CHROMATIC {
            get {
                return ResourceManager.GetString("MENU_CD_CHROMATIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_CD_CUSTOM.
        /// </summary>
        public static string MENU_CD_CUSTOM {
            get {
                return ResourceManager.GetString("MENU_CD_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_CD_GREEN.
        /// </summary>
        public static string MENU_CD_GREEN {
            get {
                return ResourceManager.GetString("MENU_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_CD_RED.
        /// </summary>
        public static string MENU_CD_RED {
            get {
                return ResourceManager.GetString("MENU_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_A3_INCH.
        /// </summary>
        public static string MENU_DOC_A3_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A3_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_A3_MM.
        /// </summary>
        public static string MENU_DOC_A3_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A3_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_A4_INCH.
        /// </summary>
        public static string MENU_DOC_A4_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_A4_MM.
        /// </summary>
        public static string MENU_DOC_A4_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_A4_ROTATE_INCH.
        /// </summary>
        public static string MENU_DOC_A4_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_A4_ROTATE_MM.
        /// </summary>
        public static string MENU_DOC_A4_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_A5_INCH.
        /// </summary>
        public static string MENU_DOC_A5_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A5_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_A5_MM.
        /// </summary>
        public static string MENU_DOC_A5_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A5_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_A6_INCH.
        /// </summary>
        public static string MENU_DOC_A6_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A6_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_A6_MM.
        /// </summary>
        public static string MENU_DOC_A6_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A6_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_AUTO.
        /// </summary>
        public static string MENU_DOC_AUTO {
            get {
                return ResourceManager.GetString("MENU_DOC_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_B4_INCH.
        /// </summary>
        public static string MENU_DOC_B4_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B4_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_B4_MM.
        /// </summary>
        public static string MENU_DOC_B4_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B4_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_B5_INCH.
        /// </summary>
        public static string MENU_DOC_B5_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_B5_MM.
        /// </summary>
        public static string MENU_DOC_B5_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_B5_ROTATE_INCH.
        /// </summary>
        public static string MENU_DOC_B5_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_B5_ROTATE_MM.
        /// </summary>
        public static string MENU_DOC_B5_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_B6_INCH.
        /// </summary>
        public static string MENU_DOC_B6_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B6_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_B6_MM.
        /// </summary>
        public static string MENU_DOC_B6_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B6_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_BCARD_ADF_INCH.
        /// </summary>
        public static string MENU_DOC_BCARD_ADF_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_ADF_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_BCARD_ADF_MM.
        /// </summary>
        public static string MENU_DOC_BCARD_ADF_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_ADF_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_BCARD_FB_INCH.
        /// </summary>
        public static string MENU_DOC_BCARD_FB_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_FB_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_BCARD_FB_MM.
        /// </summary>
        public static string MENU_DOC_BCARD_FB_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_FB_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_BCARD_INCH.
        /// </summary>
        public static string MENU_DOC_BCARD_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_BCARD_MM.
        /// </summary>
        public static string MENU_DOC_BCARD_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_BCARD_VERTICAL_INCH.
        /// </summary>
        public static string MENU_DOC_BCARD_VERTICAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_VERTICAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_BCARD_VERTICAL_MM.
        /// </summary>
        public static string MENU_DOC_BCARD_VERTICAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_VERTICAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_CUSTOM.
        /// </summary>
        public static string MENU_DOC_CUSTOM {
            get {
                return ResourceManager.GetString("MENU_DOC_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_EXECUT_INCH.
        /// </summary>
        public static string MENU_DOC_EXECUT_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_EXECUT_MM.
        /// </summary>
        public static string MENU_DOC_EXECUT_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_EXECUT_ROTATE_INCH.
        /// </summary>
        public static string MENU_DOC_EXECUT_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_EXECUT_ROTATE_MM.
        /// </summary>
        public static string MENU_DOC_EXECUT_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_FOLIO_INCH.
        /// </summary>
        public static string MENU_DOC_FOLIO_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_FOLIO_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_FOLIO_MM.
        /// </summary>
        public static string MENU_DOC_FOLIO_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_FOLIO_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_ICARD_INCH.
        /// </summary>
        public static string MENU_DOC_ICARD_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_ICARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_ICARD_MM.
        /// </summary>
        public static string MENU_DOC_ICARD_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_ICARD_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_INDIALEGAL_INCH.
        /// </summary>
        public static string MENU_DOC_INDIALEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_INDIALEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_INDIALEGAL_MM.
        /// </summary>
        public static string MENU_DOC_INDIALEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_INDIALEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LEDGER_INCH.
        /// </summary>
        public static string MENU_DOC_LEDGER_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LEDGER_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LEDGER_MM.
        /// </summary>
        public static string MENU_DOC_LEDGER_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LEDGER_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LEGAL_INCH.
        /// </summary>
        public static string MENU_DOC_LEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LEGAL_MM.
        /// </summary>
        public static string MENU_DOC_LEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LETTER_INCH.
        /// </summary>
        public static string MENU_DOC_LETTER_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LETTER_MM.
        /// </summary>
        public static string MENU_DOC_LETTER_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LETTER_ROTATE_INCH.
        /// </summary>
        public static string MENU_DOC_LETTER_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LETTER_ROTATE_MM.
        /// </summary>
        public static string MENU_DOC_LETTER_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LONG_NARROW_INCH.
        /// </summary>
        public static string MENU_DOC_LONG_NARROW_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NARROW_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LONG_NARROW_MM.
        /// </summary>
        public static string MENU_DOC_LONG_NARROW_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NARROW_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LONG_NORMAL_INCH.
        /// </summary>
        public static string MENU_DOC_LONG_NORMAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NORMAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_LONG_NORMAL_MM.
        /// </summary>
        public static string MENU_DOC_LONG_NORMAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NORMAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност za MENU_DOC_MEXICANLEGAL_INCH.
        /// </summary>
        public static string MENU_DOC_MEXICANLEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_MEXICANLEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_MEXICANLEGAL_MM.
        /// </summary>
        public static string MENU_DOC_MEXICANLEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_MEXICANLEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_PCARD100_INCH.
        /// </summary>
        public static string MENU_DOC_PCARD100_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD100_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_PCARD100_MM.
        /// </summary>
        public static string MENU_DOC_PCARD100_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD100_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_PCARD148_INCH.
        /// </summary>
        public static string MENU_DOC_PCARD148_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD148_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_PCARD148_MM.
        /// </summary>
        public static string MENU_DOC_PCARD148_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD148_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност za MENU_DOC_PHOTO2L127_INCH.
        /// </summary>
        public static string MENU_DOC_PHOTO2L127_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO2L127_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност za MENU_DOC_PHOTO2L127_MM.
        /// </summary>
        public static string MENU_DOC_PHOTO2L127_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO2L127_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност za MENU_DOC_PHOTO46_INCH.
        /// </summary>
        public static string MENU_DOC_PHOTO46_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO46_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_PHOTO46_MM.
        /// </summary>
        public static string MENU_DOC_PHOTO46_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO46_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност za MENU_DOC_PHOTOL89_INCH.
        /// </summary>
        public static string MENU_DOC_PHOTOL89_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTOL89_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_DOC_PHOTOL89_MM.
        /// </summary>
        public static string MENU_DOC_PHOTOL89_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTOL89_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_RESO_100.
        /// </summary>
        public static string MENU_RESO_100 {
            get {
                return ResourceManager.GetString("MENU_RESO_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_RESO_1200.
        /// </summary>
        public static string MENU_RESO_1200 {
            get {
                return ResourceManager.GetString("MENU_RESO_1200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_RESO_150.
        /// </summary>
        public static string MENU_RESO_150 {
            get {
                return ResourceManager.GetString("MENU_RESO_150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност for MENU_RESO_19200.
        /// </summary>
        public static string MENU_RESO_19200 {
            get {
                return ResourceManager.GetString("MENU_RESO_19200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_RESO_200.
        /// </summary>
        public static string MENU_RESO_200 {
            get {
                return ResourceManager.GetString("MENU_RESO_200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_RESO_2400.
        /// </summary>
        public static string MENU_RESO_2400 {
            get {
                return ResourceManager.GetString("MENU_RESO_2400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_RESO_300.
        /// </summary>
        public static string MENU_RESO_300 {
            get {
                return ResourceManager.GetString("MENU_RESO_300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_RESO_400.
        /// </summary>
        public static string MENU_RESO_400 {
            get {
                return ResourceManager.GetString("MENU_RESO_400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_RESO_4800.
        /// </summary>
        public static string MENU_RESO_4800 {
            get {
                return ResourceManager.GetString("MENU_RESO_4800", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_RESO_600.
        /// </summary>
        public static string MENU_RESO_600 {
            get {
                return ResourceManager.GetString("MENU_RESO_600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_RESO_9600.
        /// </summary>
        public static string MENU_RESO_9600 {
            get {
                return ResourceManager.GetString("MENU_RESO_9600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_BUL.
        /// </summary>
        public static string MENU_ROTATE_BUL {
            get {
                return ResourceManager.GetString("MENU_ROTATE_BUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_CHN.
        /// </summary>
        public static string MENU_ROTATE_CHN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CHN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_CHT.
        /// </summary>
        public static string MENU_ROTATE_CHT {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_CZE.
        /// </summary>
        public static string MENU_ROTATE_CZE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_DAN.
        /// </summary>
        public static string MENU_ROTATE_DAN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_DAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_DUT.
        /// </summary>
        public static string MENU_ROTATE_DUT {
            get {
                return ResourceManager.GetString("MENU_ROTATE_DUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_ENG.
        /// </summary>
        public static string MENU_ROTATE_ENG {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ENG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_FIN.
        /// </summary>
        public static string MENU_ROTATE_FIN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_FIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_FRE.
        /// </summary>
        public static string MENU_ROTATE_FRE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_FRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_GER.
        /// </summary>
        public static string MENU_ROTATE_GER {
            get {
                return ResourceManager.GetString("MENU_ROTATE_GER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_HUN.
        /// </summary>
        public static string MENU_ROTATE_HUN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_HUN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_ITA.
        /// </summary>
        public static string MENU_ROTATE_ITA {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ITA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_JPN.
        /// </summary>
        public static string MENU_ROTATE_JPN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_JPN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_KOR.
        /// </summary>
        public static string MENU_ROTATE_KOR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_KOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_NOR.
        /// </summary>
        public static string MENU_ROTATE_NOR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_NOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_POL.
        /// </summary>
        public static string MENU_ROTATE_POL {
            get {
                return ResourceManager.GetString("MENU_ROTATE_POL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_POR.
        /// </summary>
        public static string MENU_ROTATE_POR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_POR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_ROM.
        /// </summary>
        public static string MENU_ROTATE_ROM {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_RUS.
        /// </summary>
        public static string MENU_ROTATE_RUS {
            get {
                return ResourceManager.GetString("MENU_ROTATE_RUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_SPA.
        /// </summary>
        public static string MENU_ROTATE_SPA {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_SVK.
        /// </summary>
        public static string MENU_ROTATE_SVK {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SVK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_SWE.
        /// </summary>
        public static string MENU_ROTATE_SWE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SWE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_ROTATE_TRK.
        /// </summary>
        public static string MENU_ROTATE_TRK {
            get {
                return ResourceManager.GetString("MENU_ROTATE_TRK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_SCANTYPE_24BITS.
        /// </summary>
        public static string MENU_SCANTYPE_24BITS {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_24BITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_SCANTYPE_AUTO.
        /// </summary>
        public static string MENU_SCANTYPE_AUTO {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_SCANTYPE_BW.
        /// </summary>
        public static string MENU_SCANTYPE_BW {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_BW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_SCANTYPE_ERRDIFF.
        /// </summary>
        public static string MENU_SCANTYPE_ERRDIFF {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_ERRDIFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за MENU_SCANTYPE_TGRAY8.
        /// </summary>
        public static string MENU_SCANTYPE_TGRAY8 {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_TGRAY8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за PRESET_DOCUMENT.
        /// </summary>
        public static string PRESET_DOCUMENT {
            get {
                return ResourceManager.GetString("PRESET_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за PRESET_PHOTO.
        /// </summary>
        public static string PRESET_PHOTO {
            get {
                return ResourceManager.GetString("PRESET_PHOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за PRESET_TEXT.
        /// </summary>
        public static string PRESET_TEXT {
            get {
                return ResourceManager.GetString("PRESET_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за PRESET_WEB.
        /// </summary>
        public static string PRESET_WEB {
            get {
                return ResourceManager.GetString("PRESET_WEB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TAB_ADDTIONALFUNCTIONS.
        /// </summary>
        public static string TAB_ADDTIONALFUNCTIONS {
            get {
                // The key is used as spelled, "ADDTIONAL"; the .ResX entry must use the same name.
                return ResourceManager.GetString("TAB_ADDTIONALFUNCTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TAB_BWIMAGEQUALITY.
        /// </summary>
        public static string TAB_BWIMAGEQUALITY {
            get {
                return ResourceManager.GetString("TAB_BWIMAGEQUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TAB_DOCCORRECTION.
        /// </summary>
        public static string TAB_DOCCORRECTION {
            get {
                return ResourceManager.GetString("TAB_DOCCORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TAB_FEEDCONTROL.
        /// </summary>
        public static string TAB_FEEDCONTROL {
            get {
                return ResourceManager.GetString("TAB_FEEDCONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TAB_IMAGEENHANCE.
        /// </summary>
        public static string TAB_IMAGEENHANCE {
            get {
                return ResourceManager.GetString("TAB_IMAGEENHANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TAB_IMAGEQUALITY.
        /// </summary>
        public static string TAB_IMAGEQUALITY {
            get {
                return ResourceManager.GetString("TAB_IMAGEQUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TAB_PAPERDETECTION.
        /// </summary>
        public static string TAB_PAPERDETECTION {
            get {
                return ResourceManager.GetString("TAB_PAPERDETECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TAB_PAPERHANDLING.
        /// </summary>
        public static string TAB_PAPERHANDLING {
            get {
                return ResourceManager.GetString("TAB_PAPERHANDLING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TAB_RECOGNITION.
        /// </summary>
        public static string TAB_RECOGNITION {
            get {
                return ResourceManager.GetString("TAB_RECOGNITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_1SHEET.
        /// </summary>
        public static string TT_1SHEET {
            get {
                return ResourceManager.GetString("TT_1SHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_1TO2.
        /// </summary>
        public static string TT_1TO2 {
            get {
                return ResourceManager.GetString("TT_1TO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_2IN1.
        /// </summary>
        public static string TT_2IN1 {
            get {
                return ResourceManager.GetString("TT_2IN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_2SIDEDSCAN.
        /// </summary>
        public static string TT_2SIDEDSCAN {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_2SIDEDSCAN_WITHFEEDER.
        /// </summary>
        public static string TT_2SIDEDSCAN_WITHFEEDER {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_2SIDEDSCAN_WITHSLOT.
        /// </summary>
        public static string TT_2SIDEDSCAN_WITHSLOT {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN_WITHSLOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_ADDPROFILE.
        /// </summary>
        public static string TT_ADDPROFILE {
            get {
                return ResourceManager.GetString("TT_ADDPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност za TT_ADVANCEDSETTING.
        /// </summary>
        public static string TT_ADVANCEDSETTING {
            get {
                return ResourceManager.GetString("TT_ADVANCEDSETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_AREASIZE.
        /// </summary>
        public static string TT_AREASIZE {
            get {
                return ResourceManager.GetString("TT_AREASIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_AUTOCOLORDETECT_MONOCOLOR.
        /// </summary>
        public static string TT_AUTOCOLORDETECT_MONOCOLOR {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_MONOCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_AUTOCOLORDETECT_MONOGRAY.
        /// </summary>
        public static string TT_AUTOCOLORDETECT_MONOGRAY {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_MONOGRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_AUTOCOLORDETECT_TITLE.
        /// </summary>
        public static string TT_AUTOCOLORDETECT_TITLE {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_AUTOCROP.
        /// </summary>
        public static string TT_AUTOCROP {
            get {
                return ResourceManager.GetString("TT_AUTOCROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_AUTODESKEW.
        /// </summary>
        public static string TT_AUTODESKEW {
            get {
                return ResourceManager.GetString("TT_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_AUTOROTATE.
        /// </summary>
        public static string TT_AUTOROTATE {
            get {
                return ResourceManager.GetString("TT_AUTOROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_AUTOROTATE_LANG.
        /// </summary>
        public static string TT_AUTOROTATE_LANG {
            get {
                return ResourceManager.GetString("TT_AUTOROTATE_LANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_BARCODE.
        /// </summary>
        public static string TT_BARCODE {
            get {
                return ResourceManager.GetString("TT_BARCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_BLURREDCHARACTER.
        /// </summary>
        public static string TT_BLURREDCHARACTER {
            get {
                return ResourceManager.GetString("TT_BLURREDCHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_BOLD.
        /// </summary>
        public static string TT_BOLD {
            get {
                return ResourceManager.GetString("TT_BOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_BRICONT.
        /// </summary>
        public static string TT_BRICONT {
            get {
                return ResourceManager.GetString("TT_BRICONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_BW_INVENSION.
        /// </summary>
        public static string TT_BW_INVENSION {
            get {
                // The key is used as spelled, "INVENSION", unlike FUNC_BW_INVERSION; the two are
                // separate entries and each must exist under its own name.
                return ResourceManager.GetString("TT_BW_INVENSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_BW_LEVEL.
        /// </summary>
        public static string TT_BW_LEVEL {
            get {
                return ResourceManager.GetString("TT_BW_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_CARRIERSHEET.
        /// </summary>
        public static string TT_CARRIERSHEET {
            get {
                return ResourceManager.GetString("TT_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_CD_BLUE.
        /// </summary>
        public static string TT_CD_BLUE {
            get {
                return ResourceManager.GetString("TT_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_CD_GREEN.
        /// </summary>
        public static string TT_CD_GREEN {
            get {
                return ResourceManager.GetString("TT_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_CD_LEAVEDARKCOLOR.
        /// </summary>
        public static string TT_CD_LEAVEDARKCOLOR {
            get {
                return ResourceManager.GetString("TT_CD_LEAVEDARKCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_CD_LEVEL.
        /// </summary>
        public static string TT_CD_LEVEL {
            get {
                return ResourceManager.GetString("TT_CD_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_CD_PALETTE.
        /// </summary>
        public static string TT_CD_PALETTE {
            get {
                return ResourceManager.GetString("TT_CD_PALETTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_CD_RED.
        /// </summary>
        public static string TT_CD_RED {
            get {
                return ResourceManager.GetString("TT_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_COLORDROP.
        /// </summary>
        public static string TT_COLORDROP {
            get {
                return ResourceManager.GetString("TT_COLORDROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_COLORTONE.
        /// </summary>
        public static string TT_COLORTONE {
            get {
                return ResourceManager.GetString("TT_COLORTONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_CONTINUOUS.
        /// </summary>
        public static string TT_CONTINUOUS {
            get {
                return ResourceManager.GetString("TT_CONTINUOUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_CONTINUOUS_WITHFEEDER.
        /// </summary>
        public static string TT_CONTINUOUS_WITHFEEDER {
            get {
                return ResourceManager.GetString("TT_CONTINUOUS_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност za TT_DEFAULT.
        /// </summary>
        public static string TT_DEFAULT {
            get {
                return ResourceManager.GetString("TT_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_DELETEPROFILE.
        /// </summary>
        public static string TT_DELETEPROFILE {
            get {
                return ResourceManager.GetString("TT_DELETEPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_DISCARDBLANKPAGE.
        /// </summary>
        public static string TT_DISCARDBLANKPAGE {
            get {
                return ResourceManager.GetString("TT_DISCARDBLANKPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_DOCSIZE.
        /// </summary>
        public static string TT_DOCSIZE {
            get {
                return ResourceManager.GetString("TT_DOCSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_DS_DELETE.
        /// </summary>
        public static string TT_DS_DELETE {
            get {
                return ResourceManager.GetString("TT_DS_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_DS_HEIGHT.
        /// </summary>
        public static string TT_DS_HEIGHT {
            get {
                return ResourceManager.GetString("TT_DS_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_DS_OK.
        /// </summary>
        public static string TT_DS_OK {
            get {
                return ResourceManager.GetString("TT_DS_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_DS_SAVE.
        /// </summary>
        public static string TT_DS_SAVE {
            get {
                return ResourceManager.GetString("TT_DS_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_DS_SIZENAME.
        /// </summary>
        public static string TT_DS_SIZENAME {
            get {
                return ResourceManager.GetString("TT_DS_SIZENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_DS_WIDTH.
        /// </summary>
        public static string TT_DS_WIDTH {
            get {
                return ResourceManager.GetString("TT_DS_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_EDGEEMPHASIS.
        /// </summary>
        public static string TT_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("TT_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_EDGEFILL.
        /// </summary>
        public static string TT_EDGEFILL {
            get {
                return ResourceManager.GetString("TT_EDGEFILL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_EDGEFILL2.
        /// </summary>
        public static string TT_EDGEFILL2 {
            get {
                return ResourceManager.GetString("TT_EDGEFILL2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_ERRDIFADJUST.
        /// </summary>
        public static string TT_ERRDIFADJUST {
            get {
                return ResourceManager.GetString("TT_ERRDIFADJUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_JPEGCOMPRESSION.
        /// </summary>
        public static string TT_JPEGCOMPRESSION {
            get {
                return ResourceManager.GetString("TT_JPEGCOMPRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_LENGTHDETECT.
        /// </summary>
        public static string TT_LENGTHDETECT {
            get {
                return ResourceManager.GetString("TT_LENGTHDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_MARGIN.
        /// </summary>
        public static string TT_MARGIN {
            get {
                return ResourceManager.GetString("TT_MARGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_MARGIN_REVERSE.
        /// </summary>
        public static string TT_MARGIN_REVERSE {
            get {
                return ResourceManager.GetString("TT_MARGIN_REVERSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност za TT_MOIREREDUCTION.
        /// </summary>
        public static string TT_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("TT_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_MULTIFEEDDETECT.
        /// </summary>
        public static string TT_MULTIFEEDDETECT {
            get {
                return ResourceManager.GetString("TT_MULTIFEEDDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_NOISEREDUCE.
        /// </summary>
        public static string TT_NOISEREDUCE {
            get {
                return ResourceManager.GetString("TT_NOISEREDUCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_PIXELSIZE.
        /// </summary>
        public static string TT_PIXELSIZE {
            get {
                return ResourceManager.GetString("TT_PIXELSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_PLASTICCARD.
        /// </summary>
        public static string TT_PLASTICCARD {
            get {
                return ResourceManager.GetString("TT_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_PRESCAN.
        /// </summary>
        public static string TT_PRESCAN {
            get {
                return ResourceManager.GetString("TT_PRESCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_PREVIEW.
        /// </summary>
        public static string TT_PREVIEW {
            get {
                return ResourceManager.GetString("TT_PREVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_PUNCHHOLE.
        /// </summary>
        public static string TT_PUNCHHOLE {
            get {
                return ResourceManager.GetString("TT_PUNCHHOLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_REDUCENOISE.
        /// </summary>
        public static string TT_REDUCENOISE {
            get {
                return ResourceManager.GetString("TT_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_REMOVEBACKGROUND.
        /// </summary>
        public static string TT_REMOVEBACKGROUND {
            get {
                return ResourceManager.GetString("TT_REMOVEBACKGROUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_REMOVELINE.
        /// </summary>
        public static string TT_REMOVELINE {
            get {
                return ResourceManager.GetString("TT_REMOVELINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_ROTATEIMAGE.
        /// </summary>
        public static string TT_ROTATEIMAGE {
            get {
                return ResourceManager.GetString("TT_ROTATEIMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_SAVEASPROFILE.
        /// </summary>
        public static string TT_SAVEASPROFILE {
            get {
                return ResourceManager.GetString("TT_SAVEASPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_SAVEPROFILE.
        /// </summary>
        public static string TT_SAVEPROFILE {
            get {
                return ResourceManager.GetString("TT_SAVEPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_SCANRESO.
        /// </summary>
        public static string TT_SCANRESO {
            get {
                return ResourceManager.GetString("TT_SCANRESO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_SCANTYPE.
        /// </summary>
        public static string TT_SCANTYPE {
            get {
                return ResourceManager.GetString("TT_SCANTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_SKIPBLANK.
        /// </summary>
        public static string TT_SKIPBLANK {
            get {
                return ResourceManager.GetString("TT_SKIPBLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_SMOOTHING.
        /// </summary>
        public static string TT_SMOOTHING {
            get {
                return ResourceManager.GetString("TT_SMOOTHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_START.
        /// </summary>
        public static string TT_START {
            get {
                return ResourceManager.GetString("TT_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_ZOOMIN.
        /// </summary>
        public static string TT_ZOOMIN {
            get {
                return ResourceManager.GetString("TT_ZOOMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TT_ZOOMOUT.
        /// </summary>
        public static string TT_ZOOMOUT {
            get {
                return ResourceManager.GetString("TT_ZOOMOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Търси локализирана низова стойност за TX_PAGE.
        /// </summary>
        public static string TX_PAGE {
            get {
                return ResourceManager.GetString("TX_PAGE", resourceCulture);
            }
        }
    }
}
