namespace TwDsUi.Views
{
    using System;
    using System.Windows;
    using System.Timers;
    using System.Windows.Interop;
    using System.Windows.Controls;
    using System.Drawing;
    using System.Windows.Media.Imaging;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization.Json;
    using TwDsUiSample;
    using System.Windows.Threading;
    using TwDsUi.Properties;

    /// <summary>
    /// PresetMsgBox.xaml の相互作用ロジック
    /// </summary>
    public partial class PresetMsgBox : Window
    {
        /// <summary>
        /// The numeric values are explicit, so callers can depend on them staying the same.
        /// </summary>
        public enum eBtnResult { Cancel = 0, OverWrite = 1, SavePreset = 2, Destruction = 3 };

        /// <summary>
        /// Cancel is the default, so closing without one of the handled buttons reads as Cancel.
        /// </summary>
        public eBtnResult Reslt = eBtnResult.Cancel;

        public PresetMsgBox()
        {
            //カラチャー情報で読み方向を変える
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            }
            this.InitializeComponent();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one sets the icon and title; the plain form
        /// has neither.
        /// </summary>
        public PresetMsgBox(ViewModels.PresetMsgBoxVM viewmodel)
        {
            //カラチャー情報で読み方向を変える
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            }

            this.InitializeComponent();
            this.DataContext = viewmodel;

            Icon infoIcon = SystemIcons.Information;
            IconImg.Source = Imaging.CreateBitmapSourceFromHIcon(
                infoIcon.Handle,
                Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            this.Title = App.driverName;
        }

        /// <summary>
        /// Buttons the click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Reslt = eBtnResult.OverWrite;
            Close();
        }

        /// <summary>
        /// Btns the save preset click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnSavePreset_Click(object sender, RoutedEventArgs e)
        {
            // When no more settings can be added, an error is shown and this dialog stays open
            // with Reslt unchanged, so the user can pick another choice.
            if (MainWindow._CanAddSettings == false)
            {
                // The text reuses the max-profiles message with its own fixed error ID.
                MessageBox.Show(ResourceLoader.Load("IDP_MB_ERR_MAXPROFILES") + Environment.NewLine + "[TW5-00a]", App.driverName);
                return;
            }
            this.Reslt = eBtnResult.SavePreset;
            Close();
        }

        /// <summary>
        /// Btns the destruction click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnDestruction_Click(object sender, RoutedEventArgs e)
        {
            this.Reslt = eBtnResult.Destruction;
            Close();
        }

        /// <summary>
        /// Btns the cancel click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Reslt = eBtnResult.Cancel;
            Close();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Interop.HwndSource.Initialized" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnSourceInitialized(System.EventArgs e)
        {
            WpfWindowHelper.HideSysMenu(this);
            WpfWindowHelper.HideMinimizeAndMaximizeBoxes(this);
        }
    }
}
