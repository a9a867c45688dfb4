/*
 * Builds the view's XAML content and, when its Loaded handler runs, records a TraceOut entry
 * through the LogOutput singleton.
 */
using System;
using System.Windows;
using Elravo.Common.Log;
using MahApps.Metro.Controls;
using MvvmCross.Wpf.Views;
using System.Windows.Media.Animation;
using Elravo.Common.Error;
using MahApps.Metro.Controls.Dialogs;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
    public partial class ScanAfterView : MvxWpfView
    {
        public ScanAfterView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Async void: nothing awaits this handler, so a WriteAsync exception surfaces on the
        /// dispatcher.
        /// </summary>
        private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
        {
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceOut, "TraceView");
        }
    }
}
