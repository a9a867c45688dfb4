/*
 * Code-behind that builds the XAML content and, on Loaded, logs a TraceOut event through the
 * shared LogOutput instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Elravo.Common.Log;
using MahApps.Metro.Controls;
using MvvmCross.Wpf.Views;
using System.Windows.Media.Animation;
using Elravo.Common.Error;
using MahApps.Metro.Controls.Dialogs;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// ScanBeforeView.xaml の相互作用ロジック
    /// </summary>
    public partial class ScanBeforeView : MvxWpfView
    {
        public ScanBeforeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The view is not held up by the log write; loading completes while WriteAsync runs.
        /// </summary>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceOut, "TraceView");
        }
    }
}
