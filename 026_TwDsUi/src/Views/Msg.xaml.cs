/*
 * Shows one reusable WPF dialog that displays a data-source message, a blank-page count or an
 * auto-continuous-scan countdown, and sends the user's button choice back over a pipe. A caller
 * builds it with the public constructor and then calls SetMessage, SetBlankResult or
 * StartAutoContinuousScan. Each of these first collapses every control, then reveals only the
 * controls its mode needs. SetMessage turns the message ID into localized text, and it picks
 * Yes/No, OK or Continue/Finish buttons from the same ID and the command version. Each button
 * handler marshals a CLOSEDDIALOG_PARAM carrying its button ID, writes it to the pipe, and hides
 * the window rather than closing it. The Debug methods set a flag that makes every button only
 * hide the window.
 */
namespace TwDsUi.Views
{
    using System;
    using System.Windows;
    using System.Timers;
    using System.Windows.Interop;
    using System.Windows.Controls;
    using System.Drawing;
    using System.Windows.Media.Imaging;
    using System.Runtime.InteropServices;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization.Json;
    using TwDsUiSample;
    using System.Windows.Threading;
    using TwDsUi.Properties;

    /// <summary>
    /// Msg.xaml の相互作用ロジック
    /// </summary>
    public partial class Msg : Window
    {
        /// <summary>
        /// Compared with the device capability commandVersion read from MainWindow.s_DlgParam, not
        /// with any parameter. It selects the CDS2 texts for the no-document and paper-jam
        /// messages.
        /// </summary>
        private const int CommandVersionCds2 = 267;
        /// <summary>
        /// Used only by the paper-jam text. On a match, the emboss line is appended to the feeder
        /// jam text.
        /// </summary>
        private const int CommandVersionWithEmboss = 268;
        /// <summary>
        /// Compared with the value passed in as deviceSeries, which SetMessage fills from
        /// MsgParm.commandVersion. A match drops the continue question and shows OK instead of
        /// Yes/No.
        /// </summary>
        private const int ManualFeedDeviceSeries = 257;

