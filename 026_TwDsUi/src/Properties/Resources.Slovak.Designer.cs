namespace TwDsUi.Properties {
    /// <summary>
    ///   Třída zdroje zajišťuje vyhledání přeložených řetězců apod.
    /// </summary>
    // Třída byla vygenerována automaticky pomocí programu StronglyTypedResourceBuilder,
    // tedy nástroje ResGen nebo Visual Studia.
    // Pokud chcete cokoli upravit, upravte soubor .ResX a spusťte nástroj ResGen
    // s volbou /str, nebo program sestavení znovu spusťte ve Visual Studiu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources_Slovak {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources_Slovak() {
        }
        
        /// <summary>
        ///   Vrací instanci ResourceManager uloženou v mezipaměti, již používá tato třída.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TwDsUi.Properties.Resources.Slovak", typeof(Resources_Slovak).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentCulture aktuálního vlákna pro všechna
        ///   vyhledání zdrojů pomocí této třídy zdroje.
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
        ///   Vyhledá lokalizovaný řetězec podobný ĽĽ.
        /// </summary>
        public static string BASIC_2SIDED {
            get {
                return ResourceManager.GetString("BASIC_2SIDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Jas.
        /// </summary>
        public static string BASIC_BRIGHTNESS {
            get {
                return ResourceManager.GetString("BASIC_BRIGHTNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kontrast.
        /// </summary>
        public static string BASIC_CONTRAST {
            get {
                return ResourceManager.GetString("BASIC_CONTRAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Veľkosť dokumentu.
        /// </summary>
        public static string BASIC_DOCUMENTSIZE {
            get {
                return ResourceManager.GetString("BASIC_DOCUMENTSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný in.
        /// </summary>
        public static string BASIC_INCH {
            get {
                return ResourceManager.GetString("BASIC_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný in.
        /// </summary>
        public static string BASIC_INCHES {
            get {
                return ResourceManager.GetString("BASIC_INCHES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný mm.
        /// </summary>
        public static string BASIC_MM {
            get {
                return ResourceManager.GetString("BASIC_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný px.
        /// </summary>
        public static string BASIC_PIXELS {
            get {
                return ResourceManager.GetString("BASIC_PIXELS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rozlíšenie skenovania.
        /// </summary>
        public static string BASIC_RESOLUTION {
            get {
                return ResourceManager.GetString("BASIC_RESOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Typ obrazu.
        /// </summary>
        public static string BASIC_SCANTYPE {
            get {
                return ResourceManager.GetString("BASIC_SCANTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rozšírené nastavenia.
        /// </summary>
        public static string BTN_ADVSETTING {
            get {
                return ResourceManager.GetString("BTN_ADVSETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Storno.
        /// </summary>
        public static string BTN_CANCEL {
            get {
                return ResourceManager.GetString("BTN_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Continuous Scan.
        /// </summary>
        public static string BTN_CONTINUE {
            get {
                return ResourceManager.GetString("BTN_CONTINUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obnoviť.
        /// </summary>
        public static string BTN_DEFAULT {
            get {
                return ResourceManager.GetString("BTN_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vymazať.
        /// </summary>
        public static string BTN_DELETE {
            get {
                return ResourceManager.GetString("BTN_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Finish.
        /// </summary>
        public static string BTN_FINISH {
            get {
                return ResourceManager.GetString("BTN_FINISH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nie.
        /// </summary>
        public static string BTN_NO {
            get {
                return ResourceManager.GetString("BTN_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ok.
        /// </summary>
        public static string BTN_OK {
            get {
                return ResourceManager.GetString("BTN_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ok.
        /// </summary>
        public static string BTN_OK2 {
            get {
                return ResourceManager.GetString("BTN_OK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Náhľad.
        /// </summary>
        public static string BTN_PRESCAN {
            get {
                return ResourceManager.GetString("BTN_PRESCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Uložiť.
        /// </summary>
        public static string BTN_SAVE {
            get {
                return ResourceManager.GetString("BTN_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ako nový.
        /// </summary>
        public static string BTN_SAVENEWPROFILE {
            get {
                return ResourceManager.GetString("BTN_SAVENEWPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Prepísať.
        /// </summary>
        public static string BTN_SAVEOVERWRITE {
            get {
                return ResourceManager.GetString("BTN_SAVEOVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Start.
        /// </summary>
        public static string BTN_START {
            get {
                return ResourceManager.GetString("BTN_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Áno.
        /// </summary>
        public static string BTN_YES {
            get {
                return ResourceManager.GetString("BTN_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Continuous Scanning.
        /// </summary>
        public static string CAPTION_CDDLG {
            get {
                return ResourceManager.GetString("CAPTION_CDDLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Definovaná veľkosť.
        /// </summary>
        public static string CAPTION_CUSTOMSIZE {
            get {
                return ResourceManager.GetString("CAPTION_CUSTOMSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Scanning.
        /// </summary>
        public static string CAPTION_PROGDLG {
            get {
                return ResourceManager.GetString("CAPTION_PROGDLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 1-Slide Options.
        /// </summary>
        public static string FUNC_1SHEET_TITLE {
            get {
                return ResourceManager.GetString("FUNC_1SHEET_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 1-to-2.
        /// </summary>
        public static string FUNC_1TO2 {
            get {
                return ResourceManager.GetString("FUNC_1TO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 2-in-1.
        /// </summary>
        public static string FUNC_2IN1 {
            get {
                return ResourceManager.GetString("FUNC_2IN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 2-in-1 Direction.
        /// </summary>
        public static string FUNC_2IN1_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_2IN1_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 2-in-1 (Long).
        /// </summary>
        public static string FUNC_2IN1_LONG {
            get {
                return ResourceManager.GetString("FUNC_2IN1_LONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 2-in-1 (Short).
        /// </summary>
        public static string FUNC_2IN1_SHORT {
            get {
                return ResourceManager.GetString("FUNC_2IN1_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skenovať celú plochu.
        /// </summary>
        public static string FUNC_AREA_ALL {
            get {
                return ResourceManager.GetString("FUNC_AREA_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Custom.
        /// </summary>
        public static string FUNC_AREA_CUSTOM {
            get {
                return ResourceManager.GetString("FUNC_AREA_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Výška.
        /// </summary>
        public static string FUNC_AREA_HIGHT {
            get {
                return ResourceManager.GetString("FUNC_AREA_HIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vyber&apos;te všetko.
        /// </summary>
        public static string FUNC_AREA_SELECT_ALL {
            get {
                return ResourceManager.GetString("FUNC_AREA_SELECT_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Jednotka.
        /// </summary>
        public static string FUNC_AREA_UNIT {
            get {
                return ResourceManager.GetString("FUNC_AREA_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Šírka.
        /// </summary>
        public static string FUNC_AREA_WIDTH {
            get {
                return ResourceManager.GetString("FUNC_AREA_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Iba čiernobiely.
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_MONOCOLOR {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_MONOCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Iba sivotónový.
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_MONOGRAY {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_MONOGRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Automatické odhalenie čiernobieleho farby.
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_TITLE {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Orezanie chybu.
        /// </summary>
        public static string FUNC_AUTOCROP {
            get {
                return ResourceManager.GetString("FUNC_AUTOCROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vyrovnávanie obrazu.
        /// </summary>
        public static string FUNC_AUTODESKEW {
            get {
                return ResourceManager.GetString("FUNC_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Automatická rotácia.
        /// </summary>
        public static string FUNC_AUTOROTATE {
            get {
                return ResourceManager.GetString("FUNC_AUTOROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Čiarový kód.
        /// </summary>
        public static string FUNC_BARCODE {
            get {
                return ResourceManager.GetString("FUNC_BARCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Plocha pre detekciu čiarového kódu.
        /// </summary>
        public static string FUNC_BARCODE_AREA {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pri detekcii kódu QR sa zmení výkon skenovania.
        /// </summary>
        public static string FUNC_BARCODE_NOTES {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_NOTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Typ kódu.
        /// </summary>
        public static string FUNC_BARCODE_TYPE {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obrys znakov.
        /// </summary>
        public static string FUNC_BLURREDCHARACTER {
            get {
                return ResourceManager.GetString("FUNC_BLURREDCHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kresba tučnej línie.
        /// </summary>
        public static string FUNC_BOLD {
            get {
                return ResourceManager.GetString("FUNC_BOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Inversia.
        /// </summary>
        public static string FUNC_BW_INVERSION {
            get {
                return ResourceManager.GetString("FUNC_BW_INVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Biela/Čierna.
        /// </summary>
        public static string FUNC_BW_LEVEL_TITLE {
            get {
                return ResourceManager.GetString("FUNC_BW_LEVEL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Slipsheet.
        /// </summary>
        public static string FUNC_CARRIERSHEET {
            get {
                return ResourceManager.GetString("FUNC_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Modrá.
        /// </summary>
        public static string FUNC_CD_BLUE {
            get {
                return ResourceManager.GetString("FUNC_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zelená.
        /// </summary>
        public static string FUNC_CD_GREEN {
            get {
                return ResourceManager.GetString("FUNC_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Úroveň.
        /// </summary>
        public static string FUNC_CD_LEVEL {
            get {
                return ResourceManager.GetString("FUNC_CD_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Červená.
        /// </summary>
        public static string FUNC_CD_RED {
            get {
                return ResourceManager.GetString("FUNC_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Popredie.
        /// </summary>
        public static string FUNC_CHARACTERCORRECTION {
            get {
                return ResourceManager.GetString("FUNC_CHARACTERCORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Čierna.
        /// </summary>
        public static string FUNC_COLOR_BLACK {
            get {
                return ResourceManager.GetString("FUNC_COLOR_BLACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odfarbiť okolie.
        /// </summary>
        public static string FUNC_COLOR_SURROUNDING {
            get {
                return ResourceManager.GetString("FUNC_COLOR_SURROUNDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Biela.
        /// </summary>
        public static string FUNC_COLOR_WHITE {
            get {
                return ResourceManager.GetString("FUNC_COLOR_WHITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odfarbenie.
        /// </summary>
        public static string FUNC_COLORDROP {
            get {
                return ResourceManager.GetString("FUNC_COLORDROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Detekcia odtieňov.
        /// </summary>
        public static string FUNC_COLORTONE_GAMMA {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_GAMMA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zdôrazniť.
        /// </summary>
        public static string FUNC_COLORTONE_HIGHLIGHT {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_HIGHLIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Tieň.
        /// </summary>
        public static string FUNC_COLORTONE_SHADOW {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_SHADOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Spracovanie farieb.
        /// </summary>
        public static string FUNC_COLORTONE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Automatický štart.
        /// </summary>
        public static string FUNC_CONTINUOUS_AUTO {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Oneskorenie.
        /// </summary>
        public static string FUNC_CONTINUOUS_DELAY {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_DELAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Manuálne.
        /// </summary>
        public static string FUNC_CONTINUOUS_MANUAL {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Restart.
        /// </summary>
        public static string FUNC_CONTINUOUS_RESTART {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_RESTART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Časový limit.
        /// </summary>
        public static string FUNC_CONTINUOUS_TIMEOUT {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Continuous Scanning Option.
        /// </summary>
        public static string FUNC_CONTINUOUS_TITLE {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Orezanie pri detekcií dokumentu.
        /// </summary>
        public static string FUNC_CROPPING {
            get {
                return ResourceManager.GetString("FUNC_CROPPING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Discard blank page.
        /// </summary>
        public static string FUNC_DISCARDBLANKPAGE {
            get {
                return ResourceManager.GetString("FUNC_DISCARDBLANKPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zvýraznenie okrajov.
        /// </summary>
        public static string FUNC_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("FUNC_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vyplniť plochu.
        /// </summary>
        public static string FUNC_EDGEFILL_FILLAREA {
            get {
                return ResourceManager.GetString("FUNC_EDGEFILL_FILLAREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Doplňovanie okrajov.
        /// </summary>
        public static string FUNC_EDGEFILL_TITLE {
            get {
                return ResourceManager.GetString("FUNC_EDGEFILL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Difuzné skenovanie.
        /// </summary>
        public static string FUNC_ERRDIFADJUST_TITLE {
            get {
                return ResourceManager.GetString("FUNC_ERRDIFADJUST_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Výška.
        /// </summary>
        public static string FUNC_HEIGHT {
            get {
                return ResourceManager.GetString("FUNC_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kompresia JPEG.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A priorita veľkosti signálu.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_DATASIZE {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_DATASIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný V závislosti na aplikácií, použiť softvér menu pre nastavenie kvality obrazu.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_NOTES {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_NOTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Veľkosť.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_SMALL {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Veľké.
        /// </summary>
        public static string FUNC_JPEGCOMRRESSION_LARGE {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMRRESSION_LARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Layout.
        /// </summary>
        public static string FUNC_LAYOUT {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Direction.
        /// </summary>
        public static string FUNC_LAYOUT_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Layout (Long).
        /// </summary>
        public static string FUNC_LAYOUT_LONG {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_LONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Layout (Short).
        /// </summary>
        public static string FUNC_LAYOUT_SHORT {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zachovanie tmavých farby.
        /// </summary>
        public static string FUNC_LEAVEDARKCOLOR {
            get {
                return ResourceManager.GetString("FUNC_LEAVEDARKCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Detekcia.
        /// </summary>
        public static string FUNC_LENGTHDETECT {
            get {
                return ResourceManager.GetString("FUNC_LENGTHDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Úroveň.
        /// </summary>
        public static string FUNC_LEVEL {
            get {
                return ResourceManager.GetString("FUNC_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Automatický.
        /// </summary>
        public static string FUNC_LEVEL_AUTO {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vlastné.
        /// </summary>
        public static string FUNC_LEVEL_CUSTOM {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vysoká.
        /// </summary>
        public static string FUNC_LEVEL_HIGH {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_HIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nízka.
        /// </summary>
        public static string FUNC_LEVEL_LOW {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_LOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Margin.
        /// </summary>
        public static string FUNC_MARGIN_TITLE {
            get {
                return ResourceManager.GetString("FUNC_MARGIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Min.
        /// </summary>
        public static string FUNC_MINUTES {
            get {
                return ResourceManager.GetString("FUNC_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Redukcia mora.
        /// </summary>
        public static string FUNC_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("FUNC_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Detekcia nasadenia viacerých papierov.
        /// </summary>
        public static string FUNC_MULTIFEED {
            get {
                return ResourceManager.GetString("FUNC_MULTIFEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Noise Removal.
        /// </summary>
        public static string FUNC_NOISEREDUCE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_NOISEREDUCE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Žiadne.
        /// </summary>
        public static string FUNC_NONE {
            get {
                return ResourceManager.GetString("FUNC_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Plastik.
        /// </summary>
        public static string FUNC_PLASTICCARD {
            get {
                return ResourceManager.GetString("FUNC_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Punch hole fill.
        /// </summary>
        public static string FUNC_PUNCHHOLE_FILLCOLOR {
            get {
                return ResourceManager.GetString("FUNC_PUNCHHOLE_FILLCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kruhy.
        /// </summary>
        public static string FUNC_PUNCHHOLE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_PUNCHHOLE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dole.
        /// </summary>
        public static string FUNC_RECT_BOTTOM {
            get {
                return ResourceManager.GetString("FUNC_RECT_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vľavo.
        /// </summary>
        public static string FUNC_RECT_LEFT {
            get {
                return ResourceManager.GetString("FUNC_RECT_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vpravo.
        /// </summary>
        public static string FUNC_RECT_RIGHT {
            get {
                return ResourceManager.GetString("FUNC_RECT_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Hore.
        /// </summary>
        public static string FUNC_RECT_TOP {
            get {
                return ResourceManager.GetString("FUNC_RECT_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstrániť šum.
        /// </summary>
        public static string FUNC_REDUCENOISE {
            get {
                return ResourceManager.GetString("FUNC_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Direction.
        /// </summary>
        public static string FUNC_REMOVELINE_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Horizontálny.
        /// </summary>
        public static string FUNC_REMOVELINE_HORIZONAL {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_HORIZONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Line judgement.
        /// </summary>
        public static string FUNC_REMOVELINE_LINEJUDGE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_LINEJUDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Max clearance (1-5).
        /// </summary>
        public static string FUNC_REMOVELINE_MAXCREARANCE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_MAXCREARANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Min length (1-15).
        /// </summary>
        public static string FUNC_REMOVELINE_MINLENGTH {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_MINLENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstránenie línie.
        /// </summary>
        public static string FUNC_REMOVELINE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vertical.
        /// </summary>
        public static string FUNC_REMOVELINE_VERTICAL {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_VERTICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Horizontálny &amp; Vertikálny.
        /// </summary>
        public static string FUNC_REMOVELINE_VH {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_VH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstránenie pozadia.
        /// </summary>
        public static string FUNC_REMVBACGROUND {
            get {
                return ResourceManager.GetString("FUNC_REMVBACGROUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rotakce.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 0°.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_0 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 180°.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_180 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 270°.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_270 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_270", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 90°.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_90 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_90", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rotácia jazyka.
        /// </summary>
        public static string FUNC_ROTATELANG {
            get {
                return ResourceManager.GetString("FUNC_ROTATELANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný sec.
        /// </summary>
        public static string FUNC_SECONDS {
            get {
                return ResourceManager.GetString("FUNC_SECONDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Názov.
        /// </summary>
        public static string FUNC_SIZENAME {
            get {
                return ResourceManager.GetString("FUNC_SIZENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Omit blank image.
        /// </summary>
        public static string FUNC_SKIPBLANK_RESULT {
            get {
                return ResourceManager.GetString("FUNC_SKIPBLANK_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Preskočenie prázdného obrazu.
        /// </summary>
        public static string FUNC_SKIPBLANK_TITLE {
            get {
                return ResourceManager.GetString("FUNC_SKIPBLANK_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pol. farby.
        /// </summary>
        public static string FUNC_SMOOTHING_BGCOLOR {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_BGCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pol. bresk.prieniku.
        /// </summary>
        public static string FUNC_SMOOTHING_BLEEDTHRU {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_BLEEDTHRU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Spracovanie textu.
        /// </summary>
        public static string FUNC_SMOOTHING_TITLE {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Jednotka.
        /// </summary>
        public static string FUNC_UNIT {
            get {
                return ResourceManager.GetString("FUNC_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Šírka.
        /// </summary>
        public static string FUNC_WIDTH {
            get {
                return ResourceManager.GetString("FUNC_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Continuous Scanning.
        /// </summary>
        public static string IDC_CHK_CONTINUE {
            get {
                return ResourceManager.GetString("IDC_CHK_CONTINUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Plastové karty sa nedajú skenovať z CVR ani ADF. Položte plastovú kartu na snímaciu jednotku pre plastové karty a postupujte podľa nasledujúceho postupu: ... 1: Začiarknite políčko Preview. 2: Spustite &quot;Metódu skenovania&quot;. Potom začiarknite &quot;Plastové karty&quot; a kliknite na &quot;OK&quot;.
        /// </summary>
        public static string IDP_MB_ADFCOVER {
            get {
                return ResourceManager.GetString("IDP_MB_ADFCOVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Originál je prázdny.
        /// </summary>
        public static string IDP_MB_ALLBLANK {
            get {
                return ResourceManager.GetString("IDP_MB_ALLBLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Spustite aplikáciu znova.
        /// </summary>
        public static string IDP_MB_AUTOSTARTSCANMODE {
            get {
                return ResourceManager.GetString("IDP_MB_AUTOSTARTSCANMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obojsranné dokumenty sa nedajú skenovať naraz z CVR a ADF. Skenovanie začne po zatvorení krytu CVR.
        /// </summary>
        public static string IDP_MB_BOTHDOC {
            get {
                return ResourceManager.GetString("IDP_MB_BOTHDOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Continuous Scanning nie je možné otvoriť pre nasledujúci dôvod: Možnosť obnovenia skenovania je nastavená na prepísanie existujúceho súboru.
        /// </summary>
        public static string IDP_MB_CONTINUOUSSCAN {
            get {
                return ResourceManager.GetString("IDP_MB_CONTINUOUSSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Continuous Scanning nie je možné otvoriť pre nasledujúci dôvod: Nastavenie priority kvality obrazu/veľkosti signálu je nastavenie jpeg-comp.
        /// </summary>
        public static string IDP_MB_CONTINUOUSSCAN2 {
            get {
                return ResourceManager.GetString("IDP_MB_CONTINUOUSSCAN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kryt CVR je otvorený.
        /// </summary>
        public static string IDP_MB_CVROPEN {
            get {
                return ResourceManager.GetString("IDP_MB_CVROPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zariadenie je zaneprázdnené.
        /// </summary>
        public static string IDP_MB_DEVBUSY {
            get {
                return ResourceManager.GetString("IDP_MB_DEVBUSY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nedostatok pamäte v zariadení pre obraz.
        /// </summary>
        public static string IDP_MB_DEVMEM {
            get {
                return ResourceManager.GetString("IDP_MB_DEVMEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chyba pri prístupe alebo zápise na pevný disk.
        /// </summary>
        public static string IDP_MB_DISKACCESS {
            get {
                return ResourceManager.GetString("IDP_MB_DISKACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Opatrne vyberte uviaznuté papiere.
        /// </summary>
        public static string IDP_MB_DOCJAM {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Opatrne vyberte zaseknutú kartu.
        /// </summary>
        public static string IDP_MB_DOCJAM_CARD {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Potiahnite za uchytenie CDS a vyberte zaseknutý dokument.
        /// </summary>
        public static string IDP_MB_DOCJAM_CDS2 {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_CDS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Opatrne vyberte uviaznutý dokument, aby nedošlo k jeho poškodeniu.
        /// </summary>
        public static string IDP_MB_DOCJAM_EMBOSS {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_EMBOSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Uistite sa, že papier na plasteny podavac pozriet rovno.
        /// </summary>
        public static string IDP_MB_DOCJAM_WITHFEEDER {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Plastové karty uviaznu bez CVR a ADF. Pomocou tlačidla V, umiestnite plastovú kartu na krídlo CVR a jednotku CDS, a potom začnite skenovanie znova.
        /// </summary>
        public static string IDP_MB_DOCJAM2 {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pred načítaním dokumentu skontrolujte, či je stále v ovládači.
        /// </summary>
        public static string IDP_MB_DOTNET {
            get {
                return ResourceManager.GetString("IDP_MB_DOTNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nastavte rozlíšenie skenovania na &quot;200 dpi&quot; alebo menej.
        /// </summary>
        public static string IDP_MB_DUPLEXTOOLONG {
            get {
                return ResourceManager.GetString("IDP_MB_DUPLEXTOOLONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zaškrtnutím políčka Duplex Scanning s nastavením bez orezania vypnete túto vlastnosť.
        /// </summary>
        public static string IDP_MB_DUPSCN_CROP {
            get {
                return ResourceManager.GetString("IDP_MB_DUPSCN_CROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skenovacia plocha je príliš dlhá. Upravte veľkosť strany užívateľskou definovanou podľa požiadaviek.
        /// </summary>
        public static string IDP_MB_ERR_DOCTOOLONG {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_DOCTOOLONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Do počítača je možné ukladať maximálne tri vlastné veľkosti.
        /// </summary>
        public static string IDP_MB_ERR_MAXCUSTOMSIZE {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_MAXCUSTOMSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Do počítača je možné ukladať maximálne osem profilov.
        /// </summary>
        public static string IDP_MB_ERR_MAXPROFILES {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_MAXPROFILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vyskytla sa chyba pri spracovávaní obrazu.
        /// </summary>
        public static string IDP_MB_IMGPROC {
            get {
                return ResourceManager.GetString("IDP_MB_IMGPROC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Osobitné podávacie snímače môžu pripojiť k jednotlivým skenerom. Viac informácií nájdete v popise tejto položky .
        /// </summary>
        public static string IDP_MB_LOWBATTERY {
            get {
                return ResourceManager.GetString("IDP_MB_LOWBATTERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nedostatok pamäti v aplikácií.
        /// </summary>
        public static string IDP_MB_MEMLOW {
            get {
                return ResourceManager.GetString("IDP_MB_MEMLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný V zariadení boli odhalené viacnásobné nasadenia. Vyskúšajte najskôr nasledujúce ... 1: Zarovnajte okraje dokumentu. 2: Ovládajte prívod papiera pomocou tlačidla Y. 3: Dokument na podávači umiestnite najskôr hornou stranou dokážete uistiť či je dokument správne podávaný za predpokladu, že v zariadení nie sú uviaznuté papiere.
        /// </summary>
        public static string IDP_MB_MULTIFEED {
            get {
                return ResourceManager.GetString("IDP_MB_MULTIFEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nie je možné snímať.
        /// </summary>
        public static string IDP_MB_NODOC {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nevložili ste žiadne plastové karty.
        /// </summary>
        public static string IDP_MB_NODOC_CARD {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nie sú vložené žiadne dokumenty. Potiahnite za uchytenie CDS a vyberte zaseknutý dokument.
        /// </summary>
        public static string IDP_MB_NODOC_CDS2 {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_CDS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skontrolujte, či je v podavav papier.
        /// </summary>
        public static string IDP_MB_NODOC_WITHFEEDER {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Knižnica .dll potrebná na počiatočné prepojenie systému TWAIN alebo NAPS s ovládačom nemôže byť otvorená.
        /// </summary>
        public static string IDP_MB_NOLIBRARY {
            get {
                return ResourceManager.GetString("IDP_MB_NOLIBRARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný MFC42D.alebo MSVCRTD.dll nemôže byť otvorená.
        /// </summary>
        public static string IDP_MB_NOMFC {
            get {
                return ResourceManager.GetString("IDP_MB_NOMFC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Trvanlivosť skenovača skracuje skenovanie plastu.
        /// </summary>
        public static string IDP_MB_PLASTICCARD {
            get {
                return ResourceManager.GetString("IDP_MB_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Je nastavená poistka proti vniknutiu. Odložte skenovanie dokumentu, ak nie je nastavená poistka proti vniknutiu.
        /// </summary>
        public static string IDP_MB_SECURELOCK {
            get {
                return ResourceManager.GetString("IDP_MB_SECURELOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nastavenie poistky proti vniknutiu je vypnuté. Odložte skenovanie dokumentu, ak nie je nastavená poistka proti vniknutiu.
        /// </summary>
        public static string IDP_MB_SECURELOCK2 {
            get {
                return ResourceManager.GetString("IDP_MB_SECURELOCK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Veľkosť hlásenia je príliš veľká. Nastavte parametre rezolúcie a oblasti.
        /// </summary>
        public static string IDP_MB_SIZETOOLARGE {
            get {
                return ResourceManager.GetString("IDP_MB_SIZETOOLARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odhadový čas zostávajúci od ukončenia je od 1 do 59 minút.
        /// </summary>
        public static string IDP_MB_TIMEREMAINING {
            get {
                return ResourceManager.GetString("IDP_MB_TIMEREMAINING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Tabuľka je príliš dlhá pre pripojenie PC.
        /// </summary>
        public static string IDP_MB_TOOLONG_FOR_BUSPOWER {
            get {
                return ResourceManager.GetString("IDP_MB_TOOLONG_FOR_BUSPOWER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Príliš veľa papierov v podávaci. Vyberte papiere z podávacieho dosky.
        /// </summary>
        public static string IDP_MB_TOOMUCHDOC_IN_ADF {
            get {
                return ResourceManager.GetString("IDP_MB_TOOMUCHDOC_IN_ADF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Prijali ste neznámy súbor počas procesu prepojenia. 
        ///Číslo chyby: 4096
        ///Preložite svoj program WIA ODBC alebo aktualizujte WIA ODBC obslužný program pri použití nie kompatibilnej verzie alebo súboru v prenose.
        /// </summary>
        public static string IDP_MB_UNKNOWNDATA {
            get {
                return ResourceManager.GetString("IDP_MB_UNKNOWNDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obojsranný prepínač je v nesprávnej polohe.
        /// </summary>
        public static string IDP_MB_WRONGSWITCH {
            get {
                return ResourceManager.GetString("IDP_MB_WRONGSWITCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Prázdne stránky:.
        /// </summary>
        public static string IDS_TXT_BLANKPAGES {
            get {
                return ResourceManager.GetString("IDS_TXT_BLANKPAGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Automatické vyrovnanie záleží na funkcii Predĺžené papiere.
        /// </summary>
        public static string INFO_EXCLUSIVE_AUTODESKEW {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Slipsheet závisí na funkcii Predĺžené papiere.
        /// </summary>
        public static string INFO_EXCLUSIVE_BY_CHARRIERSHEET {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_BY_CHARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Predĺžené papiere závisí na 1-List možnosti.
        /// </summary>
        public static string INFO_EXCLUSIVE_BY_LONGPAPER {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_BY_LONGPAPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Slipsheet závisí na funkcii Predĺžené papiere.
        /// </summary>
        public static string INFO_EXCLUSIVE_CARRIERSHEET {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Slipsheet závisí na 1-List možnosti.
        /// </summary>
        public static string INFO_EXCLUSIVE_CARRIERSHEET2 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_CARRIERSHEET2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pod upgraduje funkcie program musí byť ukončený pred rozšírením zvýraznenie okrajov.
        /// </summary>
        public static string INFO_EXCLUSIVE_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Orezanie a Odstránenie pozadia sú pre túto funkciu zakázané.
        /// </summary>
        public static string INFO_EXCLUSIVE_EDGEFILLAUTO {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_EDGEFILLAUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pod upgraduje funkcie program musí byť ukončený pred rozšírením Moire je etapa zníženia.
        /// </summary>
        public static string INFO_EXCLUSIVE_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pod upgraduje funkcie program musí byť ukončený pred zmenu odstrániť etapu hluku.
        /// </summary>
        public static string INFO_EXCLUSIVE_NOISEREMOVAL {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_NOISEREMOVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstrániť pozadie je dostupný pre čiernobiele skenovanie.
        /// </summary>
        public static string INFO_EXCLUSIVE_ONLY_COLOR {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_ONLY_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Predĺžené papiere závisí na ovládači skenovania.
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_LONGPAPER {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_LONGPAPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Orezanie a Odstránenie pozadia sú pre túto funkciu zakázané.
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_OFF {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Automatické vyrovnanie záleží na ovládači skenovania.
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_ON {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Plastové skenovanie je dostupné pre čiernobiele skenovanie.
        /// </summary>
        public static string INFO_EXCLUSIVE_PLASTICCARD {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstrániť šum závisí na funkcii Predĺžené papiere.
        /// </summary>
        public static string INFO_EXCLUSIVE_REDUCENOISE {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skener je spustený v tejto chvíli, nie je možné niečo zadať.
        /// </summary>
        public static string INFO_EXCLUSIVE1 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pravidlo spojazdňovania v obidvoch smeroch je priorita.
        /// </summary>
        public static string INFO_EXCLUSIVE2 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstránenie čiary je spojené so skenovaním prezentácie.
        /// </summary>
        public static string INFO_EXCLUSIVE3 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Detekcia úzkeho pásu a orientácia filtru відрізняються від siet skenovania.
        /// </summary>
        public static string INFO_EXCLUSIVE4 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Plastové skenovanie je možné používať za určitých obmedzení.
        /// </summary>
        public static string INFO_EXCLUSIVE5 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Iná chyba.
        /// </summary>
        public static string MAC_ERR_OTHER {
            get {
                return ResourceManager.GetString("MAC_ERR_OTHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Naozaj chcete vymazať ten konkrétny profil? Nie je možné vrátiť akciu.
        /// </summary>
        public static string MB_CONFIRM_DELETE {
            get {
                return ResourceManager.GetString("MB_CONFIRM_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Súčasný obraz skenovania sa nedá uložiť. Chcete to spraviť teraz? .
        /// </summary>
        public static string MB_CONFIRM_SAVE1 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Toto nemožno vrátiť späť. 
        ///Chcete sa pokúsiť uložiť ho ako Profil Skenovania /Čítacieho zariadenia?.
        /// </summary>
        public static string MB_CONFIRM_SAVE2 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Previous image will be overwritten.
        /// </summary>
        public static string MB_CONFIRM_SAVE3 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Long Edge.
        /// </summary>
        public static string MENU_2SIDED_LONGEDGE {
            get {
                return ResourceManager.GetString("MENU_2SIDED_LONGEDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Off.
        /// </summary>
        public static string MENU_2SIDED_OFF {
            get {
                return ResourceManager.GetString("MENU_2SIDED_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Short Edge.
        /// </summary>
        public static string MENU_2SIDED_SHORTEDGE {
            get {
                return ResourceManager.GetString("MENU_2SIDED_SHORTEDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný CODABAR.
        /// </summary>
        public static string MENU_BRCODE_CODABAR {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODABAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný CODE128.
        /// </summary>
        public static string MENU_BRCODE_CODE128 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný CODE39.
        /// </summary>
        public static string MENU_BRCODE_CODE39 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný CODE93.
        /// </summary>
        public static string MENU_BRCODE_CODE93 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE93", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný DATAMATRIX.
        /// </summary>
        public static string MENU_BRCODE_DATAMATRIX {
            get {
                return ResourceManager.GetString("MENU_BRCODE_DATAMATRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný GS1 128.
        /// </summary>
        public static string MENU_BRCODE_GS1128 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_GS1128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný ITF.
        /// </summary>
        public static string MENU_BRCODE_ITF {
            get {
                return ResourceManager.GetString("MENU_BRCODE_ITF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný JAN13.
        /// </summary>
        public static string MENU_BRCODE_JAN13 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_JAN13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný JAN8.
        /// </summary>
        public static string MENU_BRCODE_JAN8 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_JAN8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný PDF417.
        /// </summary>
        public static string MENU_BRCODE_PDF417 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_PDF417", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný QR Code.
        /// </summary>
        public static string MENU_BRCODE_QR {
            get {
                return ResourceManager.GetString("MENU_BRCODE_QR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný UPC-A.
        /// </summary>
        public static string MENU_BRCODE_UPCA {
            get {
                return ResourceManager.GetString("MENU_BRCODE_UPCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný UPC-E.
        /// </summary>
        public static string MENU_BRCODE_UPCE {
            get {
                return ResourceManager.GetString("MENU_BRCODE_UPCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Modrá.
        /// </summary>
        public static string MENU_CD_BLUE {
            get {
                return ResourceManager.GetString("MENU_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Chromatic.
        /// </summary>
        public static string MENU_CD_CHROMATIC {
            get {
                return ResourceManager.GetString("MENU_CD_CHROMATIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Custom.
        /// </summary>
        public static string MENU_CD_CUSTOM {
            get {
                return ResourceManager.GetString("MENU_CD_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zelená.
        /// </summary>
        public static string MENU_CD_GREEN {
            get {
                return ResourceManager.GetString("MENU_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Červená.
        /// </summary>
        public static string MENU_CD_RED {
            get {
                return ResourceManager.GetString("MENU_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A3 (297 x 420 mm).
        /// </summary>
        public static string MENU_DOC_A3_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A3_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A3 (297 x 420 mm).
        /// </summary>
        public static string MENU_DOC_A3_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A3_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A4 (8.27 x 11.69 in).
        /// </summary>
        public static string MENU_DOC_A4_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A4 (21 x 29,7 mm).
        /// </summary>
        public static string MENU_DOC_A4_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A4 Rotação (11.69 x 8.27 in).
        /// </summary>
        public static string MENU_DOC_A4_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A4 Rotácia (29,7 x 21 mm).
        /// </summary>
        public static string MENU_DOC_A4_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A5 (5.83 x 8.27 in).
        /// </summary>
        public static string MENU_DOC_A5_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A5_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A5 (14,8 x 21 mm).
        /// </summary>
        public static string MENU_DOC_A5_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A5_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A6 (4.13 x 5.83 in).
        /// </summary>
        public static string MENU_DOC_A6_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A6_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný A6 (10,5 x 14,8 mm).
        /// </summary>
        public static string MENU_DOC_A6_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A6_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Auto.
        /// </summary>
        public static string MENU_DOC_AUTO {
            get {
                return ResourceManager.GetString("MENU_DOC_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný B4 (8.27 x 11.69 in).
        /// </summary>
        public static string MENU_DOC_B4_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B4_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný B4 (25,7 x 36,4 mm).
        /// </summary>
        public static string MENU_DOC_B4_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B4_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný B5 (5.83 x 8.27 in).
        /// </summary>
        public static string MENU_DOC_B5_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný B5 (18,2 x 25,7 mm).
        /// </summary>
        public static string MENU_DOC_B5_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný B5 Rotácia (8.27 x 5.83 in).
        /// </summary>
        public static string MENU_DOC_B5_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný B5 Rotação (25,7 x 18,2 mm).
        /// </summary>
        public static string MENU_DOC_B5_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný B6 (4.13 x 5.83 in).
        /// </summary>
        public static string MENU_DOC_B6_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B6_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný B6 (12,8 x 18,2 mm).
        /// </summary>
        public static string MENU_DOC_B6_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B6_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Business Card (ADF) (2x3.66 in).
        /// </summary>
        public static string MENU_DOC_BCARD_ADF_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_ADF_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Business Card (ADF) (50.8 x 92.9 mm).
        /// </summary>
        public static string MENU_DOC_BCARD_ADF_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_ADF_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Business Card(FB) (2x3.66 in).
        /// </summary>
        public static string MENU_DOC_BCARD_FB_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_FB_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Business Card (85,6 x 55,9 mm).
        /// </summary>
        public static string MENU_DOC_BCARD_FB_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_FB_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Business Card (2x3.55 in).
        /// </summary>
        public static string MENU_DOC_BCARD_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Business Card (50 x 90 mm).
        /// </summary>
        public static string MENU_DOC_BCARD_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Business Card Vertical (3,66x2 in).
        /// </summary>
        public static string MENU_DOC_BCARD_VERTICAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_VERTICAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vizitka Vertikálne (55,8x85,6 mm).
        /// </summary>
        public static string MENU_DOC_BCARD_VERTICAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_VERTICAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Definovaná veľkosť....
        /// </summary>
        public static string MENU_DOC_CUSTOM {
            get {
                return ResourceManager.GetString("MENU_DOC_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Executive (7.25 x 10.5 in).
        /// </summary>
        public static string MENU_DOC_EXECUT_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Executive (184,1 x 266,7 mm).
        /// </summary>
        public static string MENU_DOC_EXECUT_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Executive Rotácia (10.5 x 7.25 in).
        /// </summary>
        public static string MENU_DOC_EXECUT_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Executive Rotation (266,7 x 184,1 mm).
        /// </summary>
        public static string MENU_DOC_EXECUT_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Folio (8.27 x 13 in).
        /// </summary>
        public static string MENU_DOC_FOLIO_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_FOLIO_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Folio (214x330 mm).
        /// </summary>
        public static string MENU_DOC_FOLIO_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_FOLIO_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný ID Card (3.875x2.125 in).
        /// </summary>
        public static string MENU_DOC_ICARD_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_ICARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný ID Card (98,4 x 54,0 mm).
        /// </summary>
        public static string MENU_DOC_ICARD_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_ICARD_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný India Legal (8.68 x 14 in).
        /// </summary>
        public static string MENU_DOC_INDIALEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_INDIALEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný India Legal (220 x 355,6 mm).
        /// </summary>
        public static string MENU_DOC_INDIALEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_INDIALEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ledger (11.0 x 16.9 in).
        /// </summary>
        public static string MENU_DOC_LEDGER_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LEDGER_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ledger (279 x 432 mm).
        /// </summary>
        public static string MENU_DOC_LEDGER_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LEDGER_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Legal/Govt Legal (8.5 x 14 in).
        /// </summary>
        public static string MENU_DOC_LEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Legal/Govt Legal (215,9 x 355,6 mm).
        /// </summary>
        public static string MENU_DOC_LEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Letter/Govt Letter (8.5 x 11 in).
        /// </summary>
        public static string MENU_DOC_LETTER_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Letter/Govt Letter (215,9 x 279,4 mm).
        /// </summary>
        public static string MENU_DOC_LETTER_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Letter/Govt Letter Rotation (11x8.5 in).
        /// </summary>
        public static string MENU_DOC_LETTER_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Letter/Govt Letter Rotation (279,4 x 215,9 mm).
        /// </summary>
        public static string MENU_DOC_LETTER_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Long Narrow (4.13 x 9.84 in).
        /// </summary>
        public static string MENU_DOC_LONG_NARROW_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NARROW_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Long Narrow (10.55 x 250 mm).
        /// </summary>
        public static string MENU_DOC_LONG_NARROW_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NARROW_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Long (Normal) (8.27 x 11.81 in).
        /// </summary>
        public static string MENU_DOC_LONG_NORMAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NORMAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Long (Normal) (210 x 300 mm).
        /// </summary>
        public static string MENU_DOC_LONG_NORMAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NORMAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Mexican Legal (8.5 x 14 in).
        /// </summary>
        public static string MENU_DOC_MEXICANLEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_MEXICANLEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Mexican Legal (215,9 x 355,6 mm).
        /// </summary>
        public static string MENU_DOC_MEXICANLEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_MEXICANLEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Post Card 100x148 (3.94x5.83 in).
        /// </summary>
        public static string MENU_DOC_PCARD100_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD100_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Post Card 100x148 (100x148 mm).
        /// </summary>
        public static string MENU_DOC_PCARD100_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD100_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Post Card 148 x 200 (5.83 x 7.87 in).
        /// </summary>
        public static string MENU_DOC_PCARD148_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD148_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Post Card 148 x 200 (148 x 200 mm).
        /// </summary>
        public static string MENU_DOC_PCARD148_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD148_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 2L Photo (5.0 x 7.0 in).
        /// </summary>
        public static string MENU_DOC_PHOTO2L127_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO2L127_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 2L fotografia (127 x 175 mm).
        /// </summary>
        public static string MENU_DOC_PHOTO2L127_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO2L127_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 4.0 x 6.0 in.
        /// </summary>
        public static string MENU_DOC_PHOTO46_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO46_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 100 x 150 mm.
        /// </summary>
        public static string MENU_DOC_PHOTO46_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO46_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný L Photo (3.5 x 5.0 in).
        /// </summary>
        public static string MENU_DOC_PHOTOL89_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTOL89_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný L Photo (89 x 127 mm).
        /// </summary>
        public static string MENU_DOC_PHOTOL89_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTOL89_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 100 dpi.
        /// </summary>
        public static string MENU_RESO_100 {
            get {
                return ResourceManager.GetString("MENU_RESO_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 1,200 dpi.
        /// </summary>
        public static string MENU_RESO_1200 {
            get {
                return ResourceManager.GetString("MENU_RESO_1200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 150 dpi.
        /// </summary>
        public static string MENU_RESO_150 {
            get {
                return ResourceManager.GetString("MENU_RESO_150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 19,200 dpi.
        /// </summary>
        public static string MENU_RESO_19200 {
            get {
                return ResourceManager.GetString("MENU_RESO_19200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 200 dpi.
        /// </summary>
        public static string MENU_RESO_200 {
            get {
                return ResourceManager.GetString("MENU_RESO_200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 2,400 dpi.
        /// </summary>
        public static string MENU_RESO_2400 {
            get {
                return ResourceManager.GetString("MENU_RESO_2400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 300 dpi.
        /// </summary>
        public static string MENU_RESO_300 {
            get {
                return ResourceManager.GetString("MENU_RESO_300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 400 dpi.
        /// </summary>
        public static string MENU_RESO_400 {
            get {
                return ResourceManager.GetString("MENU_RESO_400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 4,800 dpi.
        /// </summary>
        public static string MENU_RESO_4800 {
            get {
                return ResourceManager.GetString("MENU_RESO_4800", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 600 dpi.
        /// </summary>
        public static string MENU_RESO_600 {
            get {
                return ResourceManager.GetString("MENU_RESO_600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný 9,600 dpi.
        /// </summary>
        public static string MENU_RESO_9600 {
            get {
                return ResourceManager.GetString("MENU_RESO_9600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Bulharská.
        /// </summary>
        public static string MENU_ROTATE_BUL {
            get {
                return ResourceManager.GetString("MENU_ROTATE_BUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Čínština (zjednodušená).
        /// </summary>
        public static string MENU_ROTATE_CHN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CHN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Čínština (tradičná).
        /// </summary>
        public static string MENU_ROTATE_CHT {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Česká.
        /// </summary>
        public static string MENU_ROTATE_CZE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dánska.
        /// </summary>
        public static string MENU_ROTATE_DAN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_DAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Holandská.
        /// </summary>
        public static string MENU_ROTATE_DUT {
            get {
                return ResourceManager.GetString("MENU_ROTATE_DUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Anglická.
        /// </summary>
        public static string MENU_ROTATE_ENG {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ENG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Fínska.
        /// </summary>
        public static string MENU_ROTATE_FIN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_FIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Francúzska.
        /// </summary>
        public static string MENU_ROTATE_FRE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_FRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nemecká.
        /// </summary>
        public static string MENU_ROTATE_GER {
            get {
                return ResourceManager.GetString("MENU_ROTATE_GER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Maďarská.
        /// </summary>
        public static string MENU_ROTATE_HUN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_HUN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Italská.
        /// </summary>
        public static string MENU_ROTATE_ITA {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ITA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Japonská.
        /// </summary>
        public static string MENU_ROTATE_JPN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_JPN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kórejská.
        /// </summary>
        public static string MENU_ROTATE_KOR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_KOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nórska.
        /// </summary>
        public static string MENU_ROTATE_NOR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_NOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Polská.
        /// </summary>
        public static string MENU_ROTATE_POL {
            get {
                return ResourceManager.GetString("MENU_ROTATE_POL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Portugalská.
        /// </summary>
        public static string MENU_ROTATE_POR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_POR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rumunská.
        /// </summary>
        public static string MENU_ROTATE_ROM {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ruská.
        /// </summary>
        public static string MENU_ROTATE_RUS {
            get {
                return ResourceManager.GetString("MENU_ROTATE_RUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Španielska.
        /// </summary>
        public static string MENU_ROTATE_SPA {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Slovenská.
        /// </summary>
        public static string MENU_ROTATE_SVK {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SVK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Švédska.
        /// </summary>
        public static string MENU_ROTATE_SWE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SWE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Turecká.
        /// </summary>
        public static string MENU_ROTATE_TRK {
            get {
                return ResourceManager.GetString("MENU_ROTATE_TRK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Truecolor (24 bits).
        /// </summary>
        public static string MENU_SCANTYPE_24BITS {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_24BITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Auto.
        /// </summary>
        public static string MENU_SCANTYPE_AUTO {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Čiernobiela.
        /// </summary>
        public static string MENU_SCANTYPE_BW {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_BW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Difuzné.
        /// </summary>
        public static string MENU_SCANTYPE_ERRDIFF {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_ERRDIFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Sivotónová (8 bits).
        /// </summary>
        public static string MENU_SCANTYPE_TGRAY8 {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_TGRAY8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dokument.
        /// </summary>
        public static string PRESET_DOCUMENT {
            get {
                return ResourceManager.GetString("PRESET_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Photo.
        /// </summary>
        public static string PRESET_PHOTO {
            get {
                return ResourceManager.GetString("PRESET_PHOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Text and Image.
        /// </summary>
        public static string PRESET_TEXT {
            get {
                return ResourceManager.GetString("PRESET_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Web.
        /// </summary>
        public static string PRESET_WEB {
            get {
                return ResourceManager.GetString("PRESET_WEB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ostatné.
        /// </summary>
        public static string TAB_ADDTIONALFUNCTIONS {
            get {
                return ResourceManager.GetString("TAB_ADDTIONALFUNCTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obraz &amp; Čiernobiela.
        /// </summary>
        public static string TAB_BWIMAGEQUALITY {
            get {
                return ResourceManager.GetString("TAB_BWIMAGEQUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Dorez. &amp; Vypl.
        /// </summary>
        public static string TAB_DOCCORRECTION {
            get {
                return ResourceManager.GetString("TAB_DOCCORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Posúv.
        /// </summary>
        public static string TAB_FEEDCONTROL {
            get {
                return ResourceManager.GetString("TAB_FEEDCONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zvýraznenie okrajov&amp;Postrack.
        /// </summary>
        public static string TAB_IMAGEENHANCE {
            get {
                return ResourceManager.GetString("TAB_IMAGEENHANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Obraz.
        /// </summary>
        public static string TAB_IMAGEQUALITY {
            get {
                return ResourceManager.GetString("TAB_IMAGEQUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Detekcia dokumentu.
        /// </summary>
        public static string TAB_PAPERDETECTION {
            get {
                return ResourceManager.GetString("TAB_PAPERDETECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Podávanie papiera.
        /// </summary>
        public static string TAB_PAPERHANDLING {
            get {
                return ResourceManager.GetString("TAB_PAPERHANDLING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rozpoznanie.
        /// </summary>
        public static string TAB_RECOGNITION {
            get {
                return ResourceManager.GetString("TAB_RECOGNITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zadné strany neskenuje.
        /// </summary>
        public static string TT_1SHEET {
            get {
                return ResourceManager.GetString("TT_1SHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skení obrázky na jednu stranu so snímkou obidvoch okrajových otočí.
        /// </summary>
        public static string TT_1TO2 {
            get {
                return ResourceManager.GetString("TT_1TO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skenuje skenovaciu plochu dole a nahor.
        /// </summary>
        public static string TT_2IN1 {
            get {
                return ResourceManager.GetString("TT_2IN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skenuje obe strany papiera.
        /// </summary>
        public static string TT_2SIDEDSCAN {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skenuje obidve strany papiera.
        ///Detekcia predĺženého papiera a veľkosti papiera závisí na ovládaču skenovania skenera.
        ///Predĺžené papiere: Potrebná dĺžka detekcia předĺženého papiera je päť alebo viac.
        /// </summary>
        public static string TT_2SIDEDSCAN_WITHFEEDER {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skenuje obidve strany. Detekcia predĺženého papiera a veľkosti papiera závisí na ovládaču skenovania. Predĺžené papiere: Potrebná dĺžka detekcia predĺženého papiera je päť alebo viac.
        /// </summary>
        public static string TT_2SIDEDSCAN_WITHSLOT {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN_WITHSLOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pridať profil.
        /// </summary>
        public static string TT_ADDPROFILE {
            get {
                return ResourceManager.GetString("TT_ADDPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Rozšírené nastavenia.
        /// </summary>
        public static string TT_ADVANCEDSETTING {
            get {
                return ResourceManager.GetString("TT_ADVANCEDSETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vyberte oblasť.
        /// </summary>
        public static string TT_AREASIZE {
            get {
                return ResourceManager.GetString("TT_AREASIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zistí automaticky iba čiernobielu zistiteľnú farbu a rozlíši farbu od siedmich farieb pozadia (bez múru, biely, modrý, zelený, červený, žltý, zlatý).
        /// </summary>
        public static string TT_AUTOCOLORDETECT_MONOCOLOR {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_MONOCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zistí automaticky iba sivotónovú zistiteľnú farbu a rozlíši farbu od siedmich farieb pozadia (bez múru, biely, modrý, zelený, červený, žltý, zlatý).
        /// </summary>
        public static string TT_AUTOCOLORDETECT_MONOGRAY {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_MONOGRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Upravuje detekciu pozadia. Použite túto funkciu na skenovanie dokumentu s pozaďím, ktorý je iný ako nastavený, alebo na nastavenie rôznych pozadí: Zistiteľné farby sa menia rôzne pre farebné snímanie, sivotónové snímanie, a čierné a biele snímanie.
        /// </summary>
        public static string TT_AUTOCOLORDETECT_TITLE {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skenuje dokument do obrazu obdĺžnika. To je efektívne na orezanie chyby, ak je dokument vo vnútri čierneho pozadia.
        /// </summary>
        public static string TT_AUTOCROP {
            get {
                return ResourceManager.GetString("TT_AUTOCROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zistí nakloniteľný uhol dokumentu pri skenovaní a vykoná skosenie obrazu. Táto funkcia je efektívna pri orezaní dokumenty pri pokrivení. Funkcia skosenia je výkonná pri skenovacích obrazoch dokumentov ale je kontraproduktívna pri skenovacích obrazoch dokumentov ale je kontraproduktívna pri skenovacích obrazoch, o ktorých nieje známe, či vyžadujú zmenu. Pri skenovaní vzdialených obrazov, vezmite do úvahy možnosť funkcie zakázať skosenie.
        ///Nakoľko táto funkcia je výkonná pri orezaní obrazov s pokrivením, mala by sa použiť na orezanie funkcie čo je orezávanie chyby.
        /// </summary>
        public static string TT_AUTODESKEW {
            get {
                return ResourceManager.GetString("TT_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Táto funkcia sa používa na otočenie každého obrazu do svojho správneho smeru podľa výsledkov čítania textu. Ak sa porovná obraz pretočený tou istou funkciou, ktorá sa používa spolu s pretočením jazyka otočiť na jej pretočenie je správnym smerom.
        /// </summary>
        public static string TT_AUTOROTATE {
            get {
                return ResourceManager.GetString("TT_AUTOROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ak chcete nastaviť nasledujúce položky, pre možnosť Čiarový kód sa vyžaduje číslovanie stránok uvedené v Extended Settings - Scanning Parameters pre typ Číslovanie strán nastavit na stranu Horný alebo Konec stránky.
        /// </summary>
        public static string TT_AUTOROTATE_LANG {
            get {
                return ResourceManager.GetString("TT_AUTOROTATE_LANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zistí čiarové kódy na načítanom dokumente.
        /// </summary>
        public static string TT_BARCODE {
            get {
                return ResourceManager.GetString("TT_BARCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Funkciu skenovania je možné otočiť z každého rohu dokumentu. Potom skenuje obraz s väčšou hrúbkou, čím sa línie zosilnia, čoho dôsledkom je zhoršenie znakov.
        /// </summary>
        public static string TT_BLURREDCHARACTER {
            get {
                return ResourceManager.GetString("TT_BLURREDCHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zhrubnúť čiernobiele línie obrazu.
        /// </summary>
        public static string TT_BOLD {
            get {
                return ResourceManager.GetString("TT_BOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Jas&amp;Kontrast.
        /// </summary>
        public static string TT_BRICONT {
            get {
                return ResourceManager.GetString("TT_BRICONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Invertuje čiernobielu detekciu, ktorá SA obráti farebnú stranu.
        /// </summary>
        public static string TT_BW_INVENSION {
            get {
                return ResourceManager.GetString("TT_BW_INVENSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Usporiada hodnotu zdrojového príslušenstva na skenovaciu analýzu.
        /// </summary>
        public static string TT_BW_LEVEL {
            get {
                return ResourceManager.GetString("TT_BW_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Funkcia Predĺžené papiere tlačí strany na tvrdosť. Na použitie funkcie slipsheet a strany môžu byť opísané, v každom prípade možnosti, ktoré dohodol skener by sa mal použiť na prezentáciu slipsheets. Pre stránky, ktoré nebudú načítané prenasledovateľ by mal základňa na ovládanie analýzy dĺžky. Niektoré predĺžené funkcie nebudu fungovať s funkciou slipsheet, ako je automatické vyrovnávanie, pre viac detailov sa pozrite Adryot „Prehliadka predĺžených funkcií“.
        /// </summary>
        public static string TT_CARRIERSHEET {
            get {
                return ResourceManager.GetString("TT_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Položiť spektrálnu sadu farby na trojfarebnej analýze.
        /// </summary>
        public static string TT_CD_BLUE {
            get {
                return ResourceManager.GetString("TT_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Položiť spektrálnu sadu farby na trojfarebnej analýze.
        /// </summary>
        public static string TT_CD_GREEN {
            get {
                return ResourceManager.GetString("TT_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstraňuje alebo zachováva olej na skenovacom obraze. Na odstránenie oleja vyberte skenovanie v 64bitovej analýze farby, vyberte spektrálny filter na zdôraznenie jeho naftovej analýzy, nastavte pomer rýchlostí na rýchle. Zachovanie oleja na odstránenie jeho skenovania v čiernobielej analýze, vyberte Dither, a nastavte pomer rýchlosti na pomalý.
        /// </summary>
        public static string TT_CD_LEAVEDARKCOLOR {
            get {
                return ResourceManager.GetString("TT_CD_LEAVEDARKCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Čierna a biela čiara na odstránenie z obrazu.
        /// </summary>
        public static string TT_CD_LEVEL {
            get {
                return ResourceManager.GetString("TT_CD_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zaobchádza jednotlivo s každým pixelom skenovania. Tiež zabezpečuje informácie o spektralnej oblasti.
        /// </summary>
        public static string TT_CD_PALETTE {
            get {
                return ResourceManager.GetString("TT_CD_PALETTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Položiť spektrálnu sadu farby na trojfarebnej analýze.
        /// </summary>
        public static string TT_CD_RED {
            get {
                return ResourceManager.GetString("TT_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstraňuje vybranú farbu na skenovacom obraze.
        /// </summary>
        public static string TT_COLORDROP {
            get {
                return ResourceManager.GetString("TT_COLORDROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Korektuje farebné tóny obrazu.
        /// </summary>
        public static string TT_COLORTONE {
            get {
                return ResourceManager.GetString("TT_COLORTONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Je možné skenovať dokumenty v rôznych veľkostiach zmiešané spoločne. Počet dokumentov v rôznych veľkostiach, ktoré je možné skenovať spoločne sa môže líšiť v závisloti od ovládača skenovania.
        /// </summary>
        public static string TT_CONTINUOUS {
            get {
                return ResourceManager.GetString("TT_CONTINUOUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Na skenovanie zmiešaných dokumentov v rôznych geometriách A priorita zodpovedá &quot;A3 + A4&quot;. Vyberte volbu Stránky na zadné strany na podávači, na skenovanie lícovej strany a zadnej strany dokumentov v rovnakom čase.
        /// </summary>
        public static string TT_CONTINUOUS_WITHFEEDER {
            get {
                return ResourceManager.GetString("TT_CONTINUOUS_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odhaliť papier a inicializovať stránkovanie analýzy trasy.
        /// </summary>
        public static string TT_DEFAULT {
            get {
                return ResourceManager.GetString("TT_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vymažte nastavenia zvoleného profilu.
        /// </summary>
        public static string TT_DELETEPROFILE {
            get {
                return ResourceManager.GetString("TT_DELETEPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Normálnym skenovaním prázdnych stránok sa ignoruje, ale ich počet sa nezasiela na ovládač. V prostriedku výhľadu, ak je táto vlastnosť aplikovaná na celú série obrazov iba prvej strany celej série obrazov sa skenuje tiež.
        /// </summary>
        public static string TT_DISCARDBLANKPAGE {
            get {
                return ResourceManager.GetString("TT_DISCARDBLANKPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vyberte veľkosť zo zoznamu rozwijane.
        /// </summary>
        public static string TT_DOCSIZE {
            get {
                return ResourceManager.GetString("TT_DOCSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zachová aktualizované informácie o veľkosti dokumentu.
        /// </summary>
        public static string TT_DS_DELETE {
            get {
                return ResourceManager.GetString("TT_DS_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nastavuje výšku dokumentu na uloženie.
        /// </summary>
        public static string TT_DS_HEIGHT {
            get {
                return ResourceManager.GetString("TT_DS_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Aktualizuje informácie o zvolenej veľkosti dokumentu a opúšťa dialógové okno.
        /// </summary>
        public static string TT_DS_OK {
            get {
                return ResourceManager.GetString("TT_DS_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Uloží informáciu o dokumente Definovaná veľkosť v počítači, a otvorí Položiť názov dialógového okna.
        /// </summary>
        public static string TT_DS_SAVE {
            get {
                return ResourceManager.GetString("TT_DS_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Prezerá názov dokumentu a pri uložení prepisuje ho.
        /// </summary>
        public static string TT_DS_SIZENAME {
            get {
                return ResourceManager.GetString("TT_DS_SIZENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Udáva šírku dokumentu na uloženie.
        /// </summary>
        public static string TT_DS_WIDTH {
            get {
                return ResourceManager.GetString("TT_DS_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zvýraznenie čiarových línií na okraji. Táta funkcia je efektívna na oddelenie textu od hornej strany alebo okraja.
        /// </summary>
        public static string TT_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("TT_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Skenuje všetky oblasti obrazu a vyplňuje bez snímaného obrazu vybranou farbu. V plnej správe plochy, nemusí sa vôbec použiť Premiestnenie okraja.
        /// </summary>
        public static string TT_EDGEFILL {
            get {
                return ResourceManager.GetString("TT_EDGEFILL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vyplňuje skenovacie oblasti a vyberá farbu. Podomietkové okraje nemusia byť použité.
        /// </summary>
        public static string TT_EDGEFILL2 {
            get {
                return ResourceManager.GetString("TT_EDGEFILL2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Nastavuje pomer rýchlosti difuzného skenovania. Spracovanie rýchlosti pomalého/ rýchleho postuhu by malo byť v závislosti od aplikácie zvolené.
        /// </summary>
        public static string TT_ERRDIFADJUST {
            get {
                return ResourceManager.GetString("TT_ERRDIFADJUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Kompresia JPEG skenovaného obrazu môže byť zvolená podľa možností &quot;Priorita veľkosti signálu&quot; alebo &quot;Priorita kvality obrazu&quot;. Keďže možnosti menu snímanie záleží na aplikácií, je nemožné zvoliť,  ktorá možnosť je vhodnejšia na skenovanie.
        /// </summary>
        public static string TT_JPEGCOMPRESSION {
            get {
                return ResourceManager.GetString("TT_JPEGCOMPRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Preskakuje predĺžené analýzy papiera. Tento element rozpoznáva predĺžené papiere. Ak sa odstráni zaršktnutím tejto umiestnenky, skener rozpozná predĺžené papiere rovnako ako papiere štandardnej dĺžky.
        /// </summary>
        public static string TT_LENGTHDETECT {
            get {
                return ResourceManager.GetString("TT_LENGTHDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Usporiada okraj obrazu.
        /// </summary>
        public static string TT_MARGIN {
            get {
                return ResourceManager.GetString("TT_MARGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Premiesta obraz vo svojej póle, kompenzuje zmenu v konečnej oblasti okraja a premiestňuje obraz na ploche. Predĺžené okraje sa nedajú premiestniť, hoci sa na nich vykonali zmeny.
        /// </summary>
        public static string TT_MARGIN_REVERSE {
            get {
                return ResourceManager.GetString("TT_MARGIN_REVERSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zabraňuj obrazcovému efektu rastra nastavením smeru prameňa. Zníženie mora by zvyčajne malo byť nastavené do YES pri skenovaní vytlačením.
        /// </summary>
        public static string TT_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("TT_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Detekuje viacnásobné nasadenia.
        /// </summary>
        public static string TT_MULTIFEEDDETECT {
            get {
                return ResourceManager.GetString("TT_MULTIFEEDDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Bude redukovať hluk na predĺžených obrazoch.
        /// </summary>
        public static string TT_NOISEREDUCE {
            get {
                return ResourceManager.GetString("TT_NOISEREDUCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Definuje jednotlivý pixel pre čierno-biele a sivotónové skenovanie v závislosti od urovne detekcie hrany.
        /// </summary>
        public static string TT_PIXELSIZE {
            get {
                return ResourceManager.GetString("TT_PIXELSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Položiť plastovú kartu na snímaciu jednotku plastovej karty. Ak nestojíte, skenujete až po okraj karty.
        /// </summary>
        public static string TT_PLASTICCARD {
            get {
                return ResourceManager.GetString("TT_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Vloží ručne do skenovacej oblasti predchádzajúce skenovanie náhľadu a nastaví oblasť skenovania.
        /// </summary>
        public static string TT_PRESCAN {
            get {
                return ResourceManager.GetString("TT_PRESCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zobrazuje náhľad skenovacej analýzy. Tento prvok je len informácia.
        /// </summary>
        public static string TT_PREVIEW {
            get {
                return ResourceManager.GetString("TT_PREVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstráni skenoavný obraz cez dieru, ktorá je perforovaná diera podávacou. Na odstránenie obrazu skenoavnej diry použite chromatickú diernu hru. Prvok rýchlosti auto chromatic piercing by mal byť zvyčajne nastavený na YES, schopnosť piercingu môže byť rozdielna v závislosti od typu pozadia, analýzy dokumentu a analýzy vlhkosti pokožky.
        /// </summary>
        public static string TT_PUNCHHOLE {
            get {
                return ResourceManager.GetString("TT_PUNCHHOLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstraňuje hluk v okraji obrazu.
        /// </summary>
        public static string TT_REDUCENOISE {
            get {
                return ResourceManager.GetString("TT_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Odstráni pozadie dokumentu.
        /// </summary>
        public static string TT_REMOVEBACKGROUND {
            get {
                return ResourceManager.GetString("TT_REMOVEBACKGROUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Na odstránenie línie analýzy z obrazu.
        /// </summary>
        public static string TT_REMOVELINE {
            get {
                return ResourceManager.GetString("TT_REMOVELINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Pretáča obraz analýzy.
        /// </summary>
        public static string TT_ROTATEIMAGE {
            get {
                return ResourceManager.GetString("TT_ROTATEIMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Uloží profil s novým meniom.
        /// </summary>
        public static string TT_SAVEASPROFILE {
            get {
                return ResourceManager.GetString("TT_SAVEASPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Uloží vybraný menový profil s aktualizovaným nastavením.
        /// </summary>
        public static string TT_SAVEPROFILE {
            get {
                return ResourceManager.GetString("TT_SAVEPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Usporiada rozlíšenie analýzy z názvu analýzy.
        /// </summary>
        public static string TT_SCANRESO {
            get {
                return ResourceManager.GetString("TT_SCANRESO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zostavuje farebný mód analýzy.
        /// </summary>
        public static string TT_SCANTYPE {
            get {
                return ResourceManager.GetString("TT_SCANTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Preskočí čiarový obraz v analýze skenovania. Už neponúkne prázdny obraz.
        /// </summary>
        public static string TT_SKIPBLANK {
            get {
                return ResourceManager.GetString("TT_SKIPBLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Plynulé nastavenia skenovacích text. Ak sa urovnávajú funkcie, skenované stránky sa zmenia plynule.
        /// </summary>
        public static string TT_SMOOTHING {
            get {
                return ResourceManager.GetString("TT_SMOOTHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Spustí skenovanie s nastavením aktuálneho profilu.
        /// </summary>
        public static string TT_START {
            get {
                return ResourceManager.GetString("TT_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zmenší skenovací náhľad.
        /// </summary>
        public static string TT_ZOOMIN {
            get {
                return ResourceManager.GetString("TT_ZOOMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Zväčší náhľad skenovania.
        /// </summary>
        public static string TT_ZOOMOUT {
            get {
                return ResourceManager.GetString("TT_ZOOMOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Page.
        /// </summary>
        public static string TX_PAGE {
            get {
                return ResourceManager.GetString("TX_PAGE", resourceCulture);
            }
        }
    }
}
