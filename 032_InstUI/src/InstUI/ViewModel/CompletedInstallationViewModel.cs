/*
 * Backs the final wizard page, which shows image buttons for follow-up actions after installation.
 * Each button is an ImageButton created lazily by its property getter, loading localized text and
 * either two embedded bitmaps or an icon taken from a program file through the Windows shell image
 * list. The images are converted to WPF image sources and their GDI handles are freed. InitPage
 * sets visibility for four buttons from URLs and configuration for the selected model.
 * ProgramLaunch instead chooses between two installed programs itself, and its visibility is fixed
 * when it is constructed.
 */
using InstUI.ExportLog;
using SetupCommonLib;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OptionalSoftwareLibrary;
using static InstUI.SoftwareInstallLibrary.WebTracking;

using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using InstUI.Properties;
using System.Drawing;
using System.Drawing.Imaging;
using SoftwareInstallLib;
using System.IO;

namespace InstUI.ViewModel
{
    /// <summary>
    /// Wizard page view model whose close flag is cleared at construction and whose CanCancel
    /// returns false.
    /// </summary>
    class CompletedInstallationViewModel : PageViewModelBase
    {
        #region ImageButton

        /// <summary>
        /// Plain data holder for a bound button. No property raises change notification, so values
        /// changed after the view has read them are not announced to it.
        /// </summary>
        public class ImageButton
        {
            #region FieldMember
            /// <summary>
            /// Action invoked through Run. The parameterless constructor leaves it null.
            /// </summary>
            private Action Execute;
            protected ImageSource _defImage = null;
            protected ImageSource _overImage = null;
            private string _description;
            private string _name;
            private DelegateCommand _run;
            private bool _visibility = false;
            private bool _enable;
            #endregion

            /// <summary>
            /// Frees the GDI handles created while converting bitmaps and icons to WPF images, so
            /// repeated conversions do not accumulate handles.
            /// </summary>
            [DllImport("gdi32.dll")]
            [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
            private static extern bool DeleteObject(IntPtr hObject); //二回目移行のアプリから起動が出来なくなるのでマネージ解放

            #region Constructor
            /// <summary>
            /// Builds an empty, hidden button with no images, text or action, and with Enable left
            /// false.
            /// </summary>
            public ImageButton()
            {
                this.Visibility = false;
            }

            /// <summary>
            /// Bitmap-based button. Normal and hover images come from separate bitmaps, the button
            /// starts visible, and Enable keeps its default of false.
            /// </summary>
            public ImageButton(string name, string description, Bitmap defBitmap, Bitmap overBitmap, Action execute)
            {
                this.Name = name;
                this.Description = description;
                this.DefImage = this.LoadImage(defBitmap);
                this.OverImage = this.LoadImage(overBitmap);
                this.Execute = execute;
                this.Visibility = true;
            }

            /// <summary>
            /// Icon-based button. Both images are made from the same icon at iconPath, so hovering
            /// shows no different image. Visibility is on, and Enable comes from the caller.
            /// </summary>
            public ImageButton(string name, string description, string iconPath, Action execute, bool bEnable)
            {
                this.Name = name;
                this.Description = description;
                this.DefImage = this.CreateImageFromIcon(iconPath);
                this.OverImage = this.CreateImageFromIcon(iconPath);
                this.Execute = execute;
                this.Visibility = true;
                this.Enable = bEnable;
            }
            #endregion

            #region PublicMethod
            public ImageSource DefImage
            {
                get
                {
                    return _defImage;
                }

                set
                {
                    _defImage = value;
                }
            }

            public ImageSource OverImage
            {
                get
                {
                    return _overImage;
                }

                set
                {
                    _overImage = value;
                }
            }

            public string Description { get { return _description; } set { _description = value; } }

            public string Name { get { return _name; } set { _name = value; } }

            /// <summary>
            /// The command is created on first read and reused afterwards. It calls Execute only
            /// when clicked.
            /// </summary>
            public DelegateCommand Run { get { if (_run == null) { _run = new DelegateCommand(() => this.Execute()); } return _run; } }

            private ImageSource LoadImage(System.Drawing.Bitmap Image)
            {
                // GetHbitmap allocates a new GDI bitmap that the caller owns. The BitmapSource is
                // built from it before the handle is deleted, since deleting first would leave
                // nothing to copy from.
                IntPtr ptr = Image.GetHbitmap();

                BitmapSource bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                    ptr, IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                DeleteObject(ptr);

                return bs;
            }
            public bool Visibility
            {
                get
                {
                    return _visibility;
                }

                set
                {
                    this._visibility = value;
                }
            }
            public bool Enable
            {
                get
                {
                    return _enable;
                }

                set
                {
                    this._enable = value;
                }
            }

            private System.Windows.Media.ImageSource CreateImageFromIcon(string iconPath)
            {
                WindowsShellAPI.SHFILEINFO shellFileInfo = new WindowsShellAPI.SHFILEINFO();
                // Asks the shell only for the file's index in the system image list
                // (SHGFI_SYSICONINDEX). The icon itself is fetched below from the jumbo-size list
                // using that index.
                WindowsShellAPI.SHGetFileInfo(iconPath, 0, out shellFileInfo,
                    (uint)Marshal.SizeOf(typeof(WindowsShellAPI.SHFILEINFO)), WindowsShellAPI.SHGFI.SHGFI_SYSICONINDEX);

                const int SHIL_Jumbo = 0x4; // 256x256

                // 得到图标列表
                WindowsShellAPI.IImageList imageList = null;
                int requestedSize = SHIL_Jumbo;
                // Gets the system image list for the jumbo size. The iIcon index obtained above
                // selects the entry within this list.
                WindowsShellAPI.SHGetImageList(
                    (WindowsShellAPI.SHIL)requestedSize,
                    ref WindowsShellAPI.IID_IImageList,
                    out imageList);

                IntPtr hIcon = IntPtr.Zero;
                // 取所需的大小
                var nRet = imageList.GetIcon(shellFileInfo.iIcon, 1 /* ILD_TRANSPARENT */, ref hIcon);

                // 得到图标
                System.Windows.Media.ImageSource sm = null;
                using (Icon myIcon = System.Drawing.Icon.FromHandle(hIcon))
                {
                    IntPtr hbp = myIcon.Handle;
                    sm = System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(hbp,
                        System.Windows.Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions());
                    DeleteObject(hbp); //超重要メモリ解放をして、GDIオブジェクトのリークを防止。以前のシェルアイコン取得でもリークがあったのでその様子だと以前のFolderIconでも行わないとメモリ効率が悪そう
                }

                return sm;
            }
            #endregion
        }
        #endregion ImageButton