        /// <summary>
        /// Every button handler writes its reply here. It is set only by the public constructor;
        /// the debug path skips writing to it.
        /// </summary>
        private PipeClient PipeUiToDsClient = null;
        /// <summary>
        /// Once a Debug method sets this, it is never cleared. From then on, every button only
        /// hides the window and sends nothing.
        /// </summary>
        private bool debugFlg = false;
        /// <summary>
        /// Holds the countdown for the auto-continuous-scan mode. CollapseAllControl finishes it on
        /// every mode switch.
        /// </summary>
        private ViewModels.InnerMsgBox.AutoContinuousScanVM AutoContinuousScanVM { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Msg"/> class.
        /// </summary>
        /// <param name="driverName"></param>
        /// <param name="pipeUiToDs"></param>
        public Msg(string driverName, PipeClient pipeUiToDs) : this()
        {
            this.Title = driverName;
            this.PipeUiToDsClient = pipeUiToDs;
            // The view model gets a callback for when its countdown completes. The callback queues
            // btnFin_Click on the application dispatcher with BeginInvoke, so the Finish reply is
            // sent and the window hidden on the UI thread, whatever thread raises the callback.
            // Passing null sender and args is harmless because the handler never reads them.
            AutoContinuousScanVM = new TwDsUi.ViewModels.InnerMsgBox.AutoContinuousScanVM(() => Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                btnFin_Click(null, null);
            })));
            // This works only because this() has already run InitializeComponent, which creates
            // the user control.
            AutoContinuousScanUserControl.DataContext = AutoContinuousScanVM;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Msg"/> class.
        /// </summary>
        private Msg()
        {
            // カラチャー情報で読み方向を変える
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                // Set before InitializeComponent so the layout is built right-to-left for
                // right-to-left UI cultures.
                this.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            }
            this.InitializeComponent();
            // The system warning icon is turned into a BitmapSource from its native handle so the
            // WPF Image can show it. Every message uses this same icon.
            Icon wrnIcon = SystemIcons.Warning;
            IconImg.Source = Imaging.CreateBitmapSourceFromHIcon(
                        wrnIcon.Handle,
                        Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions());
        }

        /// <summary>
        /// Sets the message.
        /// </summary>
        /// <param name="MsgParm">The message parm.</param>
        public void SetMessage(TwUiIfDefines.SHOWMESSAGEBOX_PARAM MsgParm)
        {
            // The style is applied before the text because SetMsgBoxStyle collapses and reveals
            // controls. The command version goes into the parameter the callees name deviceSeries.
            this.SetMsgBoxStyle(MsgParm.messageId, (int)MsgParm.commandVersion);
            string Message = this.SetMsgValue(MsgParm.messageId, MsgParm.scannedPageNum, (int)MsgParm.commandVersion);
            // The message ID is shown as at least three uppercase hex digits and the detail ID as
            // plain uppercase hex. For example, messageId 26 and detailId 255 give
            // "[TW5-01A-0xFF]".
            string ErrorId = string.Format("[TW5-{0,0:X3}-0x{1,0:X}]", MsgParm.messageId, MsgParm.detailId);
            this.txtMsgBlock.Text = Message;
            this.txtERRORID.Text = ErrorId;

            // The log shows the message ID as eight lowercase hex digits, so 26 is written as
            // 0000001a.
            TwUiLog.Logger.Write("Set message. messageID:" + MsgParm.messageId.ToString("x8") + ", commandVersion:" + MsgParm.commandVersion + ", errorID:" + ErrorId);
            TwUiLog.Logger.Write("Message:\"" + Message + "\"");
        }

        /// <summary>
        /// Sets the blank result.
        /// </summary>
        /// <param name="blankPageNum">The blank page number.</param>
        public void SetBlankResult(int blankPageNum)
        {
            // This must run first: it clears the message text and puts the blank-pages label into
            // txtERRORID before the count is written.
            this.SetScanResultStyle();
            this.txtBlankResult.Text = blankPageNum.ToString();
        }

        /// <summary>
        /// Starts the automatic continuous scan.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        /// <param name="countDown">if true, count down.</param>
        public void StartAutoContinuousScan(int timeout, bool countDown)
        {
            // This also finishes any countdown that is still running before a new one starts.
            CollapseAllControl();

            // txtMsgBlock is emptied but stays collapsed, so only the countdown control is
            // visible.
            this.txtMsgBlock.Text = "";
            this.AutoContinuousScanUserControl.Visibility = Visibility.Visible;
            if (countDown)
            {
                // timeout is multiplied by 60 into the unit that SpecifyAutoContinuousCount takes
                // directly, so 5 becomes 300. countDown decides whether the count starts running
                // or is only set.
                AutoContinuousScanVM.StartCountingDown(timeout * 60);
            }
            else
            {
                AutoContinuousScanVM.SpecifyCount(timeout * 60);
            }
        }

        /// <summary>
        /// Specifies the automatic continuous count.
        /// </summary>
        /// <param name="count_second">The count second.</param>
        public void SpecifyAutoContinuousCount(int count_second)
        {
            // Passes the value through without the factor of 60 used by StartAutoContinuousScan.
            // It changes only the count, not which controls are visible.
            AutoContinuousScanVM.SpecifyCount(count_second);
        }

        /// <summary>
        /// Handles the OK button.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">RoutedEventArgs e</param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            TwUiLog.Logger.Write("Clicked OK button");
            // Debug mode skips the pipe entirely and only hides the window.
            if (this.debugFlg)
            {
                this.Hide();
                return;
            }

            // Every button reply has the same shape: DSUI_CMD_MESSAGEBOXCLOSED plus the ID of the button
            // pressed, marshalled to bytes and written in full to the data-source pipe before the
            // window is hidden.
            TwUiMarshal marshal = new TwUiMarshal();
            TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM closedDlgParam = new TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM
            {
                commandId = TwDsUiSample.TwUiIfDefines.DSUI_CMD_MESSAGEBOXCLOSED,
                btnId = TwDsUiSample.TwUiIfDefines.ButtonID.OK,
            };
            byte[] datas = marshal.StructToByteArray(closedDlgParam, typeof(TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM));
            uint len = (uint)datas.Length;
            // Writes the whole marshalled struct. Hide is reached only after Write returns, so an
            // exception from the write leaves the dialog visible.
            this.PipeUiToDsClient.Write(datas, len);
            // Hide rather than Close keeps the window instance usable, so it can be given a new
            // message and shown again.
            this.Hide();
        }

        /// <summary>
        /// Sets the value of the message.
        /// </summary>
        /// <param name="msgId">The MSG identifier.</param>
        /// <param name="scannedPageNum">The scanned page number.</param>
        /// <param name="deviceSeries">The device series.</param>
        /// <returns>the message.</returns>
        private string SetMsgValue(int msgId, int scannedPageNum, int deviceSeries)
        {
            // Maps the message ID to a localized string, and any ID not listed falls to
            // MAC_ERR_OTHER. The cases that append GetContinueMessageIfNeed are the same ten IDs
            // that SetMsgBoxStyle gives Yes/No buttons. A new recoverable error therefore has to
            // be added to both switches.
            switch (msgId)
            {
                case (int)TwCDErrorCode.TW_ERROR_NO_SENSING_LIBRARY:
                    return ResourceLoader.Load("IDP_MB_NOLIBRARY");
                case (int)TwCDErrorCode.TW_ERROR_DOTNET_UNKNOWN:
                    return ResourceLoader.Load("IDP_MB_DOTNET");
                case (int)TwCDErrorCode.TW_ERROR_PRIVATEMEMORY_LOW:
                    return ResourceLoader.Load("IDP_MB_MEMLOW");
                case (int)TwCDErrorCode.TW_ERROR_TOOLARGEIMAGE:
                    return ResourceLoader.Load("IDP_MB_SIZETOOLARGE");
                case (int)TwCDErrorCode.TW_ERROR_DISKACCESS:
                    return ResourceLoader.Load("IDP_MB_DISKACCESS");
                case (int)TwCDErrorCode.TW_ERROR_ALLBLANK:
                    return ResourceLoader.Load("IDP_MB_ALLBLANK");
                case (int)TwCDErrorCode.TW_ERROR_IMAGEPROCFAIL:
                    return ResourceLoader.Load("IDP_MB_IMGPROC");
                case (int)TwCDErrorCode.TW_ERROR_STR_DUPLEX_SCAN_NG:
                    return ResourceLoader.Load("IDP_MB_DUPSCN_CROP");
                case (int)TwCDErrorCode.TW_ERROR_MAXPROFILES:
                    return ResourceLoader.Load("IDP_MB_ERR_MAXPROFILES");
                case (int)TwCDErrorCode.TW_ERROR_MAXCUSTOMSIZE:
                    return ResourceLoader.Load("IDP_MB_ERR_MAXCUSTOMSIZE");
                case (int)TwCDErrorCode.TW_ERROR_DOCTOOLONG:
                    return ResourceLoader.Load("IDP_MB_ERR_DOCTOOLONG");
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_NO_DSUI:
                    return ResourceLoader.Load("IDP_MB_NOMFC");
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_UNKNOWN_DATA:
                    return ResourceLoader.Load("IDP_MB_UNKNOWNDATA");
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_PROHIBIT_DS:
                    // The inline lambda lets this case choose a base text and still append the
                    // continue question in one return expression. It reads the global command
                    // version: 267 gives IDP_MB_NODOC_CDS2. Otherwise, document scanners get the
                    // feeder text and every other category gets the plain text.
                    return ((Func<string>)(() =>
                    {
                        if (MainWindow.s_DlgParam.deviceCap.commandVersion == CommandVersionCds2)
                        {
                            return ResourceLoader.Load("IDP_MB_NODOC_CDS2");
                        }
                        else
                        {
                            return (MainWindow.s_DlgParam.deviceCap.deviceCategory == TwDsUiSample.TwUiIfDefines.TWDSUI_DEVICECATEGORY.DOCUMENTSCANNER)
                             ? ResourceLoader.Load("IDP_MB_NODOC_WITHFEEDER")
                             : ResourceLoader.Load("IDP_MB_NODOC");
                        }
                    }))()
                        + GetContinueMessageIfNeed(scannedPageNum, deviceSeries);
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_NO_TRAY_DOCUMENT:
                    return ResourceLoader.Load("IDP_MB_NODOC_CARD")
                        + GetContinueMessageIfNeed(scannedPageNum, deviceSeries);
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_WRONG_SWITCH_SETTINGS:
                    return ResourceLoader.Load("IDP_MB_WRONGSWITCH")
                        + GetContinueMessageIfNeed(scannedPageNum, deviceSeries);
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_BOTH_EXIST:
                    return ResourceLoader.Load("IDP_MB_BOTHDOC")
                        + GetContinueMessageIfNeed(scannedPageNum, deviceSeries);
                case (int)TwCDErrorCode.TW_ERROR_TOO_LONG_FOR_BUS_POWER:
                    return ResourceLoader.Load("IDP_MB_TOOLONG_FOR_BUSPOWER");
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_PAPER_JAM:
                    // Makes a three-way choice on the global command version. 267 gives the CDS2
                    // jam text, and 268 joins the feeder jam text and the emboss text with a
                    // newline. Any other version gets IDP_MB_DOCJAM when the device is a document
                    // scanner or lacks long-paper support, and IDP_MB_DOCJAM2 otherwise.
                    return ((Func<string>)(() =>
                    {
                        if (MainWindow.s_DlgParam.deviceCap.commandVersion == CommandVersionCds2)
                        {
                            return ResourceLoader.Load("IDP_MB_DOCJAM_CDS2");
                        }
                        else if (MainWindow.s_DlgParam.deviceCap.commandVersion == CommandVersionWithEmboss)
                        {
                            return ResourceLoader.Load("IDP_MB_DOCJAM_WITHFEEDER")
                                + "\n"
                                + ResourceLoader.Load("IDP_MB_DOCJAM_EMBOSS");
                        }
                        else
                        {
                            return (MainWindow.IsDocumentScanner || !MainWindow.IsSupportedLongPaper)
                             ? ResourceLoader.Load("IDP_MB_DOCJAM")
                             : ResourceLoader.Load("IDP_MB_DOCJAM2");
                        }
                    }))()
                        + GetContinueMessageIfNeed(scannedPageNum, deviceSeries);
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_PAPER_DOUBLE:
                    return ResourceLoader.Load("IDP_MB_MULTIFEED")
                        + GetContinueMessageIfNeed(scannedPageNum, deviceSeries);
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_COVER_OPEN:
                    return ResourceLoader.Load("IDP_MB_CVROPEN")
                        + GetContinueMessageIfNeed(scannedPageNum, deviceSeries);
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_ADF_COVER_OPEN:
                    return ResourceLoader.Load("IDP_MB_ADFCOVER")
                        + GetContinueMessageIfNeed(scannedPageNum, deviceSeries);
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_ONLINE_DEVICE_BUSY:
                    return ResourceLoader.Load("IDP_MB_DEVBUSY")
                        + GetContinueMessageIfNeed(scannedPageNum, deviceSeries);
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_ONLINE_OUT_OF_MEMORY:
                    return ResourceLoader.Load("IDP_MB_DEVMEM");
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_ONLINE_SECURE_LOCK:
                    return ResourceLoader.Load("IDP_MB_SECURELOCK");
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_ONLINE_SECURE_LOCK2:
                    return ResourceLoader.Load("IDP_MB_SECURELOCK2");
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_PAPER_JAM_EX:
                    return ResourceLoader.Load("IDP_MB_DOCJAM_CARD")
                        + GetContinueMessageIfNeed(scannedPageNum, deviceSeries);
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_DEVICE_ERROR_DUPLEX_PAPER:
                    return ResourceLoader.Load("IDP_MB_DUPLEXTOOLONG");
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_AUTOSTART_SCAN_MODE:
                    return ResourceLoader.Load("IDP_MB_AUTOSTARTSCANMODE");
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_OVER_MANY_DOCS_IN_TOP_OF_ADF:
                    return ResourceLoader.Load("IDP_MB_TOOMUCHDOC_IN_ADF");
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_LOW_BATTERY:
                    return ResourceLoader.Load("IDP_MB_LOWBATTERY");
                // This text has no continue question. SetMsgBoxStyle gives this ID Continue and
                // Finish buttons instead.
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_AUTO_CONTINUOUS_SCAN:
                    return ResourceLoader.Load("IDP_MB_CONTINUOUSSCAN");
                // Unknown IDs still get a text, so the dialog is never left without a message.
                default:
                    return ResourceLoader.Load("MAC_ERR_OTHER");
            }
        }

        /// <summary>
        /// Gets the message if the continue need display.
        /// </summary>
        /// <param name="pageNum">The page number.</param>
        /// <param name="deviceSeries">The device series.</param>
        /// <returns>message if continue need display</returns>
        private string GetContinueMessageIfNeed(int pageNum, int deviceSeries)
        {
            // Returns an empty suffix for ManualFeedDeviceSeries, which matches SetMsgBoxStyle
            // showing only OK in that case.
            if (ManualFeedDeviceSeries == deviceSeries)
            {
                return "";
            }

            // Otherwise the question goes on a new line, with every "%d" in the template replaced
            // by the page count; pageNum 12 turns "%d" into "12". SetDebugMsg passes 0 here.
            return Environment.NewLine
                + ResourceLoader.Load("IDC_CHK_CONTINUE").Replace("%d", pageNum.ToString());
        }

        /// <summary>
        /// Sets the message box style.
        /// </summary>
        /// <param name="msgId">The MSG identifier.</param>
        /// <param name="deviceSeries">The device series.</param>
        private void SetMsgBoxStyle(int msgId, int deviceSeries)
        {
            // Starting from all-collapsed makes each call independent of whatever mode was shown
            // before.
            this.CollapseAllControl();
            this.txtMsgBlock.Visibility = Visibility.Visible;
            switch (msgId)
            {
                // This mode shows only the message and the two buttons, without the icon or error
                // ID.
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_AUTO_CONTINUOUS_SCAN:
                    this.btnContinue.Visibility = Visibility.Visible;
                    this.btnFin.Visibility = Visibility.Visible;
                    break;
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_NO_TRAY_DOCUMENT:
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_WRONG_SWITCH_SETTINGS:
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_BOTH_EXIST:
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_PAPER_JAM:
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_PAPER_DOUBLE:
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_COVER_OPEN:
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_ADF_COVER_OPEN:
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_PROHIBIT_DS:
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_ONLINE_DEVICE_BUSY:
                case (int)TwCDErrorCode.TW_ERROR_TWAIN_PAPER_JAM_EX:
                    this.txtERRORID.Visibility = Visibility.Visible;
                    this.IconImg.Visibility = Visibility.Visible;
                    // Yes/No answer the continue question that GetContinueMessageIfNeed appended
                    // for these IDs. Where that question is left out, only OK is shown.
                    if (ManualFeedDeviceSeries == deviceSeries)
                    {
                        this.btnOK.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.btnYES.Visibility = Visibility.Visible;
                        this.btnNO.Visibility = Visibility.Visible;
                    }

                    break;
                // Every other ID, including unknown ones, gets OK together with the icon and error
                // ID.
                default:
                    this.btnOK.Visibility = Visibility.Visible;
                    this.txtERRORID.Visibility = Visibility.Visible;
                    this.IconImg.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// Sets the scan result style.
        /// </summary>
        private void SetScanResultStyle()
        {
            this.CollapseAllControl();
            this.BlankResultPanel.Visibility = Visibility.Visible;
            // The result mode shows OK without the warning icon.
            this.btnOK.Visibility = Visibility.Visible;
            this.txtMsgBlock.Visibility = Visibility.Visible;
            this.txtERRORID.Visibility = Visibility.Visible;
            this.txtMsgBlock.Text = "";
            // txtERRORID is reused as the label for the count, and SetBlankResult writes the
            // number into txtBlankResult.
            this.txtERRORID.Text = ResourceLoader.Load("IDS_TXT_BLANKPAGES");
        }

        /// <summary>
        /// Collapses all control.
        /// </summary>
        private void CollapseAllControl()
        {
            // Collapsed, unlike Hidden, gives the unused controls no layout space.
            this.btnOK.Visibility = Visibility.Collapsed;
            this.btnContinue.Visibility = Visibility.Collapsed;
            this.btnFin.Visibility = Visibility.Collapsed;
            this.btnYES.Visibility = Visibility.Collapsed;
            this.btnNO.Visibility = Visibility.Collapsed;
            this.BlankResultPanel.Visibility = Visibility.Collapsed;
            this.txtERRORID.Visibility = Visibility.Collapsed;
            this.txtMsgBlock.Visibility = Visibility.Collapsed;
            this.IconImg.Visibility = Visibility.Collapsed;
            this.AutoContinuousScanUserControl.Visibility = Visibility.Collapsed;
            // Every mode switch passes through here, so a countdown started earlier is finished
            // before another mode is shown.
            AutoContinuousScanVM.FinishCountingDown();
        }

        /// <summary>
        /// Handles the continue button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnContinue_Click(object sender, RoutedEventArgs e)
        {
            TwUiLog.Logger.Write("Clicked continue button");
            if (this.debugFlg)
            {
                this.Hide();
                return;
            }

            TwUiMarshal marshal = new TwUiMarshal();
            TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM closedDlgParam = new TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM
            {
                commandId = TwDsUiSample.TwUiIfDefines.DSUI_CMD_MESSAGEBOXCLOSED,
                btnId = TwDsUiSample.TwUiIfDefines.ButtonID.Continue,
            };
            byte[] datas = marshal.StructToByteArray(closedDlgParam, typeof(TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM));
            uint len = (uint)datas.Length;
            this.PipeUiToDsClient.Write(datas, len);
            this.Hide();
        }

        /// <summary>
        /// Handles the finish button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnFin_Click(object sender, RoutedEventArgs e)
        {
            TwUiLog.Logger.Write("Clicked finish button");
            if (this.debugFlg)
            {
                this.Hide();
                return;
            }

            TwUiMarshal marshal = new TwUiMarshal();
            TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM closedDlgParam = new TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM
            {
                commandId = TwDsUiSample.TwUiIfDefines.DSUI_CMD_MESSAGEBOXCLOSED,
                btnId = TwDsUiSample.TwUiIfDefines.ButtonID.Finish
            };
            byte[] datas = marshal.StructToByteArray(closedDlgParam, typeof(TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM));
            uint len = (uint)datas.Length;
            this.PipeUiToDsClient.Write(datas, len);
            this.Hide();
            // Logged after Hide, so this entry marks the end of the Finish path.
            TwUiLog.Logger.Write("message box closed");
        }

        /// <summary>
        /// Handles the yes button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnYES_Click(object sender, RoutedEventArgs e)
        {
            TwUiLog.Logger.Write("Clicked yes button");
            if (this.debugFlg)
            {
                this.Hide();
                return;
            }

            TwUiMarshal marshal = new TwUiMarshal();
            TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM closedDlgParam = new TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM
            {
                commandId = TwDsUiSample.TwUiIfDefines.DSUI_CMD_MESSAGEBOXCLOSED,
                btnId = TwDsUiSample.TwUiIfDefines.ButtonID.Yes,
            };
            byte[] datas = marshal.StructToByteArray(closedDlgParam, typeof(TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM));
            uint len = (uint)datas.Length;
            this.PipeUiToDsClient.Write(datas, len);
            this.Hide();
        }

        /// <summary>
        /// Handles the no button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnNO_Click(object sender, RoutedEventArgs e)
        {
            TwUiLog.Logger.Write("Clicked no button");
            if (this.debugFlg)
            {
                this.Hide();
                return;
            }

            TwUiMarshal marshal = new TwUiMarshal();
            TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM closedDlgParam = new TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM
            {
                commandId = TwDsUiSample.TwUiIfDefines.DSUI_CMD_MESSAGEBOXCLOSED,
                btnId = TwDsUiSample.TwUiIfDefines.ButtonID.No,
            };
            byte[] datas = marshal.StructToByteArray(closedDlgParam, typeof(TwDsUiSample.TwUiIfDefines.CLOSEDDIALOG_PARAM));
            uint len = (uint)datas.Length;
            this.PipeUiToDsClient.Write(datas, len);
            this.Hide();
        }

        /// <summary>
        /// Sets the debug MSG.
        /// </summary>
        /// <param name="msgId">The MSG identifier.</param>
        /// <param name="CommandVersion">The command version.</param>
        public void SetDebugMsg(int msgId, int CommandVersion)
        {
            // The flag is set before styling, so any later button click only hides the window.
            this.debugFlg = true;
            this.SetMsgBoxStyle(msgId, CommandVersion);
            // Page number 0 fills the continue template, and a fixed placeholder replaces the
            // formatted error ID.
            this.txtMsgBlock.Text = this.SetMsgValue(msgId, 0, CommandVersion);
            this.txtERRORID.Text = "[TW5-XXXXXXXXXXXX]";
        }

        /// <summary>
        /// Debugs the sets the blank result.
        /// </summary>
        public void DebugSetBlankResult()
        {
            this.debugFlg = true;
            this.SetScanResultStyle();
            // A placeholder stands in for the count, since no scan result exists on this path.
            this.txtBlankResult.Text = "XXX";
        }

        /// <summary>
        /// Debugs the automatic continuous scan.
        /// </summary>
        public void DebugAutoContinuousScan()
        {
            this.debugFlg = true;
            CollapseAllControl();
            this.txtMsgBlock.Text = "Click Finish to complete";
            this.AutoContinuousScanUserControl.Visibility = Visibility.Visible;
            // The fixed value of 2 scales to 120, as StartAutoContinuousScan(2, true) would give.
            // The text set above stays collapsed.
            AutoContinuousScanVM.StartCountingDown(2 * 60);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Interop.HwndSource.Initialized" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnSourceInitialized(System.EventArgs e)
        {
            WpfWindowHelper.HideSysMenu(this);
            WpfWindowHelper.HideMinimizeAndMaximizeBoxes(this);

            var hwnd = new WindowInteropHelper(this).Handle;
            // Reads the current style so that only the system-menu bit changes; for example, a
            // style with 0x80000 set loses exactly that bit.
            var value = NativeMethods.GetWindowLong(hwnd, NativeMethods.GWL_STYLE);
            value = value & ~NativeMethods.WS_SYSMENU;  // クローズボタンを非表示
            NativeMethods.SetWindowLong(hwnd, NativeMethods.GWL_STYLE, value);
        }

        /// <summary>
        /// Called when [loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The native handle exists once the source is initialized, so it is valid by the time
            // Loaded fires.
            var hwnd = new WindowInteropHelper(this).Handle;
            HwndSource source = HwndSource.FromHwnd(hwnd);
            // The hook stays for the window's lifetime; hiding the window does not remove it.
            source.AddHook(new HwndSourceHook(WndProc));
        }

        /// <summary>
        /// Wnds the proc.
        /// </summary>
        /// <param name="hwnd">The HWND.</param>
        /// <param name="msg">The MSG.</param>
        /// <param name="wParam">The w parameter.</param>
        /// <param name="lParam">The l parameter.</param>
        /// <param name="handled">if set to <c>true</c> [handled].</param>
        /// <returns>message process result</returns>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Alt+F4 arrives as WM_SYSKEYDOWN with VK_F4, and marking it handled stops the default
            // processing that would close the window. For every other message handled stays false,
            // so returning zero changes nothing.
            if (msg == NativeMethods.WM_SYSKEYDOWN && wParam.ToInt32() == NativeMethods.VK_F4)
            {
                handled = true;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// native method
        /// </summary>
        internal static class NativeMethods
        {
            /// <summary>
            /// Standard Win32 values: the style index for GetWindowLong, the system-menu style bit,
            /// the system key-down message and the F4 virtual-key code.
            /// </summary>
            public const int GWL_STYLE = -16;
            public const int WS_SYSMENU = 0x80000;
            public const int WM_SYSKEYDOWN = 0x104;
            public const int VK_F4 = 0x73;

            /// <summary>
            /// Declared with int, so the window style is read and written as a 32-bit value.
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
            public static extern int GetWindowLong(IntPtr hwnd, int index);

            [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
            public static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);
        }
    }
}
