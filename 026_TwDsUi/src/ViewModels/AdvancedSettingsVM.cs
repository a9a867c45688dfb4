/*
 * Builds the view-model behind an advanced-settings window, whose tree of setting nodes chooses
 * which settings page is shown on the right. A tree selection arrives through
 * SelectedItemChangedCMD, and changeTree maps the node's Name to one of many page view-models,
 * which it stores in CURRENTPAGE for the view to bind to. Each page view-model is created lazily
 * from the shared model on first read and then cached, so a page keeps its state while the user
 * moves around the tree. The many Visibility properties and the Select*Page helpers read the
 * static MainWindow.s_DlgParam.deviceCap to hide unsupported nodes and pick fallback pages.
 * Initialize must be called after construction, because only it sets the first CURRENTPAGE.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using TwDsUi.Common;
using TwDsUi.Models;
using TwDsUi.ViewModels.AdvControlsVM;
using TwDsUi.Views;
using Livet;
using Livet.Commands;
using TwDsUiSample;
using static TwDsUiSample.TwUiIfDefines;
namespace TwDsUi.ViewModels
{
    /// <summary>
    /// Owns one cached page view-model per settings group and switches between them. It is a Livet
    /// ViewModel, so RaisePropertyChanged notifies the bound view.
    /// </summary>
    public class AdvancedSettingsVM : ViewModel
    {
        #region viewModel

        /// <summary>
        /// Every page view-model gets this model when its lazy getter first runs. Pages built
        /// before a later assignment were constructed with the earlier value; only pages first read
        /// afterwards receive the new one.
        /// </summary>
        public AdvancedSettingsModel model
        { get; set; }

        /// <summary>
        /// This property can only be set. The value goes to COLORDROP.handol, and reading COLORDROP
        /// creates that page if it does not exist yet. So a value set before the drop-out color
        /// page is ever opened is stored on the same cached instance that changeTree later shows.
        /// </summary>
        public nint HANDOL
        {
            set { COLORDROP.handol = value; }
        }

        /// <summary>
        /// The constructor only stores its arguments and picks no page, so CURRENTPAGE stays null
        /// until Initialize runs. items may be null, and in that case Initialize falls back to the
        /// device-dependent default page.
        /// </summary>
        public AdvancedSettingsVM(AdvancedSettingsModel model,
                                TreeViewItem items)
        {
            this.model = model;
            this.items = items;
        }

        /// <summary>
        /// Call this once after construction and before the view needs CURRENTPAGE. Otherwise the
        /// page area has nothing bound.
        /// </summary>
        public void Initialize()
        {
            InitializeFunction();
        }

        #endregion

        #region TreeView Item
        /// <summary>
        /// This is the tree node to open first, handed in by the creator. InitializeFunction reads
        /// it once. A null value means the start page comes from SelectInitializePage instead.
        /// </summary>
        TreeViewItem items;
        #endregion
         
        #region  SelectedItemChangedCommand
        /// <summary>
        /// Backing field for the command. It is created on first read of SelectedItemChangedCMD and
        /// reused after that.
        /// </summary>
        private ListenerCommand<TreeViewItem> _SelectedItemChangedCMD;

        /// <summary>
        /// The view binds the tree's selection-changed event to this command. Because of lazy
        /// creation, every read returns the same ListenerCommand instance, which wraps changeTree.
        /// </summary>
        public ListenerCommand<TreeViewItem> SelectedItemChangedCMD
        {
            get
            {
                if (_SelectedItemChangedCMD == null)
                {
                    _SelectedItemChangedCMD = new ListenerCommand<TreeViewItem>(changeTree);
                }
                return _SelectedItemChangedCMD;
            }
        }
        /// <summary>
        /// Maps a tree node's Name to the page to display. The parameter hides the items field, so
        /// this method always works on the node passed in. Most settings appear under two node
        /// names, a plain one and one with a "2" suffix. Both names return the same cached page
        /// object. For example, "EdgeCut2" yields the very EDGECUT instance that "EdgeCut" does, so
        /// both nodes show and edit the same state. The comparison is exact and case-sensitive, so
        /// "PaPerDetection" must match the node Name character for character.
        /// </summary>
        private void changeTree(TreeViewItem items)
        {
            // items.Name is read here and in the switch, so the node passed in must not be null.
            // The node name is logged before any page change.
            TwUiLog.Logger.Write("Select:" + items.Name);
            switch (items.Name)
            {
                // These two names match a case that only breaks. Selecting them leaves CURRENTPAGE
                // on whatever page was shown before, rather than falling to the default branch.
                case "DocumentCorrection":
                case "PaPerDetection":
                    break;
                case "Cropping":
                    CURRENTPAGE = Cropping;
                    break;
                case "AutoDeskew":
                case "AutoDeskew2":
                    CURRENTPAGE = AUTODESKEW;
                    break;
                case "DetectEndOfPage":
                    CURRENTPAGE = DETECTENDOFPAGE;
                    break;
                case "EdgeCut":
                case "EdgeCut2":
                    CURRENTPAGE = EDGECUT;
                    break;
                case "AutoImageRotation":
                case "AutoImageRotation2":
                    CURRENTPAGE = IMAGEROTATION;
                    break;
                case "RotateImage":
                case "RotateImage2":
                    CURRENTPAGE = ROTATEIMAGE;
                    break;
                case "EdgeFill":
                case "EdgeFill2":
                    CURRENTPAGE = EDGEFILL;
                    break;
                case "PunchHoleRemove":
                case "PunchHoleRemove2":
                    CURRENTPAGE = PUNCHHOLEREMOVE;
                    break;
                case "AutoColorLevel":
                case "AutoColorLevel2":
                    CURRENTPAGE = COLORLEVEL;
                    break;
                case "BlankRemoval":
                case "BlankRemoval2":
                    CURRENTPAGE = BlankRemoval;
                    break;
                // Which page this node opens depends on device capabilities and the model's
                // function order. See SelectImageQualityPage.
                case "ImageQuality":
                case "ImageQuality2":
                    CURRENTPAGE = SelectImageQualityPage();
                    break;
                case "GrayContrast":
                case "GrayContrast2":
                    CURRENTPAGE = GRAYSCALEADJUSTMENT;
                    break;
                case "ColorTone":
                case "ColorTone2":
                    CURRENTPAGE = ColorTone;
                    break;
                case "Smoothing":
                case "Smoothing2":
                    CURRENTPAGE = SMOOTHING;
                    break;
                case "DropOutColor":
                case "DropOutColor2":
                    CURRENTPAGE = COLORDROP;
                    break;
                case "EdgeEmphasis":
                case "EdgeEmphasis2":
                    CURRENTPAGE = EDGEEMPHASIS;
                    break;
                case "ReduceNoise":
                case "ReduceNoise2":
                    CURRENTPAGE = REDUCENOISE;
                    break;
                case "MoireRemoval":
                    CURRENTPAGE = MoireRemoval;
                    break;
                // This node has no "2" twin, and its page choice depends only on the monoThreshold
                // capability. See SelectBWImageQualityPage.
                case "BWImageQuality":
                    CURRENTPAGE = SelectBWImageQualityPage();
                    break;
                case "MonoSetting":
                case "MonoSetting2":
                    CURRENTPAGE = MONOSETTING;
                    break;
                case "CharacterCorrection":
                    CURRENTPAGE = CharacterCorrection;
                    break;
                case "BWInversion":
                    CURRENTPAGE = BWInversion;
                    break;
                case "ThickDotEdge":
                case "ThickDotEdge2":
                    CURRENTPAGE = THICKDOTEDGE;
                    break;
                case "BlurredCharacterCorrection":
                case "BlurredCharacterCorrection2":
                    CURRENTPAGE = BLURREDCHARACTER;
                    break;
                case "DustRemoval":
                case "DustRemoval2":
                    CURRENTPAGE = DUSTREMOVAL;
                    break;
                case "LineRemove":
                case "LineRemove2":
                    CURRENTPAGE = LINEREMOVE;
                    break;
                // Both the FeedControl and PageControl names go to a page chosen at runtime by
                // device capabilities. See SelectFeedControlPage.
                case "FeedControl":
                case "PageControl":
                    CURRENTPAGE = SelectFeedControlPage();
                    break;
                case "TwoInOne":
                    CURRENTPAGE = TwoInOne;
                    break;
                case "Layout":
                    CURRENTPAGE = Layout;
                    break;

                case "Nin1":
                    CURRENTPAGE = Nin1;
                    break;
                case "Carriersheet":
                case "Carriersheet2":
                    CURRENTPAGE = CARRIERSHEET;
                    break;
                case "PlasticCard":
                case "PlasticCard2":
                    CURRENTPAGE = PLASTICCARD;
                    break;
                case "xferCount":
                case "xferCount2":
                    CURRENTPAGE = XFERCOUNT;
                    break;
                case "ContinuousScan":
                case "ContinuousScan2":
                    CURRENTPAGE = CONTINUOUSSCAN;
                    break;
                case "MultifeedDetect":
                case "MultifeedDetect2":
                    CURRENTPAGE = MULTIFEEDDETECT;
                    break;
                case "QuietMode":
                    CURRENTPAGE = QUIETMODE;
                    break;
                // Four node names, including Recognition and AdditionalFunctions, all open the
                // same BarcodeDetection page instance.
                case "Recognition":
                case "AdditionalFunctions":
                case "BarcodeDetection":
                case "BarcodeDetection2":
                    CURRENTPAGE = BarcodeDetection;
                    break;
                // This node has only the one spelling and maps directly to the JPEGCompression
                // page.
                case "JPEGCompression":
                    CURRENTPAGE = JPEGCompression;
                    break;

                // Any name not listed above, including an empty one, gets the same start page that
                // Initialize uses when no node is given.
                default:
                    CURRENTPAGE = SelectInitializePage();
                    break;
            }
        }

        #endregion

        #region  CURRENTPAGE

        /// <summary>
        /// Holds the page view-model shown now. It stays null until Initialize or a tree selection
        /// sets it.
        /// </summary>
        private PageVM _CURRENTPAGE;

        /// <summary>
        /// The view binds its page area to this property. Every value comes from one of the cached
        /// lazy page properties below.
        /// </summary>
        public PageVM CURRENTPAGE
        {
            get
            {
                return _CURRENTPAGE;
            }
            set
            {
                // The setter returns early when the value is equal, so reselecting the node of the
                // current page raises no change notification. Because pages are cached,
                // re-selecting a node always yields the same object.
                if (_CURRENTPAGE == value) return;
                _CURRENTPAGE = value;
                RaisePropertyChanged("CURRENTPAGE");
            }
        }

        #endregion
        #region  AdvTabs

        #region  Cropping

        /// <summary>
        /// Every page property below follows this pattern. The getter creates the view-model with
        /// the shared model on first read and caches it in the backing field. The setter replaces
        /// the cached instance and raises a notification under the property's own name. Assigning
        /// null makes the next read create a fresh page from the model.
        /// </summary>
        private CroppingVM _Cropping;

        public CroppingVM Cropping
        {
            // The ?? assignment creates the page only when the backing field is null, so later
            // reads return the cached page. Cropping is the first start-page choice when both
            // deskew and edge cut are supported.
            get { return _Cropping ?? (_Cropping = new CroppingVM(model)); }
            set
            {
                if (_Cropping == value) return;
                _Cropping = value;
                RaisePropertyChanged("Cropping");
            }
        }

        #endregion
        #region  AUTODESKEW

        private AutoDeskewVM _AUTODESKEW;

        public AutoDeskewVM AUTODESKEW
        {
            // This is the start page when deskew is supported but edge cut is not.
            get { return _AUTODESKEW ?? (_AUTODESKEW = new AutoDeskewVM(model)); }
            set
            {
                if (_AUTODESKEW == value) return;
                _AUTODESKEW = value;
                RaisePropertyChanged("AUTODESKEW");
            }
        }

        #endregion
        #region  IMAGEROTATION

        private AutoImageRotationVM _IMAGEROTATION;

        public AutoImageRotationVM IMAGEROTATION
        {
            get { return _IMAGEROTATION ?? (_IMAGEROTATION = new AutoImageRotationVM(model)); }
            set
            {
                if (_IMAGEROTATION == value) return;
                _IMAGEROTATION = value;
                RaisePropertyChanged("IMAGEROTATION");
            }
        }

        #endregion
        #region  DETECTENDOFPAGE

        private DetectEndOfPageVM _DETECTENDOFPAGE;

        public DetectEndOfPageVM DETECTENDOFPAGE
        {
            get { return _DETECTENDOFPAGE ?? (_DETECTENDOFPAGE = new DetectEndOfPageVM(model)); }
            set
            {
                if (_DETECTENDOFPAGE == value) return;
                _DETECTENDOFPAGE = value;
                RaisePropertyChanged("DETECTENDOFPAGE");
            }
        }

        #endregion
        #region  MONOSETTING

        private MonoSettingVM _MONOSETTING;

        public MonoSettingVM MONOSETTING
        {
            // The same instance is returned both for MonoSetting nodes and by the two
            // image-quality selectors when monoThreshold is supported.
            get { return _MONOSETTING ?? (_MONOSETTING = new MonoSettingVM(model)); }
            set
            {
                if (_MONOSETTING == value) return;
                _MONOSETTING = value;
                RaisePropertyChanged("MONOSETTING");
            }
        }

        #endregion
        #region  GRAYSCALEADJUSTMENT

        private GrayscaleAdjustmentVM _GRAYSCALEADJUSTMENT;

        public GrayscaleAdjustmentVM GRAYSCALEADJUSTMENT
        {
            // SelectImageQualityPage falls back to this page when monochrome thresholding is not
            // offered but diffusion tone is.
            get { return _GRAYSCALEADJUSTMENT ?? (_GRAYSCALEADJUSTMENT = new GrayscaleAdjustmentVM(model)); }
            set
            {
                if (_GRAYSCALEADJUSTMENT == value) return;
                _GRAYSCALEADJUSTMENT = value;
                RaisePropertyChanged("GRAYSCALEADJUSTMENT");
            }
        }

        #endregion
        #region  ColorTone

        private ColorToneVM _ColorTone;

        public ColorToneVM ColorTone
        {
            get { return _ColorTone ?? (_ColorTone = new ColorToneVM(model)); }
            set
            {
                if (_ColorTone == value) return;
                _ColorTone = value;
                RaisePropertyChanged("ColorTone");
            }
        }

        #endregion
        #region  COLORLEVEL

        private AutoColorLevelVM _COLORLEVEL;

        public AutoColorLevelVM COLORLEVEL
        {
            get { return _COLORLEVEL ?? (_COLORLEVEL = new AutoColorLevelVM(model)); }
            set
            {
                if (_COLORLEVEL == value) return;
                _COLORLEVEL = value;
                RaisePropertyChanged("COLORLEVEL");
            }
        }

        #endregion
        #region  SMOOTHING

        private SmoothingVM _SMOOTHING;

        public SmoothingVM SMOOTHING
        {
            // This is the last fallback of SelectImageQualityPage, reached when neither of its
            // earlier conditions holds.
            get { return _SMOOTHING ?? (_SMOOTHING = new SmoothingVM(model)); }
            set
            {
                if (_SMOOTHING == value) return;
                _SMOOTHING = value;
                RaisePropertyChanged("SMOOTHING");
            }
        }

        #endregion
        #region  COLORDROP

        private ColorDropVM _COLORDROP;

        public ColorDropVM COLORDROP
        {
            // HANDOL writes through this getter. It can therefore create and cache this page
            // before any DropOutColor node is selected.
            get { return _COLORDROP ?? (_COLORDROP = new ColorDropVM(model)); }
            set
            {
                if (_COLORDROP == value) return;
                _COLORDROP = value;
                RaisePropertyChanged("COLORDROP");
            }
        }

        #endregion
        #region  CharacterCorrection

        private CharacterCorrectionVM _CharacterCorrection;

        public CharacterCorrectionVM CharacterCorrection
        {
            // SelectBWImageQualityPage returns this page when monoThreshold is not supported.
            get { return _CharacterCorrection ?? (_CharacterCorrection = new CharacterCorrectionVM(model)); }
            set
            {
                if (_CharacterCorrection == value) return;
                _CharacterCorrection = value;
                RaisePropertyChanged("CharacterCorrection");
            }
        }

        #endregion
        #region  BWInversion

        private BWInversionVM _BWInversion;

        public BWInversionVM BWInversion
        {
            get { return _BWInversion ?? (_BWInversion = new BWInversionVM(model)); }
            set
            {
                if (_BWInversion == value) return;
                _BWInversion = value;
                RaisePropertyChanged("BWInversion");
            }
        }

        #endregion
        #region  THICKDOTEDGE

        private ThickDotEdgeVM _THICKDOTEDGE;

        public ThickDotEdgeVM THICKDOTEDGE
        {
            get { return _THICKDOTEDGE ?? (_THICKDOTEDGE = new ThickDotEdgeVM(model)); }
            set
            {
                if (_THICKDOTEDGE == value) return;
                _THICKDOTEDGE = value;
                RaisePropertyChanged("THICKDOTEDGE");
            }
        }

        #endregion
        #region  DUSTREMOVAL

        private DustRemovalVM _DUSTREMOVAL;

        public DustRemovalVM DUSTREMOVAL
        {
            get { return _DUSTREMOVAL ?? (_DUSTREMOVAL = new DustRemovalVM(model)); }
            set
            {
                if (_DUSTREMOVAL == value) return;
                _DUSTREMOVAL = value;
                RaisePropertyChanged("DUSTREMOVAL");
            }
        }

        #endregion
        #region  LINEREMOVE

        private LineRemoveVM _LINEREMOVE;

        public LineRemoveVM LINEREMOVE
        {
            get { return _LINEREMOVE ?? (_LINEREMOVE = new LineRemoveVM(model)); }
            set
            {
                if (_LINEREMOVE == value) return;
                _LINEREMOVE = value;
                RaisePropertyChanged("LINEREMOVE");
            }
        }

        #endregion
        #region  PUNCHHOLEREMOVE

        private PunchHoleRemoveVM _PUNCHHOLEREMOVE;

        public PunchHoleRemoveVM PUNCHHOLEREMOVE
        {
            get { return _PUNCHHOLEREMOVE ?? (_PUNCHHOLEREMOVE = new PunchHoleRemoveVM(model)); }
            set
            {
                if (_PUNCHHOLEREMOVE == value) return;
                _PUNCHHOLEREMOVE = value;
                RaisePropertyChanged("PUNCHHOLEREMOVE");
            }
        }

        #endregion
        #region  TwoInOne

        private TwoInOneVM _TwoInOne;

        public TwoInOneVM TwoInOne
        {
            // SelectFeedControlPage returns this page when image merge is supported and image
            // divide is not.
            get { return _TwoInOne ?? (_TwoInOne = new TwoInOneVM(model)); }
            set
            {
                if (_TwoInOne == value) return;
                _TwoInOne = value;
                RaisePropertyChanged("TwoInOne");
            }
        }

        #endregion
        #region  Layout

        private LayoutVM _Layout;

        public LayoutVM Layout
        {
            // SelectFeedControlPage returns this page when both image merge and image divide are
            // supported.
            get { return _Layout ?? (_Layout = new LayoutVM(model)); }
            set
            {
                if (_Layout == value) return;
                _Layout = value;
                RaisePropertyChanged("Layout");
            }
        }

        #endregion
        
        #region  Nin1

        private Nin1VM _Nin1;

        public Nin1VM Nin1
        {
            // This is the feed-control choice when image merge is unsupported but combineImages is
            // supported.
            get { return _Nin1 ?? (_Nin1 = new Nin1VM(model)); }
            set
            {
                if (_Nin1 == value) return;
                _Nin1 = value;
                RaisePropertyChanged("Nin1");
            }
        }

        #endregion
        #region  CARRIERSHEET

        private CarriersheetVM _CARRIERSHEET;

        public CarriersheetVM CARRIERSHEET
        {
            get { return _CARRIERSHEET ?? (_CARRIERSHEET = new CarriersheetVM(model)); }
            set
            {
                if (_CARRIERSHEET == value) return;
                _CARRIERSHEET = value;
                RaisePropertyChanged("CARRIERSHEET");
            }
        }

        #endregion
        #region  PLASTICCARD

        private PlasticCardVM _PLASTICCARD;

        public PlasticCardVM PLASTICCARD
        {
            get { return _PLASTICCARD ?? (_PLASTICCARD = new PlasticCardVM(model)); }
            set
            {
                if (_PLASTICCARD == value) return;
                _PLASTICCARD = value;
                RaisePropertyChanged("PLASTICCARD");
            }
        }

        #endregion
        #region  EDGECUT

        private EdgeCutVM _EDGECUT;

        public EdgeCutVM EDGECUT
        {
            // This is the start page when edge cut is supported without deskew.
            get { return _EDGECUT ?? (_EDGECUT = new EdgeCutVM(model)); }
            set
            {
                if (_EDGECUT == value) return;
                _EDGECUT = value;
                RaisePropertyChanged("EDGECUT");
            }
        }

        #endregion
        #region  EDGEFILL

        private EdgeFillVM _EDGEFILL;

        public EdgeFillVM EDGEFILL
        {
            // This is the final feed-control fallback, reached when no merge, combine or
            // carrier-sheet capability exists and the model's function order does not include
            // document correction.
            get { return _EDGEFILL ?? (_EDGEFILL = new EdgeFillVM(model)); }
            set
            {
                if (_EDGEFILL == value) return;
                _EDGEFILL = value;
                RaisePropertyChanged("EDGEFILL");
            }
        }

        #endregion

        #region  BlankRemoval

        private BlankRemovalVM _BlankRemoval;

        public BlankRemovalVM BlankRemoval
        {
            get { return _BlankRemoval ?? (_BlankRemoval = new BlankRemovalVM(model)); }
            set
            {
                if (_BlankRemoval == value) return;
                _BlankRemoval = value;
                RaisePropertyChanged("BlankRemoval");
            }
        }

        #endregion

        #region  QUIETMODE

        private QuietModeVM _QUIETMODE;

        public QuietModeVM QUIETMODE
        {
            get { return _QUIETMODE ?? (_QUIETMODE = new QuietModeVM(model)); }
            set
            {
                if (_QUIETMODE == value) return;
                _QUIETMODE = value;
                RaisePropertyChanged("QUIETMODE");
            }
        }

        #endregion

        #region  MULTIFEEDDETECT

        private MultifeedDetectVM _MULTIFEEDDETECT;

        public MultifeedDetectVM MULTIFEEDDETECT
        {
            get { return _MULTIFEEDDETECT ?? (_MULTIFEEDDETECT = new MultifeedDetectVM(model)); }
            set
            {
                if (_MULTIFEEDDETECT == value) return;
                _MULTIFEEDDETECT = value;
                RaisePropertyChanged("MULTIFEEDDETECT");
            }
        }

        #endregion
        #region  XFERCOUNT

        private xferCountVM _XFERCOUNT;

        public xferCountVM XFERCOUNT
        {
            get { return _XFERCOUNT ?? (_XFERCOUNT = new xferCountVM(model)); }
            set
            {
                if (_XFERCOUNT == value) return;
                _XFERCOUNT = value;
                RaisePropertyChanged("XFERCOUNT");
            }
        }

        #endregion
        #region  CONTINUOUSSCAN

        private ContinuousScanVM _CONTINUOUSSCAN;

        public ContinuousScanVM CONTINUOUSSCAN
        {
            // SelectFeedControlPage returns this page when the model's function order includes
            // document correction and no earlier feed capability applies.
            get { return _CONTINUOUSSCAN ?? (_CONTINUOUSSCAN = new ContinuousScanVM(model)); }
            set
            {
                if (_CONTINUOUSSCAN == value) return;
                _CONTINUOUSSCAN = value;
                RaisePropertyChanged("CONTINUOUSSCAN");
            }
        }

        #endregion
        #region  REDUCENOISE

        private ReduceNoiseVM _REDUCENOISE;

        public ReduceNoiseVM REDUCENOISE
        {
            get { return _REDUCENOISE ?? (_REDUCENOISE = new ReduceNoiseVM(model)); }
            set
            {
                if (_REDUCENOISE == value) return;
                _REDUCENOISE = value;
                RaisePropertyChanged("REDUCENOISE");
            }
        }

        #endregion

        #region  MoireRemoval

        private MoireRemovalVM _MoireRemoval;

        public MoireRemovalVM MoireRemoval
        {
            get { return _MoireRemoval ?? (_MoireRemoval = new MoireRemovalVM(model)); }
            set
            {
                if (_MoireRemoval == value) return;
                _MoireRemoval = value;
                RaisePropertyChanged("MoireRemoval");
            }
        }

        #endregion

        #region  BLURREDCHARACTER

        private BlurredCharacterCorrectionVM _BLURREDCHARACTER;

        public BlurredCharacterCorrectionVM BLURREDCHARACTER
        {
            get { return _BLURREDCHARACTER ?? (_BLURREDCHARACTER = new BlurredCharacterCorrectionVM(model)); }
            set
            {
                if (_BLURREDCHARACTER == value) return;
                _BLURREDCHARACTER = value;
                RaisePropertyChanged("BLURREDCHARACTER");
            }
        }

        #endregion
        #region  EDGEEMPHASIS

        private EdgeEmphasisVM _EDGEEMPHASIS;

        public EdgeEmphasisVM EDGEEMPHASIS
        {
            get { return _EDGEEMPHASIS ?? (_EDGEEMPHASIS = new EdgeEmphasisVM(model)); }
            set
            {
                if (_EDGEEMPHASIS == value) return;
                _EDGEEMPHASIS = value;
                RaisePropertyChanged("EDGEEMPHASIS");
            }
        }

        #endregion
       
        #region  ROTATEIMAGE

        private RotateImageVM _ROTATEIMAGE;

        public RotateImageVM ROTATEIMAGE
        {
            // This is the start page of last resort, used when neither deskew nor edge cut is
            // supported.
            get { return _ROTATEIMAGE ?? (_ROTATEIMAGE = new RotateImageVM(model)); }
            set
            {
                if (_ROTATEIMAGE == value) return;
                _ROTATEIMAGE = value;
                RaisePropertyChanged("ROTATEIMAGE");
            }
        }

        #endregion

        #region  BarcodeDetection

        private BarcodeDetectionVM _BarcodeDetection;

        public BarcodeDetectionVM BarcodeDetection
        {
            // This single instance serves the Recognition, AdditionalFunctions, BarcodeDetection
            // and BarcodeDetection2 nodes.
            get { return _BarcodeDetection ?? (_BarcodeDetection = new BarcodeDetectionVM(model)); }
            set
            {
                if (_BarcodeDetection == value) return;
                _BarcodeDetection = value;
                RaisePropertyChanged("BarcodeDetection");
            }
        }

        #endregion

        #region  JPEGCompression

        private JPEGCompressionVM _JPEGCompression;

        public JPEGCompressionVM JPEGCompression
        {
            get { return _JPEGCompression ?? (_JPEGCompression = new JPEGCompressionVM(model)); }
            set
            {
                if (_JPEGCompression == value) return;
                _JPEGCompression = value;
                RaisePropertyChanged("JPEGCompression");
            }
        }

        #endregion

        #endregion

        #region Visibility
        /// <summary>
        /// Shown only when the combined cropping page applies, meaning deskew and edge cut are both
        /// supported. The separate deskew, edge-cut and end-of-page nodes hide in that case, so the
        /// cropping node replaces them.
        /// </summary>
        public Visibility croppingVisibility
        {
            get
            {
                if (!IsSupportedCropping())
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        /// <summary>
        /// This is the complement of croppingVisibility for deskew. For example, with deskew true
        /// and edgeCut false, cropping is unsupported and this node shows. With both true, it
        /// collapses.
        /// </summary>
        public Visibility deskewVisibility
        {
            get
            {
                if (IsSupportedCropping() ||
                    !MainWindow.s_DlgParam.deviceCap.deskew.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        /// <summary>
        /// Like the other visibility properties, this one reads the static device capabilities on
        /// every get. Nothing in this class raises a change notification for these properties, so a
        /// binding keeps the value it read until it reads again.
        /// </summary>
        public Visibility reduceNoiseVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.reduceNoise)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        public Visibility MoireRemovalVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.moireRemoval.cap)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }


        /// <summary>
        /// Visible only with edge cut supported and cropping not supported. With deskew and edge
        /// cut both true, edge cut appears only inside the cropping page.
        /// </summary>
        public Visibility edgeCutVisibility
        {
            get
            {
                if (IsSupportedCropping() ||
                    !MainWindow.s_DlgParam.deviceCap.edgeCut.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        public Visibility blankRemovalVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.blankRemoval.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        public Visibility quietModeVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.quietMode)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        public Visibility multifeedDetectVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.multifeedDetect)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        public Visibility dustRemovalVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.dustRemoval.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        public Visibility lineRemoveVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.lineRemove.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        /// <summary>
        /// Visible only when autoRotate is supported and rotateImage is not. With both true, only
        /// rotateImageVisibility shows, so the two nodes never appear together.
        /// </summary>
        public Visibility autoRotateVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.autoRotate ||
                    MainWindow.s_DlgParam.deviceCap.rotateImage)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        /// <summary>
        /// Follows the same rule as deskew and edge cut: hidden whenever the combined cropping page
        /// is available.
        /// </summary>
        public Visibility deteceEndOfPageVisibility
        {
            get
            {
                if (IsSupportedCropping() ||
                    !MainWindow.s_DlgParam.deviceCap.deteceEndOfPage)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility rotateImageVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.rotateImage)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility manuanThresholdVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.monoThreshold.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility grayToneVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.diffusionTone.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility colorToneVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.colorTone.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility autoColorLevelVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.autoColorLevel.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility bleedThroughVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.smoothing.bleedThroughCap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility colorDropVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.colorDrop)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        /// <summary>
        /// Requires both thick-text and dot-text-combine support. If either one is missing, the
        /// node collapses even when the other alone would be visible through its own property.
        /// </summary>
        public Visibility CharacterCorrectionVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.thickText.cap ||
                    !MainWindow.s_DlgParam.deviceCap.dotTextCombine)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        public Visibility BWInversionVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.blackWhiteInversion)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }
        public Visibility thickTextVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.thickText.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility dotTextCombineVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.dotTextCombine)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility edgeEnhanceVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.edgeEnhance.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility punchHoleRemoveVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.punchHoleRemove.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        /// <summary>
        /// Visible for merge without divide. When divide is also supported, LayoutVisibility takes
        /// over, so at most one of the two nodes shows. This matches the order in
        /// SelectFeedControlPage.
        /// </summary>
        public Visibility TwoInOneVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.imageMerge ||
                    MainWindow.s_DlgParam.deviceCap.imageDivide)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        
        /// <summary>
        /// Requires both merge and divide. For example, imageMerge true with imageDivide false
        /// collapses this node and shows TwoInOne instead.
        /// </summary>
        public Visibility LayoutVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.imageMerge ||
                    !MainWindow.s_DlgParam.deviceCap.imageDivide)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        public Visibility Nin1Visibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.combineImages)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility carrierSheetVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.carrierSheet)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        public Visibility plasticCardVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.plasticCard)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        /// <summary>
        /// Reads the nested specifiedArea capability of edgeFill rather than a top-level cap flag.
        /// </summary>
        public Visibility edgeFillVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.edgeFill.specifiedArea.cap)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        /// <summary>
        /// xferCount is treated as a count here. Zero hides the node, and any other value,
        /// including a negative one, shows it.
        /// </summary>
        public Visibility xferCountVisibility
        {
            get
            {
                if (MainWindow.s_DlgParam.deviceCap.xferCount == 0)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        /// <summary>
        /// Collapsed only when manual is false and automatic is 0. For example, manual false with
        /// automatic 2 still shows the node, and manual true with automatic 0 shows it too.
        /// </summary>
        public Visibility continuousScanVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.continuousScan.manual &&
                    (MainWindow.s_DlgParam.deviceCap.continuousScan.automatic == 0))
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        /// <summary>
        /// Shown only with barcode detection supported and jpegQuality unsupported. When
        /// jpegQuality is supported, AdditionalFunctionsVisibility shows instead, so at most one of
        /// these two header nodes is visible. Both lead to the same BarcodeDetection page.
        /// </summary>
        public Visibility RecognitionVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.detectBarcode.cap ||
                    MainWindow.s_DlgParam.deviceCap.jpegQuality)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }

        /// <summary>
        /// This is the counterpart of RecognitionVisibility, driven only by the jpegQuality
        /// capability.
        /// </summary>
        public Visibility AdditionalFunctionsVisibility
        {
            get
            {
                if (!MainWindow.s_DlgParam.deviceCap.jpegQuality)
                { return Visibility.Collapsed; }
                else
                { return Visibility.Visible; }
            }
        }
        #endregion

        /// <summary>
        /// The title is built from the preset name and a loaded resource string. If PresetMap has
        /// the model's preset name as a key, the mapped resource key is loaded; otherwise the
        /// stored name is used as it is. The result is followed by " - " and the text loaded for
        /// BTN_ADVSETTING.
        /// </summary>
        public string WindowTitle
        {
            get
            {
                return (TwUiIfDefines.PresetMap.ContainsKey(model.param.name) ? ResourceLoader.Load(TwUiIfDefines.PresetMap[model.param.name]) : model.param.name) + " - " + ResourceLoader.Load("BTN_ADVSETTING");
            }
        }

        #region function
        /// <summary>
        /// The constructor's items field decides the first page. With a node, the result is exactly
        /// what a user selection of that node would give. Without one, it is the device-dependent
        /// default.
        /// </summary>
        private void InitializeFunction()
        {
            if (items != null)
            {
                // Reuses the selection mapping. A node named DocumentCorrection or PaPerDetection
                // would leave CURRENTPAGE null here, because those cases set nothing.
                changeTree(items);
            }
            else
            {
                CURRENTPAGE = SelectInitializePage();
            }
        }

        /// <summary>
        /// The combined cropping page is used only when the device supports both deskew and edge
        /// cut. Several visibility rules and SelectInitializePage depend on this one test.
        /// </summary>
        private bool IsSupportedCropping()
        {
            return MainWindow.s_DlgParam.deviceCap.deskew.cap
                 && MainWindow.s_DlgParam.deviceCap.edgeCut.cap;
        }
        /// <summary>
        /// Checks capabilities in a fixed order: cropping, then deskew alone, then edge cut alone,
        /// with ROTATEIMAGE as the fallback. For example, deskew false and edgeCut true returns
        /// EDGECUT. Reading any of these properties creates that page if needed.
        /// </summary>
        private PageVM SelectInitializePage()
        {
            if (IsSupportedCropping())
            {
                return Cropping;
            }
            else if (MainWindow.s_DlgParam.deviceCap.deskew.cap)
            {
                return AUTODESKEW;
            }
            else if (MainWindow.s_DlgParam.deviceCap.edgeCut.cap)
            {
                return EDGECUT;
            }
            else
            {
                return ROTATEIMAGE;
            }
        }

        /// <summary>
        /// MONOSETTING requires two things together: the model's function order must not include
        /// document correction, and the device must support monoThreshold. Otherwise diffusion tone
        /// support picks GRAYSCALEADJUSTMENT, and failing that, SMOOTHING. For example, a function
        /// order that includes document correction skips MONOSETTING even when monoThreshold is
        /// supported.
        /// </summary>
        private PageVM SelectImageQualityPage()
        {
            if (!model.IsFunctionOrderIncludingDocumentCorrection && MainWindow.s_DlgParam.deviceCap.monoThreshold.cap)
            {
                return MONOSETTING;
            }
            else if (MainWindow.s_DlgParam.deviceCap.diffusionTone.cap)
            {
                return GRAYSCALEADJUSTMENT;
            }
            else
            {
                return SMOOTHING;
            }
        }

        /// <summary>
        /// Unlike SelectImageQualityPage, this method ignores the function order and checks only
        /// the monoThreshold capability.
        /// </summary>
        private PageVM SelectBWImageQualityPage()
        {
                if (MainWindow.s_DlgParam.deviceCap.monoThreshold.cap)
                {
                    return MONOSETTING;
                }
                else
                {
                    return CharacterCorrection;
                }
        }

        /// <summary>
        /// Tries capabilities in priority order: image merge (Layout if divide is also supported,
        /// otherwise TwoInOne), then combineImages, then carrier sheet. After those, the model's
        /// document-correction function order picks CONTINUOUSSCAN, and EDGEFILL is the fallback.
        /// For example, with merge false, combineImages false and carrierSheet true, the result is
        /// CARRIERSHEET regardless of the model.
        /// </summary>
        private PageVM SelectFeedControlPage()
        {
            if (MainWindow.s_DlgParam.deviceCap.imageMerge)
            {
                if(MainWindow.s_DlgParam.deviceCap.imageDivide)
                {
                    return Layout;
                }
                else
                {
                    return TwoInOne;
                }
            }
            else if (MainWindow.s_DlgParam.deviceCap.combineImages)
            {
                return Nin1;
            }
            else if (MainWindow.s_DlgParam.deviceCap.carrierSheet)
            {
                return CARRIERSHEET;
            }
            else if (model.IsFunctionOrderIncludingDocumentCorrection)
            {
                return CONTINUOUSSCAN;
            }
            else
            {
                return EDGEFILL;
            }
        }
        #endregion

    }
}