        #region FieldMember
        /// <summary>
        /// Each button is built on first access by its matching property and then cached for the
        /// life of the page.
        /// </summary>
        private ImageButton _onlineReg;
        private ImageButton _trialPhoto;
        private ImageButton _userGuide;
        private ImageButton _mobileSetup;
        private ImageButton _programLaunch;

        #endregion
        #region Constructor
        public CompletedInstallationViewModel(Step step)
            : base(step)
        {
            // Clears the base-class close flag for this page.
            _bCloseEnable = false;
        }
        #endregion
        #region PublicMethod

        /// <summary>
        /// Reading each property here also creates that button on first use, so its text and images
        /// load at this point. ProgramLaunch is not touched here and keeps the visibility it was
        /// built with.
        /// </summary>
        public override void InitPage(Dictionary<string, string> settingPath)
        {
            InstUI.ExportLog.ExportLogManager.WriteLog(">>>>> Installation Complate Page (CompletedInstallation()) >>>>>");

            // Online registration is offered only when a non-empty registration URL exists for the
            // selected model and the Windows installer type.
            if (!string.IsNullOrEmpty(LinkInfo.GetOnlineRegistrationUrl(MainViewModel.SelectedParam, AppParam.WIN_INASTALLER)))
            {
                OnlineReg.Visibility = true;
            }
            else
            {
                OnlineReg.Visibility = false;
            }

            if (LaunchTrialPhotoPrint.IsSpec(MainViewModel.SelectedParam))
            {
                TrialPhoto.Visibility = true;
            }
            else
            {
                TrialPhoto.Visibility = false;
            }

            if (!string.IsNullOrEmpty(LinkInfo.GetUserGuideOnInstallUrl(MainViewModel.SelectedParam)))
            {
                UserGuide.Visibility = true;
            }
            else
            {
                UserGuide.Visibility = false;
            }
            // The mobile setup button shows only when the Model/MobileSetup configuration value is
            // "1", compared without regard to case. Any other text hides it.
            if (LaunchCommon.GetConfigFileData(MainViewModel.SelectedParam, "Model", "MobileSetup").
                Equals("1",StringComparison.OrdinalIgnoreCase))
            {
                MobileSetup.Visibility = true;
            }
            else
            {
                MobileSetup.Visibility = false;
            }
        }

        public override bool CanCancel()
        {
            return false;
        }

        #endregion
        #region ProperyMethod

