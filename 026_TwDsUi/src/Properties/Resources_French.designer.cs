namespace TwDsUi.Properties {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée, entre autres choses, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources_French {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources_French() {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TwDsUi.Properties.Resources.French", typeof(Resources_French).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        ///   Recherche une chaîne localisée semblable à R/V.
        /// </summary>
        public static string BASIC_2SIDED {
            get {
                return ResourceManager.GetString("BASIC_2SIDED", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Luminosité.
        /// </summary>
        public static string BASIC_BRIGHTNESS {
            get {
                return ResourceManager.GetString("BASIC_BRIGHTNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contraste.
        /// </summary>
        public static string BASIC_CONTRAST {
            get {
                return ResourceManager.GetString("BASIC_CONTRAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille de document.
        /// </summary>
        public static string BASIC_DOCUMENTSIZE {
            get {
                return ResourceManager.GetString("BASIC_DOCUMENTSIZE", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inch.
        /// </summary>
        public static string BASIC_INCH {
            get {
                return ResourceManager.GetString("BASIC_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inch.
        /// </summary>
        public static string BASIC_INCHES {
            get {
                return ResourceManager.GetString("BASIC_INCHES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à mm.
        /// </summary>
        public static string BASIC_MM {
            get {
                return ResourceManager.GetString("BASIC_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pixel.
        /// </summary>
        public static string BASIC_PIXELS {
            get {
                return ResourceManager.GetString("BASIC_PIXELS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résolution.
        /// </summary>
        public static string BASIC_RESOLUTION {
            get {
                return ResourceManager.GetString("BASIC_RESOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de numérisation.
        /// </summary>
        public static string BASIC_SCANTYPE {
            get {
                return ResourceManager.GetString("BASIC_SCANTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglage avancé.
        /// </summary>
        public static string BTN_ADVSETTING {
            get {
                return ResourceManager.GetString("BTN_ADVSETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        public static string BTN_CANCEL {
            get {
                return ResourceManager.GetString("BTN_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Continuer.
        /// </summary>
        public static string BTN_CONTINUE {
            get {
                return ResourceManager.GetString("BTN_CONTINUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Defaut.
        /// </summary>
        public static string BTN_DEFAULT {
            get {
                return ResourceManager.GetString("BTN_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer.
        /// </summary>
        public static string BTN_DELETE {
            get {
                return ResourceManager.GetString("BTN_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin.
        /// </summary>
        public static string BTN_FINISH {
            get {
                return ResourceManager.GetString("BTN_FINISH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        public static string BTN_NO {
            get {
                return ResourceManager.GetString("BTN_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        public static string BTN_OK {
            get {
                return ResourceManager.GetString("BTN_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        public static string BTN_OK2 {
            get {
                return ResourceManager.GetString("BTN_OK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations Preanalyse.
        /// </summary>
        public static string BTN_PRESCAN {
            get {
                return ResourceManager.GetString("BTN_PRESCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder.
        /// </summary>
        public static string BTN_SAVE {
            get {
                return ResourceManager.GetString("BTN_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder dans un nouveau profil.
        /// </summary>
        public static string BTN_SAVENEWPROFILE {
            get {
                return ResourceManager.GetString("BTN_SAVENEWPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ecraser.
        /// </summary>
        public static string BTN_SAVEOVERWRITE {
            get {
                return ResourceManager.GetString("BTN_SAVEOVERWRITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démarrer.
        /// </summary>
        public static string BTN_START {
            get {
                return ResourceManager.GetString("BTN_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        public static string BTN_YES {
            get {
                return ResourceManager.GetString("BTN_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditions d&apos;arrêt.
        /// </summary>
        public static string CAPTION_CDDLG {
            get {
                return ResourceManager.GetString("CAPTION_CDDLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définir la taille de la page personnalisée.
        /// </summary>
        public static string CAPTION_CUSTOMSIZE {
            get {
                return ResourceManager.GetString("CAPTION_CUSTOMSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de l&apos;avancement.
        /// </summary>
        public static string CAPTION_PROGDLG {
            get {
                return ResourceManager.GetString("CAPTION_PROGDLG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Phototégraphies.
        /// </summary>
        public static string FUNC_1SHEET_TITLE {
            get {
                return ResourceManager.GetString("FUNC_1SHEET_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un par page.
        /// </summary>
        public static string FUNC_1TO2 {
            get {
                return ResourceManager.GetString("FUNC_1TO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres 2en1.
        /// </summary>
        public static string FUNC_2IN1 {
            get {
                return ResourceManager.GetString("FUNC_2IN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Direction.
        /// </summary>
        public static string FUNC_2IN1_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_2IN1_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Côtés longs (À 180 degrés).
        /// </summary>
        public static string FUNC_2IN1_LONG {
            get {
                return ResourceManager.GetString("FUNC_2IN1_LONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Côtés courts.
        /// </summary>
        public static string FUNC_2IN1_SHORT {
            get {
                return ResourceManager.GetString("FUNC_2IN1_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes les zones.
        /// </summary>
        public static string FUNC_AREA_ALL {
            get {
                return ResourceManager.GetString("FUNC_AREA_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autres Taille.
        /// </summary>
        public static string FUNC_AREA_CUSTOM {
            get {
                return ResourceManager.GetString("FUNC_AREA_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hauteur.
        /// </summary>
        public static string FUNC_AREA_HIGHT {
            get {
                return ResourceManager.GetString("FUNC_AREA_HIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone pour sélectionner.
        /// </summary>
        public static string FUNC_AREA_SELECT_ALL {
            get {
                return ResourceManager.GetString("FUNC_AREA_SELECT_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglage.
        /// </summary>
        public static string FUNC_AREA_UNIT {
            get {
                return ResourceManager.GetString("FUNC_AREA_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur.
        /// </summary>
        public static string FUNC_AREA_WIDTH {
            get {
                return ResourceManager.GetString("FUNC_AREA_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de détection Noir.
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_MONOCOLOR {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_MONOCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de détection Monochromeaitre.
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_MONOGRAY {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_MONOGRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de détection automatique de couleur.
        /// </summary>
        public static string FUNC_AUTOCOLORDETECT_TITLE {
            get {
                return ResourceManager.GetString("FUNC_AUTOCOLORDETECT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglage de recadrage automatique.
        /// </summary>
        public static string FUNC_AUTOCROP {
            get {
                return ResourceManager.GetString("FUNC_AUTOCROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désalignement automatique.
        /// </summary>
        public static string FUNC_AUTODESKEW {
            get {
                return ResourceManager.GetString("FUNC_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rotation automatique.
        /// </summary>
        public static string FUNC_AUTOROTATE {
            get {
                return ResourceManager.GetString("FUNC_AUTOROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lecture code barre.
        /// </summary>
        public static string FUNC_BARCODE {
            get {
                return ResourceManager.GetString("FUNC_BARCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone de recherche :.
        /// </summary>
        public static string FUNC_BARCODE_AREA {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remarques :.
        /// </summary>
        public static string FUNC_BARCODE_NOTES {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_NOTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de code Barre:.
        /// </summary>
        public static string FUNC_BARCODE_TYPE {
            get {
                return ResourceManager.GetString("FUNC_BARCODE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caractères un peu brouillés&apos;.
        /// </summary>
        public static string FUNC_BLURREDCHARACTER {
            get {
                return ResourceManager.GetString("FUNC_BLURREDCHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gras.
        /// </summary>
        public static string FUNC_BOLD {
            get {
                return ResourceManager.GetString("FUNC_BOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inverser Noir &amp; Blanc.
        /// </summary>
        public static string FUNC_BW_INVERSION {
            get {
                return ResourceManager.GetString("FUNC_BW_INVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable to Noir &amp; Blanc Paramètres niveau.
        /// </summary>
        public static string FUNC_BW_LEVEL_TITLE {
            get {
                return ResourceManager.GetString("FUNC_BW_LEVEL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglage feuille porteuse.
        /// </summary>
        public static string FUNC_CARRIERSHEET {
            get {
                return ResourceManager.GetString("FUNC_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bleu.
        /// </summary>
        public static string FUNC_CD_BLUE {
            get {
                return ResourceManager.GetString("FUNC_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vert.
        /// </summary>
        public static string FUNC_CD_GREEN {
            get {
                return ResourceManager.GetString("FUNC_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau.
        /// </summary>
        public static string FUNC_CD_LEVEL {
            get {
                return ResourceManager.GetString("FUNC_CD_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rouge.
        /// </summary>
        public static string FUNC_CD_RED {
            get {
                return ResourceManager.GetString("FUNC_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Correction caractère.
        /// </summary>
        public static string FUNC_CHARACTERCORRECTION {
            get {
                return ResourceManager.GetString("FUNC_CHARACTERCORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Noir.
        /// </summary>
        public static string FUNC_COLOR_BLACK {
            get {
                return ResourceManager.GetString("FUNC_COLOR_BLACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à environnement.
        /// </summary>
        public static string FUNC_COLOR_SURROUNDING {
            get {
                return ResourceManager.GetString("FUNC_COLOR_SURROUNDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Blanc.
        /// </summary>
        public static string FUNC_COLOR_WHITE {
            get {
                return ResourceManager.GetString("FUNC_COLOR_WHITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur d&apos;omission.
        /// </summary>
        public static string FUNC_COLORDROP {
            get {
                return ResourceManager.GetString("FUNC_COLORDROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de régalge de gamma.
        /// </summary>
        public static string FUNC_COLORTONE_GAMMA {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_GAMMA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone claire.
        /// </summary>
        public static string FUNC_COLORTONE_HIGHLIGHT {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_HIGHLIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone sombre.
        /// </summary>
        public static string FUNC_COLORTONE_SHADOW {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_SHADOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres réglage de tonalité.
        /// </summary>
        public static string FUNC_COLORTONE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_COLORTONE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Séparateur de pager.
        /// </summary>
        public static string FUNC_CONTINUOUS_AUTO {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intervalle de délai d&apos;attente.
        /// </summary>
        public static string FUNC_CONTINUOUS_DELAY {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_DELAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Normal.
        /// </summary>
        public static string FUNC_CONTINUOUS_MANUAL {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_MANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redémarrer numériser même s&apos;il ne reste aucun papier.
        /// </summary>
        public static string FUNC_CONTINUOUS_RESTART {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_RESTART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attendre reprise.
        /// </summary>
        public static string FUNC_CONTINUOUS_TIMEOUT {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de numérisation continue.
        /// </summary>
        public static string FUNC_CONTINUOUS_TITLE {
            get {
                return ResourceManager.GetString("FUNC_CONTINUOUS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglage du recadrage.
        /// </summary>
        public static string FUNC_CROPPING {
            get {
                return ResourceManager.GetString("FUNC_CROPPING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglage enlever page blanche.
        /// </summary>
        public static string FUNC_DISCARDBLANKPAGE {
            get {
                return ResourceManager.GetString("FUNC_DISCARDBLANKPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accentuation des bords.
        /// </summary>
        public static string FUNC_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("FUNC_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone de remplissage.
        /// </summary>
        public static string FUNC_EDGEFILL_FILLAREA {
            get {
                return ResourceManager.GetString("FUNC_EDGEFILL_FILLAREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de remplissage du bord.
        /// </summary>
        public static string FUNC_EDGEFILL_TITLE {
            get {
                return ResourceManager.GetString("FUNC_EDGEFILL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille du pixel : .
        /// </summary>
        public static string FUNC_ERRDIFADJUST_TITLE {
            get {
                return ResourceManager.GetString("FUNC_ERRDIFADJUST_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hauteur.
        /// </summary>
        public static string FUNC_HEIGHT {
            get {
                return ResourceManager.GetString("FUNC_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglage compresion JPEG.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille de données estimée : .
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_DATASIZE {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_DATASIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plus de compression &lt;==&gt; Plus de qualité d&apos;image.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_NOTES {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_NOTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plus compressées.
        /// </summary>
        public static string FUNC_JPEGCOMPRESSION_SMALL {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMPRESSION_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moins compressées.
        /// </summary>
        public static string FUNC_JPEGCOMRRESSION_LARGE {
            get {
                return ResourceManager.GetString("FUNC_JPEGCOMRRESSION_LARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres dispositif.
        /// </summary>
        public static string FUNC_LAYOUT {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limites de Direction.
        /// </summary>
        public static string FUNC_LAYOUT_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Côtés longs (À 180 degrés).
        /// </summary>
        public static string FUNC_LAYOUT_LONG {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_LONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Côtés courts.
        /// </summary>
        public static string FUNC_LAYOUT_SHORT {
            get {
                return ResourceManager.GetString("FUNC_LAYOUT_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conserver la couleur du background.
        /// </summary>
        public static string FUNC_LEAVEDARKCOLOR {
            get {
                return ResourceManager.GetString("FUNC_LEAVEDARKCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détection de longueur.
        /// </summary>
        public static string FUNC_LENGTHDETECT {
            get {
                return ResourceManager.GetString("FUNC_LENGTHDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau.
        /// </summary>
        public static string FUNC_LEVEL {
            get {
                return ResourceManager.GetString("FUNC_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Auto.
        /// </summary>
        public static string FUNC_LEVEL_AUTO {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Normal.
        /// </summary>
        public static string FUNC_LEVEL_CUSTOM {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Haut.
        /// </summary>
        public static string FUNC_LEVEL_HIGH {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_HIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bas .
        /// </summary>
        public static string FUNC_LEVEL_LOW {
            get {
                return ResourceManager.GetString("FUNC_LEVEL_LOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marge réglage unité.
        /// </summary>
        public static string FUNC_MARGIN_TITLE {
            get {
                return ResourceManager.GetString("FUNC_MARGIN_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Minutes.
        /// </summary>
        public static string FUNC_MINUTES {
            get {
                return ResourceManager.GetString("FUNC_MINUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réduction Moiré.
        /// </summary>
        public static string FUNC_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("FUNC_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Multi alimentation.
        /// </summary>
        public static string FUNC_MULTIFEED {
            get {
                return ResourceManager.GetString("FUNC_MULTIFEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglage réduction bruit.
        /// </summary>
        public static string FUNC_NOISEREDUCE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_NOISEREDUCE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun.
        /// </summary>
        public static string FUNC_NONE {
            get {
                return ResourceManager.GetString("FUNC_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte plastique.
        /// </summary>
        public static string FUNC_PLASTICCARD {
            get {
                return ResourceManager.GetString("FUNC_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Effacer la couleur de remplissage.
        /// </summary>
        public static string FUNC_PUNCHHOLE_FILLCOLOR {
            get {
                return ResourceManager.GetString("FUNC_PUNCHHOLE_FILLCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres d&apos;état à effacer.
        /// </summary>
        public static string FUNC_PUNCHHOLE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_PUNCHHOLE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voti.
        /// </summary>
        public static string FUNC_RECT_BOTTOM {
            get {
                return ResourceManager.GetString("FUNC_RECT_BOTTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gauche.
        /// </summary>
        public static string FUNC_RECT_LEFT {
            get {
                return ResourceManager.GetString("FUNC_RECT_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Droit.
        /// </summary>
        public static string FUNC_RECT_RIGHT {
            get {
                return ResourceManager.GetString("FUNC_RECT_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supérieur.
        /// </summary>
        public static string FUNC_RECT_TOP {
            get {
                return ResourceManager.GetString("FUNC_RECT_TOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réduction bruit.
        /// </summary>
        public static string FUNC_REDUCENOISE {
            get {
                return ResourceManager.GetString("FUNC_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Direction.
        /// </summary>
        public static string FUNC_REMOVELINE_DIRECTION {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Horizontal.
        /// </summary>
        public static string FUNC_REMOVELINE_HORIZONAL {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_HORIZONAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pression du traceur de ligne.
        /// </summary>
        public static string FUNC_REMOVELINE_LINEJUDGE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_LINEJUDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interval.
        /// </summary>
        public static string FUNC_REMOVELINE_MAXCREARANCE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_MAXCREARANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur minimum.
        /// </summary>
        public static string FUNC_REMOVELINE_MINLENGTH {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_MINLENGTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglage d&apos;effacement de ligne.
        /// </summary>
        public static string FUNC_REMOVELINE_TITLE {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Verital.
        /// </summary>
        public static string FUNC_REMOVELINE_VERTICAL {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_VERTICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vertical &amp; Horizontal.
        /// </summary>
        public static string FUNC_REMOVELINE_VH {
            get {
                return ResourceManager.GetString("FUNC_REMOVELINE_VH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglage effacement d&apos;arrière plan.
        /// </summary>
        public static string FUNC_REMVBACGROUND {
            get {
                return ResourceManager.GetString("FUNC_REMVBACGROUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rotation d&apos;image.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_0 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 180 degrés (inversion).
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_180 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 270 degrés.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_270 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_270", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 90 degrés.
        /// </summary>
        public static string FUNC_ROTATE_IMAGE_90 {
            get {
                return ResourceManager.GetString("FUNC_ROTATE_IMAGE_90", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Langue.
        /// </summary>
        public static string FUNC_ROTATELANG {
            get {
                return ResourceManager.GetString("FUNC_ROTATELANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secondes.
        /// </summary>
        public static string FUNC_SECONDS {
            get {
                return ResourceManager.GetString("FUNC_SECONDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille du nom.
        /// </summary>
        public static string FUNC_SIZENAME {
            get {
                return ResourceManager.GetString("FUNC_SIZENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultat du traitement.
        /// </summary>
        public static string FUNC_SKIPBLANK_RESULT {
            get {
                return ResourceManager.GetString("FUNC_SKIPBLANK_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres d&apos;ignorer les pages vides.
        /// </summary>
        public static string FUNC_SKIPBLANK_TITLE {
            get {
                return ResourceManager.GetString("FUNC_SKIPBLANK_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur d&apos;arrière plan.
        /// </summary>
        public static string FUNC_SMOOTHING_BGCOLOR {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_BGCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Traverser.
        /// </summary>
        public static string FUNC_SMOOTHING_BLEEDTHRU {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_BLEEDTHRU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de lissage.
        /// </summary>
        public static string FUNC_SMOOTHING_TITLE {
            get {
                return ResourceManager.GetString("FUNC_SMOOTHING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unité.
        /// </summary>
        public static string FUNC_UNIT {
            get {
                return ResourceManager.GetString("FUNC_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur.
        /// </summary>
        public static string FUNC_WIDTH {
            get {
                return ResourceManager.GetString("FUNC_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Continuer la numérisation après la pression du boutton fin de scan.
        /// </summary>
        public static string IDC_CHK_CONTINUE {
            get {
                return ResourceManager.GetString("IDC_CHK_CONTINUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le couverturec de l&apos;ADF est ouvert.
        /// </summary>
        public static string IDP_MB_ADFCOVER {
            get {
                return ResourceManager.GetString("IDP_MB_ADFCOVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes les images des deiux faces sont blanche. Vous devez annuler la numérisation ou redémarrer l&apos;application.
        /// </summary>
        public static string IDP_MB_ALLBLANK {
            get {
                return ResourceManager.GetString("IDP_MB_ALLBLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numériser est actuellement rédigé pour compléter la pipeline.
        /// </summary>
        public static string IDP_MB_AUTOSTARTSCANMODE {
            get {
                return ResourceManager.GetString("IDP_MB_AUTOSTARTSCANMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numérisation terminée, Veuillez insérer un couverture de l&apos;ADF pour compléter la pipeline.
        /// </summary>
        public static string IDP_MB_BOTHDOC {
            get {
                return ResourceManager.GetString("IDP_MB_BOTHDOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La numérisation continue a traité 50 page. Cliquez processus de continuer si vous souhaitez continuer la numérisation la lignée de production.
        ///Cliquez ou le bouton Terminer si vous n&apos;avez pas besoin de numériser davantage.
        ///Je n&apos;ai pas de travail de numérisation original si vous annulez le travail maintenant.
        ///
        ///Souhaitez-vous continuer le travail de numérisation?
        ///.
        /// </summary>
        public static string IDP_MB_CONTINUOUSSCAN {
            get {
                return ResourceManager.GetString("IDP_MB_CONTINUOUSSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La numérisation continue a traité 50 page. Cliquez processus de continuer si vous souhaitez continuer la numérisation la lignée de production.
        ///Cliquez ou le bouton Terminer si vous n&apos;avez pas besoin de numériser davantage.
        ///Je n&apos;ai pas de travail de numérisation original si vous annulez le travail maintenant.
        ///
        ///Souhaitez-vous utiliser le travail numérisé?
        ///.
        /// </summary>
        public static string IDP_MB_CONTINUOUSSCAN2 {
            get {
                return ResourceManager.GetString("IDP_MB_CONTINUOUSSCAN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fermer la couverture.
        /// </summary>
        public static string IDP_MB_CVROPEN {
            get {
                return ResourceManager.GetString("IDP_MB_CVROPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le périphérique a réalisé une erreur. Veuillez vérifier que périphérique n&apos;est pas sur.
        ///La numérisation va être interrompue. Vous devez finir le numérisation et enlever le document numérisé du pipeline.
        ///Voulez-vous numériser le document obtenu jusqu&apos;à mainenant .
        /// </summary>
        public static string IDP_MB_DEVBUSY {
            get {
                return ResourceManager.GetString("IDP_MB_DEVBUSY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le périphérique est actuellement en cours d&apos;utilisation par une autre application Windows. Veuillez fermer cette autre application Windows, et essayez à nouveau.
        ///La numérisation va être interrompue..
        /// </summary>
        public static string IDP_MB_DEVMEM {
            get {
                return ResourceManager.GetString("IDP_MB_DEVMEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le périphérique a réalisé une erreur.
        ///La numérisation va être interrompue. Vous devez cesser de scanner et retirer votre document numérisé du pipeline.
        ///Voulez-vous annuler la détection de données et d&apos;arrêter le scan? Appuyez sur Non pour numériser de document obtenu ?
        /// </summary>
        public static string IDP_MB_DISKACCESS {
            get {
                return ResourceManager.GetString("IDP_MB_DISKACCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un embouteillage se produit.
        ///La numérisation va être interrompue. Vous devez arrêter la numérisation, éliminer un document numérisé du pipeline, et rétablir votre document dans le pipeline.
        ///Voulez-vous interrompre la détection de document et arrêter la numérisation?
        ///Si vous appuyez sur Non pour numériser un document numérisé ..
        /// </summary>
        public static string IDP_MB_DOCJAM {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un embouteillage se produit. Vous devez arrêter la numérisation, éliminer un document numérisé du pipeline, et rétablir votre document dans le pipeline.
        ///Voulez-vous interrompre la détection de document et arrêter la numérisation?
        ///Si vous appuyez sur Non pour numériser un document numérisé .
        /// </summary>
        public static string IDP_MB_DOCJAM_CARD {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un embouteillage se produit. Vous devez finir la Numérisation de données, éliminer un document numérisé du pipeline, et rétablir votre document dans le pipeline.
        ///Voulez-vous interrompre la Numérisation et arrêter le scan? 
        ///Si vous appuyez sur Non de numériser un doc numérisé ..
        /// </summary>
        public static string IDP_MB_DOCJAM_CDS2 {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_CDS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un embouteillage se produit.
        ///La numérisation va être interrompue. Vous devez arrêter la numérisation, éliminer un document numérisé du pipeline, et rétablir votre document dans le pipeline .
        ///Voulez-vous interrompre la numérisation et arrêter le scan? Si vous appuyez
        ///sur Non de numériser un doc numérisé . .
        /// </summary>
        public static string IDP_MB_DOCJAM_EMBOSS {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_EMBOSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un embouteillage se produit. Cliquez processus de continuer si vous souhaitez continuer la numérisation la lignée de production.
        ///Cliquez ou le bouton Terminer si vous n&apos;avez pas besoin de numériser davantage dans ADF.
        ///Si vous appuyez sur Continuer mais il reste encore de déclic de chemin de document.
        ///Cliquez annuler si vous souhaitez numériser les documents restant doc dans doc feeder.
        ///Voulez-vous continuer la numérisation?.
        /// </summary>
        public static string IDP_MB_DOCJAM_WITHFEEDER {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un embouteillage se produit. Vous devez arrêter la numérisation, éliminer un document numérisé du pipeline, et rétablir votre document dans le pipeline.
        ///Voulez-vous interrompre la détection de document et arrêter la numérisation?
        ///Si vous appuyez sur Non pour numériser un document numérisé .
        /// </summary>
        public static string IDP_MB_DOCJAM2 {
            get {
                return ResourceManager.GetString("IDP_MB_DOCJAM2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne peux pas utiliser Framework.NET.Net Framework and ArgumentException.
        ///La numérisation va être interrompue.
        /// </summary>
        public static string IDP_MB_DOTNET {
            get {
                return ResourceManager.GetString("IDP_MB_DOTNET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Peut pas utiliser la fonction DUPLEXSCANCROP parce que le document est trop long.
        ///S&apos;il vous Meme s&apos;appuyer la page entière.
        /// </summary>
        public static string IDP_MB_DUPLEXTOOLONG {
            get {
                return ResourceManager.GetString("IDP_MB_DUPLEXTOOLONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Peut pas utiliser la fonction DUPLEXSCANCROP parce ADFDUPLEXENABLED est &apos;false&apos;.
        /// </summary>
        public static string IDP_MB_DUPSCN_CROP {
            get {
                return ResourceManager.GetString("IDP_MB_DUPSCN_CROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre DOCUMENT est trop long.
        ///La numérisation va être interrompue.
        ///Voulez-vous arrêter la détection de verso et arrêter le scan ?
        /// </summary>
        public static string IDP_MB_ERR_DOCTOOLONG {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_DOCTOOLONG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez atteint le nombre maximum de tailles. Supprimer une taille personnalisée existante de votre panier.
        /// </summary>
        public static string IDP_MB_ERR_MAXCUSTOMSIZE {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_MAXCUSTOMSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez atteint le nombre maximum de profils. Suppromer un profil de votre panier.
        /// </summary>
        public static string IDP_MB_ERR_MAXPROFILES {
            get {
                return ResourceManager.GetString("IDP_MB_ERR_MAXPROFILES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;image est en cours de traitement .
        ///S&apos;il vous plaît attendre un instant. Vous pouvez annuler le processus de l&apos;image en cliquant sur le bouton Annuler.
        /// </summary>
        public static string IDP_MB_IMGPROC {
            get {
                return ResourceManager.GetString("IDP_MB_IMGPROC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau de la batterie est faible.
        ///La numérisation va être interrompue. Votre scanner va automatiquement se arrêter.
        ///Pour continuer la numérisation, veuillez terminer la numérisation, rechargez la batterie, et puis relancer le scanner.
        /// </summary>
        public static string IDP_MB_LOWBATTERY {
            get {
                return ResourceManager.GetString("IDP_MB_LOWBATTERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mémoire plein. (La numérisation en mémoire ne sera pas optimisée.)
        ///La numérisation va être interrompue. Vous devez arrêter la numérisation et retirer votre document numérisé du pipeline.
        ///Voulez-vous interrompre la détection @@ dpi et arrêter la numérisation? Appuyez sur Non pour numériser un document numérisé  ?
        /// </summary>
        public static string IDP_MB_MEMLOW {
            get {
                return ResourceManager.GetString("IDP_MB_MEMLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Multiples pages sont entraînées dans ADF.
        ///La numérisation va être interrompue. Vous devez arrêter la numérisation, éliminer un document numérisé du pipeline, et rétablir votre document dans le pipeline.
        ///Voulez-vous de détecter les pages tiré et arrêter la numérisation? Si vous appuyez sur Non pour numériser ce doc numérisé déjà  ?
        /// </summary>
        public static string IDP_MB_MULTIFEED {
            get {
                return ResourceManager.GetString("IDP_MB_MULTIFEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun document n&apos;est (pipeline).
        ///La numérisation va être interrompue. Vous devez finir la numérisation.
        /// </summary>
        public static string IDP_MB_NODOC {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun document n&apos;est numérisé .
        ///La numérisation va être interrompue. Vous devez finir la numérisation.
        /// </summary>
        public static string IDP_MB_NODOC_CARD {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No document is pipelined ..
        ///The scanning will be interrupted. You need to finish Data Scanning.
        /// </summary>
        public static string IDP_MB_NODOC_CDS2 {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_CDS2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun document n&apos;est (pipeline).
        ///La numérisation va être interrompue. Vous devez finir la numérisation par ADF.
        /// </summary>
        public static string IDP_MB_NODOC_WITHFEEDER {
            get {
                return ResourceManager.GetString("IDP_MB_NODOC_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Can&apos;t use None framework.NET framework.NET Scan bibliotheque found. Installer net.NET sur ordinateur reparer ce problrme.
        /// </summary>
        public static string IDP_MB_NOLIBRARY {
            get {
                return ResourceManager.GetString("IDP_MB_NOLIBRARY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Can not use decompression (CDDLG.EXE) on this device.
        /// </summary>
        public static string IDP_MB_NOMFC {
            get {
                return ResourceManager.GetString("IDP_MB_NOMFC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enlever la carte plastique de dispositif.
        ///La numérisation va être interrompue..
        /// </summary>
        public static string IDP_MB_PLASTICCARD {
            get {
                return ResourceManager.GetString("IDP_MB_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le verrou du chargeur de papier est ouvert.
        ///La numérisation va être interrompue. Vous devez arrêter la numérisation, éliminer un document numérisé du pipeline, et rétablir votre document dans le pipeline.
        ///Voulez-vous interrompre la détection de document et arrêter la numérisation?
        ///Si vous appuyez sur Non pour numériser un document numérisé  .
        /// </summary>
        public static string IDP_MB_SECURELOCK {
            get {
                return ResourceManager.GetString("IDP_MB_SECURELOCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le verrou du chargeur de papier est ouvert. Vous devez arrêter la numérisation, éliminer un document numérisé du pipeline, et rétablir votre document dans le pipeline.
        ///Voulez-vous interrompre la détection de document et arrêter la numérisation?
        ///Si vous appuyez sur Non pour numériser un document numérisé ..
        /// </summary>
        public static string IDP_MB_SECURELOCK2 {
            get {
                return ResourceManager.GetString("IDP_MB_SECURELOCK2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépassé la taille maximale qui peut être numérisée.
        ///Lorsque le &apos;%s&apos; est activée, le format de fichier TIFF ne peut pas être utilisé .
        /// </summary>
        public static string IDP_MB_SIZETOOLARGE {
            get {
                return ResourceManager.GetString("IDP_MB_SIZETOOLARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numérisation prend beaucoup de temps. Veuillez attendre jusqu&apos;à ce que le dispositif Vide.
        /// </summary>
        public static string IDP_MB_TIMEREMAINING {
            get {
                return ResourceManager.GetString("IDP_MB_TIMEREMAINING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numérisation va prendre beaucoup de temps car DataSize dépassé pour Bus Powered device.
        ///La numérisation va être interrompue.
        ///Voulez-vous continuer la numérisation? 
        ///
        ///Votre scanner va automatiquement se éteindre parce qu&apos;il va surchauffer.
        ///Cela peut durer environ quarante minutes. Si vous utilisez l&apos;adaptateur CA ou utiliser le dispositif Sans Fil Interface, Cet avertissement ne se produise pas.
        ///Voulez-vous abandonner votre numérisation
        /// </summary>
        public static string IDP_MB_TOOLONG_FOR_BUSPOWER {
            get {
                return ResourceManager.GetString("IDP_MB_TOOLONG_FOR_BUSPOWER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trop de document a été inséré dans ADF.
        ///La numérisation va être interrompue. Vous devez arrêter la numérisation, éliminer un document numérisé du pipeline, et rétablir votre document dans le pipeline.
        ///Voulez-vous de détecter les pages tiré et d&apos;arrêter la numérisation? Si vous appuyez sur Non pour numériser un document numérisé ?
        /// </summary>
        public static string IDP_MB_TOOMUCHDOC_IN_ADF {
            get {
                return ResourceManager.GetString("IDP_MB_TOOMUCHDOC_IN_ADF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données non supportées.
        ///La numérisation va être interrompue.
        /// </summary>
        public static string IDP_MB_UNKNOWNDATA {
            get {
                return ResourceManager.GetString("IDP_MB_UNKNOWNDATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous devez choisir le bon interrupteur pour utiliser scanning mode: numérisation.
        ///La numérisation va être interrompue. Après la configuration de la période de scanning, relancez la numérisation.
        /// </summary>
        public static string IDP_MB_WRONGSWITCH {
            get {
                return ResourceManager.GetString("IDP_MB_WRONGSWITCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à @@ #pages ignorées .
        /// </summary>
        public static string IDS_TXT_BLANKPAGES {
            get {
                return ResourceManager.GetString("IDS_TXT_BLANKPAGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autodeskew est exclusif à d&apos;autres fonctions suivantes.\nCliquez sur OK si vous souhaitez obtenir les réglages .
        /// </summary>
        public static string INFO_EXCLUSIVE_AUTODESKEW {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce paramètre ne peut être combinés avec la fonction \nfeuille porteuse par exclusif. \nCliquez sur OK si vous souhaitez obtenir les réglages manuels.
        /// </summary>
        public static string INFO_EXCLUSIVE_BY_CHARRIERSHEET {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_BY_CHARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette option ne peut pas être combinée avec le papier long par exclusif.\nClick OK si vous souhaitez passer en une page.
        /// </summary>
        public static string INFO_EXCLUSIVE_BY_LONGPAPER {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_BY_LONGPAPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CarrierSheet est exclusif à d&apos;autres fonctions suivantes.\nCliquez sur OK si vous souhaitez obtenir les réglages.
        /// </summary>
        public static string INFO_EXCLUSIVE_CARRIERSHEET {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CarrierSheet n&apos;est pas disponible avec le média; photo, long mince, copie et la longue normale. .
        /// </summary>
        public static string INFO_EXCLUSIVE_CARRIERSHEET2 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_CARRIERSHEET2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EdgeEmphasis est exclusif est exclusif à d&apos;autres fonctions suivantes.\nCliquez sur OKK si vous souhaitez obtenir les réglages.
        /// </summary>
        public static string INFO_EXCLUSIVE_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Peut pas utiliser autres fonction avec Edgefill automatique. Si vous souhaitez utiliser manuel Edgefill   , réglez d&apos;abord Edgefill auto sur OFF.
        /// </summary>
        public static string INFO_EXCLUSIVE_EDGEFILLAUTO {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_EDGEFILLAUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EdgeEmphasis est exclusif est exclusif à d&apos;autres fonctions suivantes.\nCliquez sur OK si vous souhaitez obtenir les réglages.
        /// </summary>
        public static string INFO_EXCLUSIVE_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ExclusiveNoiseRemoval est exclusif à d&apos;autres fonctions suivantes.\nCliquez sur OK si vous souhaitez obtenir les réglages.
        /// </summary>
        public static string INFO_EXCLUSIVE_NOISEREMOVAL {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_NOISEREMOVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction peut être opérée seulement si vous choisissez la couleur.
        /// </summary>
        public static string INFO_EXCLUSIVE_ONLY_COLOR {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_ONLY_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction ne peut pas être utilisée avec le papier long.
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_LONGPAPER {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_LONGPAPER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ne peut pas être soumis à des modifications. Vous pouvez modifier le réglage lorsque  Confirmer la case est grise.
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_OFF {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Soumis à des modifications. Vous pouvez modifier le réglage lorsque Confirmer la case est noire.
        /// </summary>
        public static string INFO_EXCLUSIVE_PARTS_ON {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PARTS_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PlasticCard est exclusif à d&apos;autres fonctions suivantes.\nCliquez sur OK si vous souhaitez obtenir les réglages.
        /// </summary>
        public static string INFO_EXCLUSIVE_PLASTICCARD {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ReduceNoise est exclusif à d&apos;autres fonctions suivantes.\nCliquez sur OK si vous souhaitez obtenir les réglages.
        /// </summary>
        public static string INFO_EXCLUSIVE_REDUCENOISE {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à %s est exclusif à d&apos;autres fonctions suivantes.\nCliquez sur OK si vous souhaitez obtenir les réglages. .
        /// </summary>
        public static string INFO_EXCLUSIVE1 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à %s n&apos;est pas disponible %s .
        /// </summary>
        public static string INFO_EXCLUSIVE2 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à %s est exclusif à %s .
        /// </summary>
        public static string INFO_EXCLUSIVE3 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à %s est exclusif à %s .
        /// </summary>
        public static string INFO_EXCLUSIVE4 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à data=&quot;%s&quot; xml:space=&quot;preserve&quot;&gt;
        ///    &lt;value&gt;exclusif à l&apos;autres fonctions suivantes.\nCliquez sur OK si vous souhaitez obtenir les réglages .
        /// </summary>
        public static string INFO_EXCLUSIVE5 {
            get {
                return ResourceManager.GetString("INFO_EXCLUSIVE5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur Mac.
        /// </summary>
        public static string MAC_ERR_OTHER {
            get {
                return ResourceManager.GetString("MAC_ERR_OTHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquez sur OK pour confirmer que vous souhaitez supprimer la taille personnalisée.
        /// </summary>
        public static string MB_CONFIRM_DELETE {
            get {
                return ResourceManager.GetString("MB_CONFIRM_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les populations %s existe déjà.
        ///Souhaitez-vous écraser les réglages de profil actuelle?.
        /// </summary>
        public static string MB_CONFIRM_SAVE1 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous Parametrez la taille du document personnalisée .
        ///Sauvegarder le paramétrage comme un nouveau profil ..
        /// </summary>
        public static string MB_CONFIRM_SAVE2 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à data=&quot;MB_CONFIRM_SAVE3&quot; xml:space=&quot;preserve&quot;&gt;.
        /// </summary>
        public static string MB_CONFIRM_SAVE3 {
            get {
                return ResourceManager.GetString("MB_CONFIRM_SAVE3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bord Long.
        /// </summary>
        public static string MENU_2SIDED_LONGEDGE {
            get {
                return ResourceManager.GetString("MENU_2SIDED_LONGEDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mono face.
        /// </summary>
        public static string MENU_2SIDED_OFF {
            get {
                return ResourceManager.GetString("MENU_2SIDED_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bord court.
        /// </summary>
        public static string MENU_2SIDED_SHORTEDGE {
            get {
                return ResourceManager.GetString("MENU_2SIDED_SHORTEDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Codabar.
        /// </summary>
        public static string MENU_BRCODE_CODABAR {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODABAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code128.
        /// </summary>
        public static string MENU_BRCODE_CODE128 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code39.
        /// </summary>
        public static string MENU_BRCODE_CODE39 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code93.
        /// </summary>
        public static string MENU_BRCODE_CODE93 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_CODE93", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DataMatrix.
        /// </summary>
        public static string MENU_BRCODE_DATAMATRIX {
            get {
                return ResourceManager.GetString("MENU_BRCODE_DATAMATRIX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GS1-128(UCC/EAN-128).
        /// </summary>
        public static string MENU_BRCODE_GS1128 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_GS1128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ITF(INDUSTRIAL 2 OF 5).
        /// </summary>
        public static string MENU_BRCODE_ITF {
            get {
                return ResourceManager.GetString("MENU_BRCODE_ITF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à JAN13(EAN 13).
        /// </summary>
        public static string MENU_BRCODE_JAN13 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_JAN13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à JAN8(EAN 8).
        /// </summary>
        public static string MENU_BRCODE_JAN8 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_JAN8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PDF417.
        /// </summary>
        public static string MENU_BRCODE_PDF417 {
            get {
                return ResourceManager.GetString("MENU_BRCODE_PDF417", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à QRCode.
        /// </summary>
        public static string MENU_BRCODE_QR {
            get {
                return ResourceManager.GetString("MENU_BRCODE_QR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPCA.
        /// </summary>
        public static string MENU_BRCODE_UPCA {
            get {
                return ResourceManager.GetString("MENU_BRCODE_UPCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UPCE.
        /// </summary>
        public static string MENU_BRCODE_UPCE {
            get {
                return ResourceManager.GetString("MENU_BRCODE_UPCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Blue.
        /// </summary>
        public static string MENU_CD_BLUE {
            get {
                return ResourceManager.GetString("MENU_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chromatique.
        /// </summary>
        public static string MENU_CD_CHROMATIC {
            get {
                return ResourceManager.GetString("MENU_CD_CHROMATIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Custom.
        /// </summary>
        public static string MENU_CD_CUSTOM {
            get {
                return ResourceManager.GetString("MENU_CD_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Green.
        /// </summary>
        public static string MENU_CD_GREEN {
            get {
                return ResourceManager.GetString("MENU_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Red.
        /// </summary>
        public static string MENU_CD_RED {
            get {
                return ResourceManager.GetString("MENU_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A3 16,5 x 11,7 in.
        /// </summary>
        public static string MENU_DOC_A3_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A3_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A3 420 x 297 mm.
        /// </summary>
        public static string MENU_DOC_A3_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A3_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A4 8,3 x 11,7 in.
        /// </summary>
        public static string MENU_DOC_A4_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A4 210 x 297 mm.
        /// </summary>
        public static string MENU_DOC_A4_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rotation A4 210 x 8,3 in.
        /// </summary>
        public static string MENU_DOC_A4_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à rotation A4 11,7 x 8,3 in.
        /// </summary>
        public static string MENU_DOC_A4_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A4_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A5 5,8 x 8,3 in.
        /// </summary>
        public static string MENU_DOC_A5_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A5_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A5 148 x 210 mm.
        /// </summary>
        public static string MENU_DOC_A5_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A5_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A6 4,2 x 5,8 in.
        /// </summary>
        public static string MENU_DOC_A6_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_A6_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A6 105 x 148 mm.
        /// </summary>
        public static string MENU_DOC_A6_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_A6_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Auto détection#1.
        /// </summary>
        public static string MENU_DOC_AUTO {
            get {
                return ResourceManager.GetString("MENU_DOC_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à B4 10,1 x 14,3 in.
        /// </summary>
        public static string MENU_DOC_B4_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B4_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à B4 257 x 364 mm.
        /// </summary>
        public static string MENU_DOC_B4_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B4_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à B5 7,2 x 10,1 in.
        /// </summary>
        public static string MENU_DOC_B5_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à B5 182 x 257 mm.
        /// </summary>
        public static string MENU_DOC_B5_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à B5 rotation 257 x 7,2 in.
        /// </summary>
        public static string MENU_DOC_B5_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à B5 rotation 182 x 257 mm.
        /// </summary>
        public static string MENU_DOC_B5_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B5_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à B6 5,1 x 7,2 in.
        /// </summary>
        public static string MENU_DOC_B6_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_B6_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à B6 128 x 182 mm.
        /// </summary>
        public static string MENU_DOC_B6_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_B6_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte postale Adf portrait 3,8 x 5,8 in.
        /// </summary>
        public static string MENU_DOC_BCARD_ADF_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_ADF_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte postale Adf portrait 100 x 148 mm.
        /// </summary>
        public static string MENU_DOC_BCARD_ADF_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_ADF_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte postale Vitre 4,6 x 6,9 in.
        /// </summary>
        public static string MENU_DOC_BCARD_FB_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_FB_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte postale Vitre 117,5 x 176 mm.
        /// </summary>
        public static string MENU_DOC_BCARD_FB_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_FB_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte postale 5,8 x 3,8 in.
        /// </summary>
        public static string MENU_DOC_BCARD_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte postale 148 x 100 mm.
        /// </summary>
        public static string MENU_DOC_BCARD_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte postale portrait 3,8 x 5,8 in.
        /// </summary>
        public static string MENU_DOC_BCARD_VERTICAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_VERTICAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Carte postale portrait 100 x 148 mm.
        /// </summary>
        public static string MENU_DOC_BCARD_VERTICAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_BCARD_VERTICAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personalized mécanisme.
        /// </summary>
        public static string MENU_DOC_CUSTOM {
            get {
                return ResourceManager.GetString("MENU_DOC_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exécutif 7,3 x 10,5 in.
        /// </summary>
        public static string MENU_DOC_EXECUT_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exécutif 184 x 267 mm.
        /// </summary>
        public static string MENU_DOC_EXECUT_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rotation exécutif 10,5 x 7,3 in.
        /// </summary>
        public static string MENU_DOC_EXECUT_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rotation exécutif 267 x 184 mm.
        /// </summary>
        public static string MENU_DOC_EXECUT_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_EXECUT_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Folio 8 x 10,5 in.
        /// </summary>
        public static string MENU_DOC_FOLIO_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_FOLIO_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Folio 203,2 x 266,7 mm.
        /// </summary>
        public static string MENU_DOC_FOLIO_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_FOLIO_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ICard (portrait) 2,1 x 3,4 in.
        /// </summary>
        public static string MENU_DOC_ICARD_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_ICARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ICard (portrait) 54 x 86 mm.
        /// </summary>
        public static string MENU_DOC_ICARD_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_ICARD_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indian Legal 8 x 14 in.
        /// </summary>
        public static string MENU_DOC_INDIALEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_INDIALEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indian Legal 203 x 355 mm.
        /// </summary>
        public static string MENU_DOC_INDIALEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_INDIALEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livre 11 x 17 in.
        /// </summary>
        public static string MENU_DOC_LEDGER_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LEDGER_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livre 279 x 432 mm.
        /// </summary>
        public static string MENU_DOC_LEDGER_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LEDGER_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Juridique 8,5 x 14 in.
        /// </summary>
        public static string MENU_DOC_LEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à légale 215,9 x 355,6 mm.
        /// </summary>
        public static string MENU_DOC_LEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lettre 8,5 x 11 in.
        /// </summary>
        public static string MENU_DOC_LETTER_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lettre 215,9 x 279,4 mm.
        /// </summary>
        public static string MENU_DOC_LETTER_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rotation Lettre 11 x 8,5 in.
        /// </summary>
        public static string MENU_DOC_LETTER_ROTATE_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_ROTATE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rotation Lettre  279,4 x 215,9 mm.
        /// </summary>
        public static string MENU_DOC_LETTER_ROTATE_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LETTER_ROTATE_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Long étroit 4,1 x 11,6 in.
        /// </summary>
        public static string MENU_DOC_LONG_NARROW_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NARROW_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Long étroit 105 x 297 mm.
        /// </summary>
        public static string MENU_DOC_LONG_NARROW_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NARROW_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Normale longue 210 x 600 mm.
        /// </summary>
        public static string MENU_DOC_LONG_NORMAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NORMAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Normale longue 210 x 600 mm.
        /// </summary>
        public static string MENU_DOC_LONG_NORMAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_LONG_NORMAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Juridique mexicaine 8,6 x 12,9 in.
        /// </summary>
        public static string MENU_DOC_MEXICANLEGAL_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_MEXICANLEGAL_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Juridique mexicaine  218 x 328 mm.
        /// </summary>
        public static string MENU_DOC_MEXICANLEGAL_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_MEXICANLEGAL_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo 100 - Index 4,6 x 6,9 in.
        /// </summary>
        public static string MENU_DOC_PCARD100_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD100_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo 100 - Index 117,5 x 176 mm.
        /// </summary>
        public static string MENU_DOC_PCARD100_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD100_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo 148 - Index 5,8 x 7 in.
        /// </summary>
        public static string MENU_DOC_PCARD148_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD148_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo 148 - Index 148 x 200 mm.
        /// </summary>
        public static string MENU_DOC_PCARD148_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PCARD148_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo 2L 5 x 7 in.
        /// </summary>
        public static string MENU_DOC_PHOTO2L127_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO2L127_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo 2L 127 x 178 mm.
        /// </summary>
        public static string MENU_DOC_PHOTO2L127_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO2L127_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo 4x6 4 x 6 in.
        /// </summary>
        public static string MENU_DOC_PHOTO46_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO46_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo 4x6 100 x 150 mm.
        /// </summary>
        public static string MENU_DOC_PHOTO46_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTO46_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo L 3,5 x 5 in.
        /// </summary>
        public static string MENU_DOC_PHOTOL89_INCH {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTOL89_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo L 89 x 127 mm.
        /// </summary>
        public static string MENU_DOC_PHOTOL89_MM {
            get {
                return ResourceManager.GetString("MENU_DOC_PHOTOL89_MM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 100 dpi.
        /// </summary>
        public static string MENU_RESO_100 {
            get {
                return ResourceManager.GetString("MENU_RESO_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 1200 dpi.
        /// </summary>
        public static string MENU_RESO_1200 {
            get {
                return ResourceManager.GetString("MENU_RESO_1200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 150 dpi.
        /// </summary>
        public static string MENU_RESO_150 {
            get {
                return ResourceManager.GetString("MENU_RESO_150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 19200 dpi.
        /// </summary>
        public static string MENU_RESO_19200 {
            get {
                return ResourceManager.GetString("MENU_RESO_19200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 200 dpi.
        /// </summary>
        public static string MENU_RESO_200 {
            get {
                return ResourceManager.GetString("MENU_RESO_200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 2400 dpi.
        /// </summary>
        public static string MENU_RESO_2400 {
            get {
                return ResourceManager.GetString("MENU_RESO_2400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 300 dpi.
        /// </summary>
        public static string MENU_RESO_300 {
            get {
                return ResourceManager.GetString("MENU_RESO_300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 400 dpi.
        /// </summary>
        public static string MENU_RESO_400 {
            get {
                return ResourceManager.GetString("MENU_RESO_400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4800 dpi.
        /// </summary>
        public static string MENU_RESO_4800 {
            get {
                return ResourceManager.GetString("MENU_RESO_4800", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 600 dpi.
        /// </summary>
        public static string MENU_RESO_600 {
            get {
                return ResourceManager.GetString("MENU_RESO_600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 9600 dpi.
        /// </summary>
        public static string MENU_RESO_9600 {
            get {
                return ResourceManager.GetString("MENU_RESO_9600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulgarian.
        /// </summary>
        public static string MENU_ROTATE_BUL {
            get {
                return ResourceManager.GetString("MENU_ROTATE_BUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chinese.
        /// </summary>
        public static string MENU_ROTATE_CHN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CHN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chinois (traditionnel).
        /// </summary>
        public static string MENU_ROTATE_CHT {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Czech.
        /// </summary>
        public static string MENU_ROTATE_CZE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_CZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Danemark.
        /// </summary>
        public static string MENU_ROTATE_DAN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_DAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dutch.
        /// </summary>
        public static string MENU_ROTATE_DUT {
            get {
                return ResourceManager.GetString("MENU_ROTATE_DUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Anglais.
        /// </summary>
        public static string MENU_ROTATE_ENG {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ENG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Finnish.
        /// </summary>
        public static string MENU_ROTATE_FIN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_FIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Français.
        /// </summary>
        public static string MENU_ROTATE_FRE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_FRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Allemand.
        /// </summary>
        public static string MENU_ROTATE_GER {
            get {
                return ResourceManager.GetString("MENU_ROTATE_GER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hungarian.
        /// </summary>
        public static string MENU_ROTATE_HUN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_HUN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Italian.
        /// </summary>
        public static string MENU_ROTATE_ITA {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ITA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Japonais.
        /// </summary>
        public static string MENU_ROTATE_JPN {
            get {
                return ResourceManager.GetString("MENU_ROTATE_JPN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Korean.
        /// </summary>
        public static string MENU_ROTATE_KOR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_KOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Norvège.
        /// </summary>
        public static string MENU_ROTATE_NOR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_NOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Polish.
        /// </summary>
        public static string MENU_ROTATE_POL {
            get {
                return ResourceManager.GetString("MENU_ROTATE_POL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Portugais.
        /// </summary>
        public static string MENU_ROTATE_POR {
            get {
                return ResourceManager.GetString("MENU_ROTATE_POR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Romanian.
        /// </summary>
        public static string MENU_ROTATE_ROM {
            get {
                return ResourceManager.GetString("MENU_ROTATE_ROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Russe.
        /// </summary>
        public static string MENU_ROTATE_RUS {
            get {
                return ResourceManager.GetString("MENU_ROTATE_RUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Espagnol.
        /// </summary>
        public static string MENU_ROTATE_SPA {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Slovak.
        /// </summary>
        public static string MENU_ROTATE_SVK {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SVK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suédois.
        /// </summary>
        public static string MENU_ROTATE_SWE {
            get {
                return ResourceManager.GetString("MENU_ROTATE_SWE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Turque.
        /// </summary>
        public static string MENU_ROTATE_TRK {
            get {
                return ResourceManager.GetString("MENU_ROTATE_TRK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 24 bits couleur.
        /// </summary>
        public static string MENU_SCANTYPE_24BITS {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_24BITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nuance automatique.
        /// </summary>
        public static string MENU_SCANTYPE_AUTO {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Noir &amp; Blanc.
        /// </summary>
        public static string MENU_SCANTYPE_BW {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_BW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tramage.
        /// </summary>
        public static string MENU_SCANTYPE_ERRDIFF {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_ERRDIFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 256 nuances de gris.
        /// </summary>
        public static string MENU_SCANTYPE_TGRAY8 {
            get {
                return ResourceManager.GetString("MENU_SCANTYPE_TGRAY8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Document.
        /// </summary>
        public static string PRESET_DOCUMENT {
            get {
                return ResourceManager.GetString("PRESET_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photo.
        /// </summary>
        public static string PRESET_PHOTO {
            get {
                return ResourceManager.GetString("PRESET_PHOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Texte.
        /// </summary>
        public static string PRESET_TEXT {
            get {
                return ResourceManager.GetString("PRESET_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Web.
        /// </summary>
        public static string PRESET_WEB {
            get {
                return ResourceManager.GetString("PRESET_WEB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonctions additionnelles.
        /// </summary>
        public static string TAB_ADDTIONALFUNCTIONS {
            get {
                return ResourceManager.GetString("TAB_ADDTIONALFUNCTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Noir &amp; Blanc Qualité Image.
        /// </summary>
        public static string TAB_BWIMAGEQUALITY {
            get {
                return ResourceManager.GetString("TAB_BWIMAGEQUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Correction Document.
        /// </summary>
        public static string TAB_DOCCORRECTION {
            get {
                return ResourceManager.GetString("TAB_DOCCORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle de l&apos;alimentation.
        /// </summary>
        public static string TAB_FEEDCONTROL {
            get {
                return ResourceManager.GetString("TAB_FEEDCONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Amélioration de l&apos;image.
        /// </summary>
        public static string TAB_IMAGEENHANCE {
            get {
                return ResourceManager.GetString("TAB_IMAGEENHANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La qualité de l&apos;image.
        /// </summary>
        public static string TAB_IMAGEQUALITY {
            get {
                return ResourceManager.GetString("TAB_IMAGEQUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détection du papier.
        /// </summary>
        public static string TAB_PAPERDETECTION {
            get {
                return ResourceManager.GetString("TAB_PAPERDETECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Manutention du papier.
        /// </summary>
        public static string TAB_PAPERHANDLING {
            get {
                return ResourceManager.GetString("TAB_PAPERHANDLING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reconnaissance.
        /// </summary>
        public static string TAB_RECOGNITION {
            get {
                return ResourceManager.GetString("TAB_RECOGNITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Max page(s).
        /// </summary>
        public static string TT_1SHEET {
            get {
                return ResourceManager.GetString("TT_1SHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cochez la case sur le côté d&apos;une page pour enregistrer l&apos;autre côté d&apos;une page dans deux pages.
        /// </summary>
        public static string TT_1TO2 {
            get {
                return ResourceManager.GetString("TT_1TO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coupez l&apos;espace blanc au bord de la page et envoyez-les en page deux.
        /// </summary>
        public static string TT_2IN1 {
            get {
                return ResourceManager.GetString("TT_2IN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coder Pendant la numérisation.
        /// </summary>
        public static string TT_2SIDEDSCAN {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scan double face.
        /// </summary>
        public static string TT_2SIDEDSCAN_WITHFEEDER {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scan double face.
        /// </summary>
        public static string TT_2SIDEDSCAN_WITHSLOT {
            get {
                return ResourceManager.GetString("TT_2SIDEDSCAN_WITHSLOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquer ici pour créer votre propre profil d&apos;enregistrement.
        /// </summary>
        public static string TT_ADDPROFILE {
            get {
                return ResourceManager.GetString("TT_ADDPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparer votre propre réglage de la numérisation.
        /// </summary>
        public static string TT_ADVANCEDSETTING {
            get {
                return ResourceManager.GetString("TT_ADVANCEDSETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisissez &quot;Autre Taille&quot; dans le déroulant menu le ed et et sélecitionnez la taille du document dont vous avez besoin.
        /// </summary>
        public static string TT_AREASIZE {
            get {
                return ResourceManager.GetString("TT_AREASIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numériser avec une qualité maximum pour les documents à haut contaste.
        /// </summary>
        public static string TT_AUTOCOLORDETECT_MONOCOLOR {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_MONOCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numérise avec une qualité jusqu&apos;à 256 (précédemment 16 couleurs) pour images noires et blanches noires imprimées.
        /// </summary>
        public static string TT_AUTOCOLORDETECT_MONOGRAY {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_MONOGRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonctionne exclusivement avec &quot;Détection automatique de couleur&quot;.\nChoisissez &quot;Monochrome&quot; ou &quot;Monochrome Façe 256 Gris&quot;.\nVous devriez numériser le document numérisé dans son gamme vraie couleur.\n\nPeut régler apparemment le problème du tramage des images noire &amp; blanche imprimées ou le scan des fonds verts.
        /// </summary>
        public static string TT_AUTOCOLORDETECT_TITLE {
            get {
                return ResourceManager.GetString("TT_AUTOCOLORDETECT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Position automatique du document  crée une valeur optimale lors du choix de la Taille du Document &quot;Auto détection&quot;.\nSi le rapport Largeur/Longueur d&apos;un document excède le rapport &apos;1:1,43&apos; à &apos;1,43:1&apos;, \nil peut ne pas être détecté correctement.\n\nCela fonctionne exclusivement avec &quot;placement automatique du document&quot; dans le paramètre &quot;Contrôle de l&apos;alimentation&quot;.
        /// </summary>
        public static string TT_AUTOCROP {
            get {
                return ResourceManager.GetString("TT_AUTOCROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nivelle les images inclinées automatiquement.
        /// </summary>
        public static string TT_AUTODESKEW {
            get {
                return ResourceManager.GetString("TT_AUTODESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Si cette fonction est réglée à &quot;ON&quot;, 90 degré la rotation dans le sens horaire sont faits selon la direction de textes.\nVous pouvez numériser avec la direction correcte sans voir des satllied horizontales ou verticales de textes.\n\\nCela fonctionne exclusivement avec la numérisation de deux-côtés et &quot;Détection du feuille creuse &quot; réglée à &quot;On&quot;  à \n&quot;Réglage pour la numérisation continue&quot;.
        /// </summary>
        public static string TT_AUTOROTATE {
            get {
                return ResourceManager.GetString("TT_AUTOROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode de détection automatique dans lequel la direction du document est déterminée aux meutes  de comprendre la langue choisie dans le paramétrage &quot;Rotation automatique&quot;.\n\nCela fonctionne exclusivement avec la numérisation de deux-côtés et &quot;Détection du feuille creuse &quot; réglée à &quot;On\n&quot;Réglage pour la numérisation continue&quot;.
        /// </summary>
        public static string TT_AUTOROTATE_LANG {
            get {
                return ResourceManager.GetString("TT_AUTOROTATE_LANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à barcode est exclusif à d&apos;autres fonctions suivantes.\nCliquez sur OK si vous souhaitez obtenir les réglages.
        /// </summary>
        public static string TT_BARCODE {
            get {
                return ResourceManager.GetString("TT_BARCODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cela aide à numériser des caractères tenus à coeur dans les documents difficiles à lire ou dans les documents avec un fond légèrement coloré.\n\nOn le conseille que  vous  numérisez les documents en couleurs avec &quot;Couleur d&apos;omission &apos;parametrées comme &quot;Aucun&quot; et IMAGEQUALITYENHANCEMENTCTRLGROUP \n&quot;Technologie de correction aiguisant suivante&quot;  comme &quot;on&quot;.
        /// </summary>
        public static string TT_BLURREDCHARACTER {
            get {
                return ResourceManager.GetString("TT_BLURREDCHARACTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numérisez un document en caractères gras.
        /// </summary>
        public static string TT_BOLD {
            get {
                return ResourceManager.GetString("TT_BOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajuste la luminosité et le contratse de l&apos;image numérisée.
        /// </summary>
        public static string TT_BRICONT {
            get {
                return ResourceManager.GetString("TT_BRICONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les documents dans cette image sont numérisés en négatif, aucun paramétrage.
        /// </summary>
        public static string TT_BW_INVENSION {
            get {
                return ResourceManager.GetString("TT_BW_INVENSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable àA noir et blanc (contrasté) niveau qui se situe entre 0 (noir) et 256 (blanc) pour réglage.\nles plus petites valeurs produiront des images très claires.\nLes plus Grandes valeurs produiront des images plus noires.\n\nLa valeur est conforme au ton du pixel variant de 0 (noir) à 256 (blanc).
        /// </summary>
        public static string TT_BW_LEVEL {
            get {
                return ResourceManager.GetString("TT_BW_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à procédure détaillé.
        /// </summary>
        public static string TT_CARRIERSHEET {
            get {
                return ResourceManager.GetString("TT_CARRIERSHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règle pour ajuster la densité de la couleur bleue.
        /// </summary>
        public static string TT_CD_BLUE {
            get {
                return ResourceManager.GetString("TT_CD_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règle pour ajuster la densité de la couleur verte.
        /// </summary>
        public static string TT_CD_GREEN {
            get {
                return ResourceManager.GetString("TT_CD_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numérise en noir &amp; blanc à l&apos;aide du niveau établissant pour tous les couleurs de contour.
        /// </summary>
        public static string TT_CD_LEAVEDARKCOLOR {
            get {
                return ResourceManager.GetString("TT_CD_LEAVEDARKCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règle pour ajuster la densité de la couleur verte.
        /// </summary>
        public static string TT_CD_LEVEL {
            get {
                return ResourceManager.GetString("TT_CD_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Norme pour ajuster  les couleurs de chaque couleur.
        /// </summary>
        public static string TT_CD_PALETTE {
            get {
                return ResourceManager.GetString("TT_CD_PALETTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règle pour ajuster la densité de la couleur rouge.
        /// </summary>
        public static string TT_CD_RED {
            get {
                return ResourceManager.GetString("TT_CD_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction sert à définir relatif à  l&apos;environs ou des couleurs spéciales pour un point omettre en numérisant.
        /// </summary>
        public static string TT_COLORDROP {
            get {
                return ResourceManager.GetString("TT_COLORDROP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction fixe le tonalité de la luminosité, la gamma et l&apos;ombre.
        /// </summary>
        public static string TT_COLORTONE {
            get {
                return ResourceManager.GetString("TT_COLORTONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maintenant vous pouvez numériser les pages consécutivement dans la mode sans feuilles coureuses.
        /// </summary>
        public static string TT_CONTINUOUS {
            get {
                return ResourceManager.GetString("TT_CONTINUOUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maintenant vous pouvez numériser les pages consécutivement dans la mode sans feuilles coureuses.
        /// </summary>
        public static string TT_CONTINUOUS_WITHFEEDER {
            get {
                return ResourceManager.GetString("TT_CONTINUOUS_WITHFEEDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajuster le profil actuel aux paramètres par défaut du pilote.
        /// </summary>
        public static string TT_DEFAULT {
            get {
                return ResourceManager.GetString("TT_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le profil choisi de la liste.
        /// </summary>
        public static string TT_DELETEPROFILE {
            get {
                return ResourceManager.GetString("TT_DELETEPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &quot;Document vide&quot; est nécessaire pour détecter &quot;Pas de papier&quot; et omettre les pages vides contenant aucun objet.\n\nCela fonctionne exclusivement avec &quot;placement automatique du document&quot; dans le paramètre &quot;Contrôle de l&apos;alimentation&quot;.
        /// </summary>
        public static string TT_DISCARDBLANKPAGE {
            get {
                return ResourceManager.GetString("TT_DISCARDBLANKPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fixe le document de votre choix. Choisir la taille &quot;Normal&quot;, vous pouvez numériser des pages jusqu&apos;à 215,9 millimètres (Largeur) x 863,6 millimètres (Longueur).
        /// </summary>
        public static string TT_DOCSIZE {
            get {
                return ResourceManager.GetString("TT_DOCSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer la taille désirée de votre panier.
        /// </summary>
        public static string TT_DS_DELETE {
            get {
                return ResourceManager.GetString("TT_DS_DELETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à data=&quot;TT_DS_HEIGHT&quot; xml:space=&quot;preserve&quot;&gt;.
        /// </summary>
        public static string TT_DS_HEIGHT {
            get {
                return ResourceManager.GetString("TT_DS_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder le paramétrage .
        /// </summary>
        public static string TT_DS_OK {
            get {
                return ResourceManager.GetString("TT_DS_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarder le paramétrage .
        /// </summary>
        public static string TT_DS_SAVE {
            get {
                return ResourceManager.GetString("TT_DS_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tapez votre propre nom de dimension de papier.
        /// </summary>
        public static string TT_DS_SIZENAME {
            get {
                return ResourceManager.GetString("TT_DS_SIZENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisissez la dimension de votre percerle désiré.
        /// </summary>
        public static string TT_DS_WIDTH {
            get {
                return ResourceManager.GetString("TT_DS_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction applique la mise au point manuel aux bords des documents pour accenetuer les lignes de contour.
        /// </summary>
        public static string TT_EDGEEMPHASIS {
            get {
                return ResourceManager.GetString("TT_EDGEEMPHASIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Peut masquer les bordures foncées (pas balayé) qui peuvent apparaître souvent dans les feuilles tirées coureuses dues à la dimension réelle légèrement plus petit que la dimension affichée dans l&apos;Aeprçu.\n\nCela fonctionne exclusivement avec le la mode de &quot;placement de la feuille coureuse&quot; dans &quot;Réglages pour la numérisation continue&quot;.
        /// </summary>
        public static string TT_EDGEFILL {
            get {
                return ResourceManager.GetString("TT_EDGEFILL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à data=&quot;TT_EDGEFILL2&quot; xml:space=&quot;preserve&quot;&gt;.
        /// </summary>
        public static string TT_EDGEFILL2 {
            get {
                return ResourceManager.GetString("TT_EDGEFILL2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction permet l&apos;amélioration de l&apos;image numérisé à travers du mode noir et blanc (contracté) avec pixel majoritairement d&apos;intensité atténuée.\n\nLe tramage est une méthode alternative pour exprimer diverses teintes dans le noir et blanc (contrasté) comme la gamma ou les teintes des couleurs par les couleurs adjacentes.\n\nErreur Diffuse Scatter--Fili numérisé en noir et blanc en utilisant limite des valeurs d&apos;intensité distribuées du pixel.  Tramage est une bonne méthode pour faqire ts avec peu ou pas d&apos;intensité variée.
        /// </summary>
        public static string TT_ERRDIFADJUST {
            get {
                return ResourceManager.GetString("TT_ERRDIFADJUST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre le pourcentage de la compression des images JPEG échantillonées pendant la &quot;Numérisation de 256 couleurs&quot; ou &apos;Numérisaton d&apos;une image 24 bits&apos;.\nVous pouvez vérifier la taille de données estimée dans le suffixe dee la valeur.
        /// </summary>
        public static string TT_JPEGCOMPRESSION {
            get {
                return ResourceManager.GetString("TT_JPEGCOMPRESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à détection de longner dest exclusif à d&apos;autrres fonction suivantes.\nCliquez sur OK si vous souhaitez obtenir les réglages.
        /// </summary>
        public static string TT_LENGTHDETECT {
            get {
                return ResourceManager.GetString("TT_LENGTHDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Permet de fixer une marge autour de la  marge vide d&apos;un document de dimension maximum 1mm et de %1.4f %s minimum.
        /// </summary>
        public static string TT_MARGIN {
            get {
                return ResourceManager.GetString("TT_MARGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est exclusif à d&apos;autres fonctions suivantes.\nCliquez sur oui si vous souhaitez obtenir les réglages.
        /// </summary>
        public static string TT_MARGIN_REVERSE {
            get {
                return ResourceManager.GetString("TT_MARGIN_REVERSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction est utile pour des images traitées avec la fréquence d&apos;échantillonnage inférieure en l&apos;absence de nombreux pixels.\n\nSi la fréquence d&apos;échantillonnage est inférieure à la fréquence d&apos;échantillonnage originale du document dans cette condition, quelque lignes de traitement sur le quadrillage sont arrivées au document numérisé.\n Cependeant, Réduction Moiré permet de nettoyer correctement \nces lignes de traitements du document numérisé en utilisent le traitement d&apos;interpolation.
        /// </summary>
        public static string TT_MOIREREDUCTION {
            get {
                return ResourceManager.GetString("TT_MOIREREDUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cela aide à numériser des feuilles avec tous les pages ou pages intérieurs vides comme la première pétition, la deuxième, la troisième d&apos;une enveloppe ou de un à un dans un de retour de diagramme.\n\n&quot;Pas de papier&quot; ou  &quot;Feuilles coureuses&quot; détecte  tout  erreur pour éviter les feuilles coureuses.\n\nCela fonctionne exclusivement avec &quot;le placement automatique du document&quot; dans le paramètre &quot;Contrôle de l&apos;alimentation&quot;.
        /// </summary>
        public static string TT_MULTIFEEDDETECT {
            get {
                return ResourceManager.GetString("TT_MULTIFEEDDETECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajuste du niveau de la réduction de bruit affecté pour les izmages des couleurs de numérisé et noir et blanc (contrasté).\nSi vous sélectionnez &quot;Normal&quot; ou &quot;Haut &quot;, le texte de l&apos;image numérisée qui est peut lisible peut s&apos;améliorer. \nChoisiir Normal le rend facile à lire.\nMais des marques imprimées foncées ou de contour atténuées peuvent apparaître sur l&apos;image numérisée.
        /// </summary>
        public static string TT_NOISEREDUCE {
            get {
                return ResourceManager.GetString("TT_NOISEREDUCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille du pixel est la durée de la mise au point.\nc&apos;est à dire 300 dpi, le pixel est 1 point dans 300 mise au point.
        /// </summary>
        public static string TT_PIXELSIZE {
            get {
                return ResourceManager.GetString("TT_PIXELSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il est efficace seulement avec la vitesse du bus.\nVous pouvez numériser toutes les quatre-fois d&apos;une carte plastique (3,38x2,13 pouces).
        /// </summary>
        public static string TT_PLASTICCARD {
            get {
                return ResourceManager.GetString("TT_PLASTICCARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquer sur cette option pour lancer une numérisation rapide avant une numérisation réelle.
        /// </summary>
        public static string TT_PRESCAN {
            get {
                return ResourceManager.GetString("TT_PRESCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numériser le document avec les paramètres actuels et en fait la copie pour vérifier d&apos;abord la qualité de l&apos;image.
        /// </summary>
        public static string TT_PREVIEW {
            get {
                return ResourceManager.GetString("TT_PREVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprime l&apos;empreinte des images numérisées.
        /// </summary>
        public static string TT_PUNCHHOLE {
            get {
                return ResourceManager.GetString("TT_PUNCHHOLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Peut réduire le bruite des images numériséés à condition qu&apos;elle est également applicable à des images monochromes.\nLes chantierss urbains \nCelaF qui les marques imprimé foncées ou de contour atténuées responsables de le texte illisible.
        /// </summary>
        public static string TT_REDUCENOISE {
            get {
                return ResourceManager.GetString("TT_REDUCENOISE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La fond du document source numérisé est traité soit en blanc ou en noir \nen appliquant  &quot;un chemins&quot;  ou une procédure entre plusieurs chemins .  Cela dépend principalement du paramètre de la &quot;densité&quot;  ci-dessous.\n&quot;sur la Transparence&quot;, &quot;couleurs différentes dans chaque page&quot; ou  &quot;substance de différentes intensités dans chaque côté du document&quot; peut causer de l&apos;image numérisé des différentes versions d&apos;arrière - plans\n Cela peut servir à aseptiser  \nla couleur d&apos;arrière - plan du document original pour améliorer la visibilité du document numérisé ou pour aider la compression de la taille des données.
        /// </summary>
        public static string TT_REMOVEBACKGROUND {
            get {
                return ResourceManager.GetString("TT_REMOVEBACKGROUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction peut prévenir des lignes verticales ou horizontales des loignes de bordure créées dans les lignes des caractères.\n\nPour le document contenant des lignes d&apos;intervalle régulières comme des rangs de l&apos;industrie hypothécaire sur is le feuillage, on le conseille que vous ajustez un niveau montrant des lignes d&apos;intervalle très peu effacées.\n\nLes lignes mises au point apparaîtront dans l&apos;image numérisée si l&apos;application originale du document ait jan& des résolutions différentes de 300 dots par inch.\n Ces lignes du point de levée sont également prêtes à se montrer là où il y a un certain manque de synchronisation entre une feuille coureuse et la fonction de détection d&apos;application-ductor.\n\n Cela fonctionne exclusivement avec &quot;placement automatique du document&quot; dans le paramètre &quot;Contrôle de l&apos;alimentation&quot;.
        /// </summary>
        public static string TT_REMOVELINE {
            get {
                return ResourceManager.GetString("TT_REMOVELINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ImageRotation... \nthis la fonction programmée tourne le sens des l,images numérisés de 90/180/270 degrés.
        /// </summary>
        public static string TT_ROTATEIMAGE {
            get {
                return ResourceManager.GetString("TT_ROTATEIMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquer sur le bouton pour le sauvgarder du réglage actuel sous votre propre Profil.
        /// </summary>
        public static string TT_SAVEASPROFILE {
            get {
                return ResourceManager.GetString("TT_SAVEASPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquer pour Sauvgarder l&apos;actuel réglage sous votre profil personal.
        /// </summary>
        public static string TT_SAVEPROFILE {
            get {
                return ResourceManager.GetString("TT_SAVEPROFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner le résolution du document.
        /// </summary>
        public static string TT_SCANRESO {
            get {
                return ResourceManager.GetString("TT_SCANRESO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définir le type de numérisation. Si vous sélectionnez &quot;Noir &amp; Blanc&quot; ou &quot;Couleur&quot;, vous pouvez ajuster plus simplement la qualité de l&apos;image.
        /// </summary>
        public static string TT_SCANTYPE {
            get {
                return ResourceManager.GetString("TT_SCANTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette fonction est excellente pour des applications de sauvegarde multimédias en omettant des pages vides numérisées avant la sortie d&apos;un Multi-PDF ou les applications TIFF.\nLes données maximum du dessous peuvent avoir un effet sur l&apos;efficacité de la délétion vide de la préfé\nrence.
        /// </summary>
        public static string TT_SKIPBLANK {
            get {
                return ResourceManager.GetString("TT_SKIPBLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numériser avec les sélections.
        /// </summary>
        public static string TT_SMOOTHING {
            get {
                return ResourceManager.GetString("TT_SMOOTHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancer la numérisation avec les paramètres actuels.
        /// </summary>
        public static string TT_START {
            get {
                return ResourceManager.GetString("TT_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Agrandir.
        /// </summary>
        public static string TT_ZOOMIN {
            get {
                return ResourceManager.GetString("TT_ZOOMIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réduire.
        /// </summary>
        public static string TT_ZOOMOUT {
            get {
                return ResourceManager.GetString("TT_ZOOMOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page.
        /// </summary>
        public static string TX_PAGE {
            get {
                return ResourceManager.GetString("TX_PAGE", resourceCulture);
            }
        }
    }
}
