namespace TwDsUi.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;

    /// <summary>
    /// SettingWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SettingWindow : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingWindow"/> class.
        /// </summary>
        public SettingWindow()
        {
            //カラチャー情報で読み方向を変える
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            }
            this.InitializeComponent();
        }

        /// <summary>
        /// This is the constructor that sets a view model; the parameterless one leaves DataContext
        /// unset.
        /// </summary>
        public SettingWindow(ViewModels.SettingWindowVM viewmodel)
        {
            //カラチャー情報で読み方向を変える
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                this.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            }

            //読んだ後にviewmodel設定すると起動時間がかかる（コンストラクタ変える）
            this.DataContext = viewmodel;
            // The DataContext is assigned before the XAML loads so bindings resolve once, which
            // the comment above ties to startup time.
            this.InitializeComponent();
            this.Loaded += (s, e) => viewmodel.Initialize();
        }

        /// <summary>
        /// Buttons the click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult is only valid when the window was opened with ShowDialog.
            this.DialogResult = true;
            Close();
        }

        /// <summary>
        /// Btns the cancel click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel only closes. DialogResult is left unset, so ShowDialog returns false.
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
