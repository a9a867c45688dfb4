/*
 * Drives the whole update run from a window that is never shown, opening each step as a modal
 * dialog and recording the outcome in ExitCode. It takes the caller source and URL from
 * UpdCommand. If the URL is missing, it asks CircleIndicatorView for one; if there is still none,
 * it exits with NoNeedToUpdate. Otherwise it loops: it downloads through DownloadProgressView,
 * optionally confirms, then installs through SetupProgressView. It repeats only when a failed
 * download is retried. The window closes itself at the end, and callers read ExitCode afterwards.
 */
using System;
using System.Windows;

namespace Updater.Wpf.View
{
    /// <summary>
    /// NonDisplayedMainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class NonDisplayedMainWindow : Window
    {
        private Model.UpdCommand.CallerSourceType callerSource;
        private string url;

        /// <summary>
        /// Gets the application exit code.
        /// </summary>
        /// <value>The exit code.</value>
        public App.ApplicationExitCode ExitCode { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NonDisplayedMainWindow"/> class.
        /// </summary>
        public NonDisplayedMainWindow()
        {
            this.InitializeComponent();

            // Both values are read once here and reused for every retry.
            var cmd = new Model.UpdCommand();
            this.callerSource = cmd.CallerSource;
            this.url = cmd.URL;

            this.Loaded += new RoutedEventHandler(this.WindowLoaded);
        }

        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.url))
            {
                // 取得先URLが不明なら確認する
                var viewInfo = new CircleIndicatorView();
                // ShowDialog blocks until the indicator view closes, after which its URL property
                // holds the result, or null or empty when no update was found.
                viewInfo.ShowDialog();
                this.url = viewInfo.URL;
            }

            // 更新対象がなければ起動終了時ステータスを設定して終了
            if (string.IsNullOrEmpty(this.url))
            {
                this.ExitCode = App.ApplicationExitCode.NoNeedToUpdate; // 更新対象なし
                this.Close();
                return;
            }

            // ダウンロードしたファイルのインストール
            bool willRetry = true;
            while (willRetry)
            {
                // Reset at the top of each pass so that only the Retry button on a failed download
                // causes another pass.
                willRetry = false;

                // ダウンロード開始（インジゲータ付プログレスバー表示）
                var viewDlg = new DownloadProgressView(this.callerSource, this.url);
                viewDlg.ShowDialog();

                switch (viewDlg.DownloadResult)
                {
                    case DownloadProgressView.DownloadResultState.Completed:
                        // インストール開始確認（Integrated モードではスキップ）
                        bool willInstall = true;
                        // Only the iPS caller is asked to confirm; every other caller installs
                        // straight away.
                        if (this.callerSource == Model.UpdCommand.CallerSourceType.iPS)
                        {
                            var viewConfimr = new ConfirmSetupView();
                            viewConfimr.ShowDialog();
                            willInstall = viewConfimr.InstallButtonClicked;
                        }
                        
                        if (willInstall)
                        {
                            var viewSetup = new SetupProgressView(this.callerSource, viewDlg.DownloadedFilePath);
                            viewSetup.ShowDialog();
                            // A Canceled setup result matches neither case, so ExitCode keeps
                            // whatever value it already had.
                            switch (viewSetup.SetupResult)
                            {
                                case SetupProgressView.SetupResultState.Completed:
                                    this.ExitCode = App.ApplicationExitCode.SuccessfulExit; // 正常終了
                                    break;
                                case SetupProgressView.SetupResultState.FailedToSetup:
                                    this.ExitCode = App.ApplicationExitCode.UpdateFailed; // インストール失敗
                                    break;
                            }

                            // The continue jumps to the loop test. Because willRetry is false, the
                            // loop ends and the window closes.
                            continue;
                        }

                        // Reached only when the user declined the install confirmation.
                        this.ExitCode = App.ApplicationExitCode.UpdateCanceled; // インストール中止
                        break;
                    case DownloadProgressView.DownloadResultState.FailedToDownload:
                        {
                            // ダウンロードに失敗した場合は接続エラーのメッセージを表示
                            var caption = Properties.Resources.DL_PROGRESS_TITLE;
                            var leftButtonText = Properties.Resources.DL_RETRY_FUNCTION;
                            var rightButtonText = Properties.Resources.DL_LATER_FUNCTION;
                            var message = Properties.Resources.DL_CONNECTION_ERROR_MESSAGE_1;
                            if (this.callerSource == Model.UpdCommand.CallerSourceType.Integrated)
                            {
                                // For example, an Integrated caller sees the first message
                                // followed by a new line holding the second message in
                                // parentheses.
                                message += Environment.NewLine + "(" + Properties.Resources.DL_CONNECTION_ERROR_MESSAGE_2 + ")";
                            }

                            var viewMsg = new MessageView(caption, message, leftButtonText, rightButtonText, MessageView.MessageType.Alart);
                            viewMsg.ShowDialog();

                            // The left button is Retry, so the loop downloads the same URL again
                            // with a new progress view; the right button (later) or closing the
                            // dialog ends with UpdateFailed.
                            if (viewMsg.Clicked == MessageView.ClickedButton.Left)
                            {
                                willRetry = true;
                                // This break leaves only the switch; the while test then sees
                                // willRetry true and runs another pass.
                                break;
                            }

                            this.ExitCode = App.ApplicationExitCode.UpdateFailed; // 接続失敗
                        }

                        break;
                    case DownloadProgressView.DownloadResultState.Canceled:
                        {
                            this.ExitCode = App.ApplicationExitCode.UpdateCanceled; // ダウンロード中止
                        }

                        break;
                    // All three DownloadResultState values are handled above, so only a value
                    // outside the enum reaches this case.
                    default:
                        {
                            this.ExitCode = App.ApplicationExitCode.SuccessfulExit; // 正常終了
                        }

                        break;
                }
            }

            // 最後まで来たら自身を終了する
            this.Close();
        }
    }
}
