/*
 * Shows a waiting window while the update server is asked for a download URL, then closes itself.
 * Once the window has loaded, a background task reads the installed version and the inspection
 * flag, queries the server, and stores the URL only when the check succeeds with a non-empty
 * value. The window is then closed on the UI thread in every outcome, so callers read URL after it
 * closes; URL stays null if the check failed.
 */
using Norvirex.AppDevKit.UpdateCheck.Communication;
using Norvirex.AppDevKit.UpdateCheck.Models;
using System;
using System.Threading.Tasks;
using System.Windows;
using Updater.Wpf.Model;

namespace Updater.Wpf.View
{
    /// <summary>
    /// インディケータービュークラス.
    /// </summary>
    public partial class CircleIndicatorView : Window
    {
        /// <summary>
        /// ダウンロードサイトのURL.
        /// </summary>
        public string URL { get; private set; }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public CircleIndicatorView()
        {
            InitializeComponent();
            // ダウンロードサイトのURLを取得.
            Loaded += WindowLoaded;
        }

        /// <summary>
        /// 当ウィンドウがロードされたときのイベントハンドラです.
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            _ = Task.Run(async () =>
            {
                // ダウンロードサイトのURLを取得する.
                var url = await GetDownloadUrl();
                if (!string.IsNullOrEmpty(url))
                {
                    URL = url;
                }
                // Close has to run through the dispatcher because the window belongs to the UI
                // thread, not this worker task.
                await Dispatcher.BeginInvoke((Action)(() => {
                    Close();
                }));
            });
        }

        /// <summary>
        /// ダウンロードサイトのURLを取得する.
        /// </summary>
        private async Task<string> GetDownloadUrl()
        {
            var installed = new InstalledInformation();
            var installVersion = installed.IsInstalled ? installed.InstalledVersion : "1.0.0.0";
            var setting = new UpdaterSetting();
            var inspectionMode = setting.IsInspectionMode ? InspectMode.IsInspectionMode : InspectMode.NormalMode;
            var response = await UpdateServerAccessService.CheckUpdateExists(installVersion, inspectionMode);
            if (response.Result == UpdateCheckResultType.Success)
            {
                return response.URL;
            }
            return null;
        }
    }
}
