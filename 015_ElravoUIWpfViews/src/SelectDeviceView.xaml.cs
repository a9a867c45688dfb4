/*
 * Code-behind for the device selection window: after loading it disables transitions on the first
 * MetroContentControl and logs a trace start; on closing it logs a trace exit, then stops the
 * search on its SelectDeviceViewModel.
 */
using System;
using Elravo.UI.Wpf.Views.Helper;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Elravo.UI.Core.ViewModels;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// Interaction logic for SelectDeviceView.xaml
    /// </summary>
    public partial class SelectDeviceView : MetroWindow
    {
        public SelectDeviceView()
        {
            InitializeComponent();

            this.Loaded += (s, e) =>
            {
                // Done at Loaded, once the content exists; a window without a MetroContentControl
                // is left unchanged.
                var content = this.Descendants<MetroContentControl>().FirstOrDefault();
                if (content != null) content.TransitionsEnabled = false;
            };

        }

        private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // トレースログ開始
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceStart, "TraceView", 1u);
        }
        /// <summary>
        /// ウィンドウが閉じるとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント パラメータ</param>
        private async void MetroWindow_Closing(object sender, CancelEventArgs e)
        {
            // トレースログ(終了)
            await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceExit, "TraceView", 1u);

            // ビューから SelectDeviceViewModel 取得
            var vm = this.DataContext as SelectDeviceViewModel;
            // As the handler is async void, this runs only after the exit log write completes, by
            // which time Closing has returned; a DataContext that is not a SelectDeviceViewModel
            // skips StopSearch.
            if (vm != null)
            {
                // 検索停止
                vm.StopSearch();
            }
        }
    }
}