        public ImageButton OnlineReg
        {
            get
            {
                if (this._onlineReg == null)
                    this._onlineReg = new ImageButton(
                        MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_BTN_REGIST),
                        MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_STR_REGIST),
                        Resources.bt_def_reji, Resources.bt_over_reji, () =>
                        {
                            LaunchOnlineRegistration.Run(MainViewModel.SelectedParam);
                            // After registration is launched, the runAviata flag on the shared
                            // selection is cleared.
                            MainViewModel.SelectedParam.runAviata = false;
                        });
                return this._onlineReg;
            }
        }

        public ImageButton TrialPhoto
        {
            get
            {
                if (this._trialPhoto == null)
                    this._trialPhoto = new ImageButton(
                        MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_BTN_TPP),
                        MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_STR_TPP),
                        Resources.bt_def_print, Resources.bt_over_print, () =>
                        {
                            LaunchTrialPhotoPrint.Run(MainViewModel.SelectedParam);
                        });
                return this._trialPhoto;
            }
        }

        public ImageButton UserGuide
        {
            get
            {
                if (this._userGuide == null)
                    this._userGuide = new ImageButton(
                        MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_BTN_UG),
                        MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_STR_UG),
                        Resources.bt_def_guide, Resources.bt_over_guide, () => LaunchUserGuideDownloadPage.Run(MainViewModel.SelectedParam));
                return this._userGuide;
            }
        }

        public ImageButton MobileSetup
        {
            get
            {
                // This button carries no description text, and each click opens a new mobile-setup
                // dialog.
                if (this._mobileSetup == null)
                    this._mobileSetup = new ImageButton(
                        MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_BTN_MOBILE_SETUP),
                        "",
                        Resources.download_mobileapp_normal, Resources.download_mobileapp_hover, () =>
                        {
                            MobileSetupDialogService dialog = new MobileSetupDialogService();
                            dialog.Show();
                        });
                return this._mobileSetup;
            }
        }

        public ImageButton ProgramLaunch
        {
            get
            {
                // The branch is chosen once, on first read. When iPrintAndScan is installed and
                // supported for the model, the button uses that program's install path for its
                // icon but is created disabled.
                if (this._programLaunch == null)
                {
                    if (iPrintAndScan.IsInstalled() && iPrintAndScan.IsSupported(MainViewModel.SelectedParam))
                    {
                        this._programLaunch = new ImageButton(
                                MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_STR_IPS),
                                MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_STR_IPS_DESC),
                                iPrintAndScan.GetInstallPath(),
                                () => iPrintAndScan.Run(),
                                false);
                    }
                    else
                    {
                        //ユーティリティのパス取得。HKLM固定なので32bit/64bitの区別は無し
                        InstalledInformationRegistry registry = new InstalledInformationRegistry();
                        string folderNameTemp;
                        // The company name comes from the Series section of the SeriesDat file.
                        // Any exception while locating or reading it yields an empty name.
                        try
                        {
                            var datToIni = new IniFile(MainViewModel.SelectedParam.datFilesInfo["SeriesDat"]);
                            folderNameTemp = datToIni["Series", "Company"];
                        }
                        catch
                        {
                            folderNameTemp = string.Empty;
                        }
                        // With no company name, no button is created. The getter then returns null
                        // and repeats the whole lookup on the next read.
                        if (!string.IsNullOrEmpty(folderNameTemp))
                        {

                            // The launcher path is read from the installed-feature registry entry
                            // under the company name.
                            var utilityPath = registry.GetFeatureInstalledPath(folderNameTemp, "QualeNia", "LauncherExePath");
                            // Example: with a modelIFKey of ABC, the arguments become
                            // /Device="ABC" /OpenTab="IPS".
                            var utilityCommand = "/Device=\"" + MainViewModel.SelectedParam.modelIFKey + "\" /OpenTab=\"IPS\"";
                            // This existence check guards both the icon lookup and the later
                            // launch. When the file is absent, a hidden, empty button is used
                            // instead.
                            var iconExists = File.Exists(utilityPath);
                            if (iconExists)
                            {
                                // Unlike the first branch, this button is enabled. It runs the
                                // launcher with the device arguments through AutoRunAsUser.
                                this._programLaunch = new ImageButton(
                                        MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_STR_UTILITIES),
                                        MainViewModel.ResourceProvider.GetResource(ResourceID.COMPLETE_STR_UTILITIES_DESC),
                                        utilityPath,
                                        () => LaunchCommon.AutoRunAsUser(utilityPath, utilityCommand),
                                        true);
                            }
                            else
                            {
                                this._programLaunch = new ImageButton();
                            }
                        }
                    }
                }
                return this._programLaunch;
            }
        }
        #endregion
    }
}
