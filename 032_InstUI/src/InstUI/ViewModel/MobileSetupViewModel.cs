/*
 * Prepares the image shown in the mobile setup dialog. The constructor stores the dialog service
 * and picks an image file for the selected series from the image folder beside the program,
 * falling back to a shared QR code image. It converts that file through a GDI bitmap handle into a
 * WPF ImageSource exposed by Image. When neither file exists, Image stays null.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Reflection;
using SetupCommonLib;
using InstUI.ExportLog;


namespace InstUI.ViewModel
{
    class MobileSetupViewModel
    {
        #region NativeMethods

        /// <summary>
        /// Declares the GDI call used to free the bitmap handle.
        /// </summary>
        internal static class NativeMethods
        {
            [DllImport("gdi32.dll")]
            [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
            public static extern bool DeleteObject(IntPtr hObject);
        }

        #endregion // NativeMethods

        #region Properties

        private MobileSetupDialogService mobileDialogService;

        /// <summary>
        /// Wi-Fi配線画像
        /// </summary>
        protected ImageSource _image;

        #endregion

        #region Constructor
 

        /// <summary>
        /// MobileSetupViewModelとそのタスクの新しいインスタンスを初期化します。
        /// </summary>
        public MobileSetupViewModel(MobileSetupDialogService mobileDialogService)
        {
            this.mobileDialogService = mobileDialogService;

            string imagaFile = GetMobileSetupImage();
            if (!string.IsNullOrEmpty(imagaFile))
            {
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(imagaFile))
                {
                    // GetHbitmap creates a GDI object that the garbage collector does not manage.
                    // DeleteObject below frees it after WPF has copied the pixels into the
                    // BitmapSource.
                    IntPtr hBitmap = bmp.GetHbitmap();

                    this.Image = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
                    NativeMethods.DeleteObject(hBitmap);
                }
            }
  
        }

        #endregion // Constructor

        private string GetMobileSetupImage()
        {
            string imagaFile = string.Empty;
            string seriesID = MainViewModel.SelectedParam.GetMobileSetupSeriesID();
               // Get Path and set path 
            var AppPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The trailing backslash lets file names be appended below by plain string
            // concatenation.
            string imageFolder = Path.Combine(AppPath, @"image\");

            // Lookup order is image\<seriesID>.png, then image\qrcode.png, then an empty string,
            // which makes the constructor skip loading.
            if (File.Exists(imageFolder + seriesID + ".png"))
            {
                imagaFile = imageFolder + seriesID + ".png";
            }
            else if (File.Exists(imageFolder + "qrcode.png"))
            {
                imagaFile = imageFolder + "qrcode.png";
            }

                return imagaFile;
        }

        #region Image

        public ImageSource Image
        {
            get
            {
                return this._image;
            }

            set
            {
                this._image = value;
            }
        }

        #endregion 
    }
}
