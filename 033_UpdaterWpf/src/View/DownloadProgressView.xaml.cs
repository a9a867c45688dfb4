/*
 * Shows a modal window that downloads the file at the given URL into the running assembly's
 * folder, shows progress in kilobytes and lets the user cancel after confirming. WindowLoaded
 * starts the transfer on a thread-pool task and marshals each progress report and the final close
 * back onto the UI dispatcher. It records the outcome in DownloadResult and DownloadedFilePath,
 * which the caller reads after ShowDialog returns. ConfirmDownloadCancel shares the
 * CancellationTokenSource with the transfer, and keeps its dialog in messageView so that a
 * finishing download can close it. GetDownloadUrl asks the update server for a URL, based on the
 * installed version and the inspection setting.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Norvirex.AppDevKit.UpdateCheck.Communication.Proxy;
using Updater.Wpf.Model;

namespace Updater.Wpf.View
{
    /// <summary>
    /// DownloadProgressView.xaml の相互作用ロジック
    /// </summary>
    public partial class DownloadProgressView : Window
    {
        /// <summary>
        /// Determines how the process ends when the download is completed
        /// </summary>
        public enum DownloadResultState
        {
            /// <summary>
            /// Download complete
            /// </summary>
            Completed,

            /// <summary>
            /// Download was canceled
            /// </summary>
            Canceled,

            /// <summary>
            /// Download failed
            /// </summary>
            FailedToDownload,
        }

        private UpdCommand.CallerSourceType callerSource;
        private string url;
        private HttpService httpService;
        /// <summary>
        /// Created in WindowLoaded; the confirm dialog cancels the same instance whose token is
        /// handed to SaveData.
        /// </summary>
        private CancellationTokenSource cancelTokenSource;
        /// <summary>
        /// Non-null only while the cancel confirmation dialog is open, so the completion path can
        /// close it.
        /// </summary>
        private MessageView messageView;

        /// <summary>
        /// Gets the value that indicates the download result.
        /// </summary>
        /// <value>The download result.</value>
        public DownloadResultState DownloadResult { get; private set; }

        /// <summary>
        /// Gets the file path downloaded.
        /// </summary>
        /// <value>The downloaded file path.</value>
        public string DownloadedFilePath { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadProgressView"/> class.
        /// </summary>
        public DownloadProgressView(UpdCommand.CallerSourceType callerSource, string url)
        {
            this.InitializeComponent();
            if (string.IsNullOrEmpty(url))
            {
                // Thrown after InitializeComponent has run, so no fields are set and no handler is
                // attached.
                throw new ArgumentNullException("url must not be null or emnpty");
            }

            this.callerSource = callerSource;
            this.url = url;
            httpService = new HttpService(WebProxyCreater.CreateDefault());

            this.Loaded += new RoutedEventHandler(this.WindowLoaded);
        }

        /// <summary>
        /// Windows the loaded.
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ルーティング イベントにより送信される引数</param>
        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            CloseButtonStateManager.Instance.ChangeState(this, false);

            // Only the Integrated caller gets the "later" wording and the MoreInfo element; every
            // other caller gets the plain cancel wording.
            switch (this.callerSource)
            {
                case UpdCommand.CallerSourceType.Integrated:
                    CancelButton.Content = Properties.Resources.DL_LATER_FUNCTION;
                    MoreInfo.Visibility = Visibility.Visible;
                    break;
                default:
                    CancelButton.Content = Properties.Resources.DL_CANCEL_FUNCTION;
                    break;
            }

            cancelTokenSource = new CancellationTokenSource();
            // The file name is the last segment of the URL path. For example, a URL whose path
            // ends in /files/setup.exe saves as setup.exe beside this assembly, replacing any file
            // already there under that name.
            var outputFilePath = Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                new Uri(this.url).Segments.Last()
            );

            // Runs off the UI thread so the window stays responsive. UI controls may only be
            // touched through Dispatcher.BeginInvoke, as the progress callback and the final close
            // do.
            _ = Task.Run(async () =>
            {
                var result = await httpService.SaveData(
                    this.url,
                    (progress) => this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // ダウンロード中はプログレスバーを更新する
                        if (progress.State == HttpServiceState.InProcessingReadStream)
                        {
                            // Rounded up to whole kilobytes: 1500 bytes gives 1.46, shown as 2.
                            // The "#,0" format adds group separators, so 12345 shows as 12,345.
                            var readKB = Math.Ceiling(progress.TotalRead / 1024.0);
                            var sizeKB = Math.Ceiling(progress.TotalSize / 1024.0);

                            TransferAmount.Visibility = Visibility.Visible;
                            ToalRead.Text = string.Format("{0:#,0}", readKB); // KB 単位
                            ToalSize.Text = string.Format("{0:#,0}", sizeKB);  // KB 単位
                            ProgressBar.Value = progress.Progress;
                        }
                    })),
                    this.cancelTokenSource.Token,
                    outputFilePath
                );

                // ダウンロード完了状態
                switch (result.Result)
                {
                    // If the result matches none of these three cases, DownloadResult keeps its
                    // initial value, Completed, while DownloadedFilePath stays null.
                    case HttpServiceResult.Success:
                        {
                            this.DownloadResult = DownloadResultState.Completed;
                            // Set only on success; the caller passes this path on to the setup
                            // step.
                            this.DownloadedFilePath = outputFilePath;
                        }
                        break;
                    case HttpServiceResult.Canceled:
                        {
                            this.DownloadResult = DownloadResultState.Canceled;
                        }
                        break;
                    case HttpServiceResult.Failed:
                        {
                            this.DownloadResult = DownloadResultState.FailedToDownload;
                        }
                        break;
                }

                // 終了
                await this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Closing the confirmation dialog first lets its ShowDialog return. Its
                    // Clicked is then None, so no cancel is requested after the download has
                    // already ended.
                    this.messageView?.Close(); // 念の為
                    // Closing the window ends the caller's ShowDialog, and the caller then reads
                    // DownloadResult, which was assigned before this close was queued.
                    this.Close();
                }));
            });
        }
        
        /// <summary>
        /// キャンセルを確認するダイアログ
        /// </summary>
        private void ConfirmDownloadCancel()
        {
            var caption = Properties.Resources.DL_PROGRESS_TITLE;
            var leftButtonText = Properties.Resources.DL_YES_FUNCTION;
            var rightButtonText = Properties.Resources.DL_NO_FUNCTION;
            var message = Properties.Resources.DL_CANCEL_CONFIRM_MESSAGE_1;
            // Integrated callers see a second message line appended after a line break.
            if (this.callerSource == UpdCommand.CallerSourceType.Integrated)
            {
                message += Environment.NewLine + Properties.Resources.DL_CANCEL_CONFIRM_MESSAGE_2;
            }

            this.messageView = new MessageView(
                caption,
                message,
                leftButtonText,
                rightButtonText,
                MessageView.MessageType.Question
            );

            // ダイアログ表示
            this.messageView.ShowDialog();
            // Only the left (yes) button cancels; the right button or closing the dialog lets the
            // download continue.
            if (this.messageView.Clicked == MessageView.ClickedButton.Left)
            {
                cancelTokenSource.Cancel();
            }

            // Cleared so a later completion does not try to close a dialog that is already gone.
            messageView = null;
        }

        /// <summary>
        /// Handles the Click event of the CancelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.ConfirmDownloadCancel();
        }

        /// <summary>
        /// ダウンロード先の URL を取得する
        /// </summary>
        /// <returns>ダウンロードURL</returns>
        private async Task<string> GetDownloadUrl()
        {
            var info = new InstalledInformation();
            string version = info.IsInstalled ? info.InstalledVersion : "1.0.0.0";

            var setting = new UpdaterSetting();
            var mode = setting.IsInspectionMode
                     ? Norvirex.AppDevKit.UpdateCheck.Communication.InspectMode.Test
                     : Norvirex.AppDevKit.UpdateCheck.Communication.InspectMode.Release;

            var updateInfo = await UpdateServerAccessService.CheckUpdateExists(version, mode);
            // Returns null for every result other than UpdateExists, which callers treat as "no
            // URL".
            return updateInfo.Result == Norvirex.AppDevKit.UpdateCheck.Models.UpdateCheckResultType.UpdateExists ? updateInfo.URL : null;
        }
    }
}
