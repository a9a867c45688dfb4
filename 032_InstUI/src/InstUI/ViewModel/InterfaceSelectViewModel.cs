/*
 * Builds the connection-type buttons for the interface selection page and turns the user's pick
 * into the chosen interface. InitPage walks every SearchDeviceLib.ConnectType value whose bit is
 * set in MainViewModel.InstallableIF. For each, it creates a ConnectInterface with an image, a
 * localized label and a sort index, then puts them in sorted order into InterfaceList. Each
 * button's IsChecked change writes its list position into Index, and CanNext opens the Next button
 * once Index is no longer -1. ExitPage reads InterfaceList[Index], so it depends on InitPage
 * having filled the list and on a button having been ticked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;

namespace InstUI.ViewModel
{
    /// <summary>
    /// Interface selection for connection type
    /// </summary>
    internal class InterfaceSelectViewModel : PageViewModelBase
    {
        /// <summary>
        ///     Connection Interface
        /// </summary>
        private enum ButtonIndex
        {
            /// <summary>
            /// The numeric order of these members fixes the order of the buttons on the page,
            /// because InitPage sorts by them.
            /// </summary>
            LOCAL,
            LAN,
            WLAN,
            WLAN_OPTION
        }

        /// <summary>
        /// Connection Type Click Events
        /// </summary>
        public ObservableCollection<ConnectInterface> InterfaceList { get; set; }
        
        /// <summary>
        /// -1 means nothing is ticked yet, and CanNext keys off that value.
        /// </summary>
        private int _index = -1;

        public InterfaceSelectViewModel(Step step)
			: base(step)
        {
            InterfaceList = new ObservableCollection<ConnectInterface>();
        }

        public override void InitPage(Dictionary<string, string> settingPath)
        {
            ExportLog.ExportLogManager.WriteLog(">>>>> Connection Type Page -- Interface Select >>>>>");
            // Display what interfaces are available
            InterfaceList.Clear();
            // Looks for images in an "image" folder beside the running assembly. GetImage falls
            // back to embedded resources when a file there is absent.
            string imageDir = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "image");
            // [0] USB, [1] LAN, [2] WLAN, [3] WLAN_OPTION
            List<ConnectInterface> list = new List<ConnectInterface>();

            // All Interface
            foreach (var connect in Enum.GetValues(typeof(SearchDeviceLib.ConnectType)))
            {
                // InstallableIF is treated as a bit mask: a type gets a button only if its flag
                // bit is set. For example, a mask with only the LOCAL and WLAN bits set yields two
                // buttons and no LAN button.
                if ((MainViewModel.InstallableIF & (uint)connect) != 0)
                {
                    string imagePath;
                    switch (connect)
                    {
                        // Each case passes its own ButtonIndex for sorting and a fixed
                        // AutomationId.
                        case SearchDeviceLib.ConnectType.LOCAL:
                            imagePath = Path.Combine(imageDir, "connectionType_USB.png");
                            list.Add(new ConnectInterface(
                                GetImageSource(imagePath, (SearchDeviceLib.ConnectType)connect),
                                MainViewModel.ResourceProvider.GetResource(ResourceID.CONNECT_RDO_LOCAL),
                                (SearchDeviceLib.ConnectType)connect,
                                (int)ButtonIndex.LOCAL,
                                "LocalButton"));
                            break;
                        case SearchDeviceLib.ConnectType.LAN:
                            imagePath = Path.Combine(imageDir, "connectionType_LAN.png");
                            list.Add(new ConnectInterface(
                                GetImageSource(imagePath, (SearchDeviceLib.ConnectType)connect),
                                MainViewModel.ResourceProvider.GetResource(ResourceID.CONNECT_RDO_LAN),
                                (SearchDeviceLib.ConnectType)connect,
                                (int)ButtonIndex.LAN,
                                "LanButton"));
                            break;
                        case SearchDeviceLib.ConnectType.WLAN:
                            imagePath = Path.Combine(imageDir, "connectionType_Wifi.png");
                            // With WlanOption equal to 1, the WLAN button gets the WLAN_OPTION
                            // sort slot and the alternate label. Its InterfaceId stays WLAN, so
                            // ExitPage still takes the WLAN branch.
                            var index = MainViewModel.WlanOption == 1 ? (int)ButtonIndex.WLAN_OPTION : (int)ButtonIndex.WLAN;
                            var text = MainViewModel.WlanOption == 1 ? MainViewModel.ResourceProvider.GetResource(ResourceID.CONNECT_RDO_WLAN_OPTION) : MainViewModel.ResourceProvider.GetResource(ResourceID.CONNECT_RDO_WLAN);
                            list.Add(new ConnectInterface(
                                GetImageSource(imagePath, (SearchDeviceLib.ConnectType)connect),
                                text,
                                (SearchDeviceLib.ConnectType)connect,
                                index,
                                "WLanButton"));
                            break;
                        // Enum values with no case here get no button, even when their bit is set.
                        default:
                            break;
                    }
                }
            }
            // Sorts ascending by ButtonIndex regardless of enum iteration order. Subtraction is
            // safe because the indexes are small.
            list.Sort((mca1, mca2) => mca1.index - mca2.index);
            // Ticking a button sets Index to its place in the sorted list, the place ExitPage reads.
            list.ForEach(item => item.PropertyChanged += (sender, e) => { if (item.IsChecked) Index = list.IndexOf(item); });
            // The sorted buttons fill the collection cleared above, so a view bound to it sees
            // each one added.
            foreach (var item in list)
            {
                InterfaceList.Add(item);
            }
        }

        public override void ExitPage(Dictionary<string, string> settingPath)
        {
            // These two SelectedParam values are reset on every exit from this page, whatever
            // interface was picked.
            MainViewModel.SelectedParam.bocSupport = -256;
            MainViewModel.SelectedParam.mibSet = false;
            // Index is a position in the sorted list, which matches InterfaceList's order. With
            // Index still -1 this indexer would throw, which CanNext prevents by keeping Next
            // disabled.
            MainViewModel.SelectedParam.Interface = (int)InterfaceList[Index].InterfaceId;
            if (MainViewModel.SelectedParam.Interface == (int)SearchDeviceLib.ConnectType.WLAN)
            {
                // Set 3 to goto the ssid setting page.
                NextStepCount = 3;
            }
            else
            {
                // Go to the next page after the display of "SSID setting page".
                NextStepCount = 1;
            }
            // Logs the numeric ConnectType value that was stored.
            ExportLog.ExportLogManager.WriteLog("      Select Interface : " + MainViewModel.SelectedParam.Interface + " (1:USB 2:LAN 4:WLAN)");
        }

        /// <summary>
        /// Set from the IsChecked handlers wired in InitPage. The change notification lets bound
        /// views follow the selection.
        /// </summary>
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
                RaisePropertyChanged("Index");
            }
        }

        /// <summary>
        /// Determine the release of the "Next" button according to the status can switch next page or not.
        /// </summary>
        /// <returns></returns>
        public override bool CanNext()
        {
            return Index != -1;
        }

        /// <summary>
        /// Bindable data for one connection button. InterfaceId and index are plain public fields,
        /// read by the page's code rather than through WPF binding, which works only with
        /// properties.
        /// </summary>
        public class ConnectInterface : NotificationObject
        {           
            public SearchDeviceLib.ConnectType InterfaceId;
            public int index;

            /// <summary>
            /// Image raises no change notification, so the image must be in place before the view
            /// first reads it, as both constructors ensure.
            /// </summary>
            protected ImageSource _image;
            protected bool _checked;
            /// <summary>
            /// Visibility is set only by ButtonSetting. Buttons made by the full constructor keep
            /// the default value.
            /// </summary>
            private Visibility _visibility;

            private string _buttonText = string.Empty;
            public string ButtonText
            {
                get
                {
                    return _buttonText;
                }
                set
                {
                    _buttonText = value;
                    this.RaisePropertyChanged("ButtonText");
                }
            }

            /// <summary>
            /// Set to fixed names such as "LanButton", so UI automation can find a button by its
            /// type.
            /// </summary>
            public string AutomationId
            {
                get;
                set;
            }
                
            private string _buttonNote = string.Empty;
            public string ButtonNote
            {
                get
                {
                    return _buttonNote;
                }
                set
                {
                    _buttonNote = value;
                    this.RaisePropertyChanged("ButtonNote");
                }
            }

            /// <summary>
            /// Constructer
            /// </summary>
            public ConnectInterface()
            {
                // Leaves ButtonText, ButtonNote and the interface fields at their defaults.
                // ButtonSetting fills in only the image and visibility.
                IsChecked = false;
                this.Image = null;
            }

            public ConnectInterface(ImageSource image, string buttonText, SearchDeviceLib.ConnectType interfaceId,int index, string automationId)
            {
                this.Image = image;
                this.ButtonText = buttonText;
                this.InterfaceId = interfaceId;
                this.index = index;
                AutomationId = automationId;
                // Only network buttons carry the note text, and a LOCAL button's note stays empty.
                if (interfaceId != SearchDeviceLib.ConnectType.LOCAL)//Set WLAN and LAN note.
                {
                    string tempVal = MainViewModel.ResourceProvider.GetResource(ResourceID.CONNECT_TXT_NOTES);
                    // A lookup result equal to ResourceID.CONNECT_TXT_NOTES itself counts as no
                    // note, so ButtonNote stays empty.
                    this.ButtonNote = (!tempVal.Equals(ResourceID.CONNECT_TXT_NOTES)) ? tempVal : string.Empty;
                }
            }

            public ImageSource Image
            {
                get
                {
                    return _image;
                }
                set
                {
                    _image = value;
                }
            }

            /// <summary>
            /// The notification raised here is what the InitPage handler listens to. Only a true
            /// value updates Index, so unticking a button leaves Index as it was.
            /// </summary>
            public bool IsChecked
            {
                get
                {
                    return _checked;
                }
                set
                {
                    _checked = value;
                    this.RaisePropertyChanged("IsChecked");
                }
            }

            public Visibility Visibility
            {
                get
                {
                    return _visibility;
                }
                set
                {
                    _visibility = value;
                }
            }
        }


        /// <summary>
        /// GetHbitmap hands the caller a GDI handle that the caller must free. Both image helpers
        /// release it here once the BitmapSource has been created, so repeated page loads do not
        /// pile up GDI objects.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern bool DeleteObject([In] IntPtr hObject);

        /// <summary>
        /// Set the button image and visibility.
        /// </summary>
        /// <param name="Bitmap"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public ConnectInterface ButtonSetting(Bitmap Bitmap, SearchDeviceLib.ConnectType Type)
        {
            // Uses the parameterless constructor, so the result has an image and visibility but no
            // text, id or sort index.
            ConnectInterface connectInterface = new ConnectInterface();
            IntPtr hBitmap = Bitmap.GetHbitmap();
            connectInterface.Image = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            DeleteObject(hBitmap);
            // Collapses the button when Type's bit is absent from InstallableIF, the same mask
            // test InitPage uses to filter types.
            connectInterface.Visibility = (MainViewModel.InstallableIF & (int)Type) != 0 ? Visibility.Visible : Visibility.Collapsed;

            return connectInterface;
        }

        private ImageSource GetImageSource(string imagePath, SearchDeviceLib.ConnectType Type)
        {
            // Converts the GDI+ Bitmap to a WPF ImageSource through an HBITMAP, which is freed
            // immediately after conversion.
            IntPtr hBitmap = GetImage(imagePath, Type).GetHbitmap();
            BitmapSource bitmapSource = Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            DeleteObject(hBitmap);
            return bitmapSource;
        }

        private Bitmap GetImage(string imagePath, SearchDeviceLib.ConnectType connectionType)
        {
            Bitmap retBitmap;
            // A file on disk takes precedence over the embedded image, so images can be replaced
            // without rebuilding.
            if (File.Exists(imagePath))
            {
                retBitmap = new Bitmap(imagePath);
            }
            else
            {
                switch (connectionType)
                {
                    case SearchDeviceLib.ConnectType.LAN:
                        retBitmap = Properties.Resources.connectionType_LAN;
                        break;
                    case SearchDeviceLib.ConnectType.WLAN:
                        retBitmap = Properties.Resources.connectionType_Wifi;
                        break;
                    // LOCAL, and any type without its own case, falls back to the USB image.
                    default:
                        retBitmap = Properties.Resources.connectionType_USB;
                        break;
                };
            }
            return retBitmap;
        }
    }
}
