/*
 * Runs the user-interface side of a two-pipe link: a watcher thread connects as a client to a
 * named pipe, reads binary command messages and sends each one to a handler that drives the main
 * window, the progress bar and the message dialog, while a second client pipe carries short
 * replies back. Each message starts with a 4-byte command ID. ExtractParameter strips the
 * handler's struct from the front of the buffer, so several commands delivered in one read are
 * handled in turn. Most handlers queue their window work onto the WPF dispatcher. TwUiMarshal
 * converts between byte arrays and structs. The shared reply PipeClient is used by RecvPipeData
 * for acknowledgements and by ProgressBar for its stop request.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using TwDsUi.Views;

namespace TwDsUiSample
{
    /// <summary>
    /// Wraps one Win32 pipe handle, using -1 as the "not open" marker. Read and Write do nothing
    /// while the handle holds that value, so a client that failed to open is handled like one that
    /// was never opened.
    /// </summary>
    public class PipeClient : Win32APIs
    {
        #region メンバ変数

        /// <summary>
        /// DSからのパイプ名称（共有メモリ名称にも使用）
        /// </summary>
        const string PipeNameDsToUiPrefix = @"\\.\pipe\TWAIN_DS_TO_UI_";
        /// <summary>
        /// UIからのパイプ名称（共有メモリ名称にも使用）
        /// </summary>
        const string PipeNameUiToDsPrefix = @"\\.\pipe\TWAIN_UI_TO_DS_";
        /// <summary>
        /// パイプ名称をGUIDにて指定する場合、GUID文字列を接続文字列として使用する
        /// </summary>
        const string PipeNameGuid = @"_01E9581B-A87A-4774-AF02-9B3BD664FCFA";

        /// <summary>
        /// パイプハンドル
        /// </summary>
        private nint m_pipe;

        #endregion

        #region メンバプロパティ

        /// <summary>
        /// Pipeバッファサイズ最大
        /// 
        /// DS&lt;--&gt;UIで送受信するデータのうち一番大きいサイズを使用
        /// MainDlgParamを使用する
        /// </summary>
        uint PipeBufferSizeMax
        {
            // The size is worked out with Marshal.SizeOf on each access. Read uses the same value
            // as the buffer length and as the byte count passed to ReadFile, so the two always
            // agree.
            get
            {
                return (uint)Marshal.SizeOf(typeof(TwUiIfDefines.SHOWMAINDIALOG_PARAM));
            }
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// Construcotr
        /// </summary>
        public PipeClient()
            : base()
        {
            // -1 is also the value CreateFile returns on failure, so OpenClient can store its
            // result directly without mixing up the two states.
            this.m_pipe = (nint)(-1);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~PipeClient()
        {
            // The finalizer releases the handle if no caller did. This is harmless after an
            // explicit CloseClient, because that call resets the field to -1.
            CloseClient();
        }

        /// <summary>
        /// Clientを閉じる
        /// </summary>
        public void CloseClient()
        {
            // The guard ensures CloseHandle runs at most once for each opened handle.
            if (this.m_pipe != (nint)(-1))
            {
                // Pipeを閉じる
                UnsafeNativeMethods.CloseHandle(this.m_pipe);
                // After the reset, Write returns false, Read returns null, and OpenClient may open
                // a new connection.
                this.m_pipe = (nint)(-1);
            }
        }

        /// <summary>
        /// Clientを開く
        /// </summary>
        /// <param name="pipeName">コネクト名称</param>
        /// <returns>true:OK/false:NG</returns>
        public bool OpenClient(string pipeName)
        {
            // Stays false when the client is already open, when CreateFile fails, or when the
            // caught exception occurs.
            bool pipeOpen = false;
            uint lasterr = 0;

            // A second call on an open client returns false and leaves the existing handle
            // untouched.
            if (this.m_pipe == (nint)(-1))
            {
                try
                {
                    TwUiLog.Logger.Write("Create client pipe");

                    // The .NET enums are passed as raw 32-bit values: FileMode.Open is 3, the same
                    // as OPEN_EXISTING, so the call only connects to a pipe the server has already
                    // created. No overlapped flag is given, so the handle does blocking reads and
                    // writes.
                    nint Pipe = UnsafeNativeMethods.CreateFile(
                        pipeName,
                        FileAccess.ReadWrite,
                        FileShare.ReadWrite,
                        IntPtr.Zero,
                        FileMode.Open,
                        FileAttributes.Normal,
                        IntPtr.Zero);

                    // The handle is stored even on failure. Because the failure value is -1, the
                    // client simply stays in the "not open" state.
                    this.m_pipe = Pipe;

                    if (Pipe != (nint)(-1))
                    {
                        pipeOpen = true;
                    }
                    else
                    {
                        lasterr = UnsafeNativeMethods.GetLastError();
                    }
                }
                catch (InvalidOperationException ex)
                {
                    // Only InvalidOperationException is caught. It is reported in a message box,
                    // and the method then returns false.
                    MessageBox.Show(ex.Message);
                }
            }

            return pipeOpen;
        }

        /// <summary>
        /// パイプにデータを送信する
        /// </summary>
        /// <param name="WriteData">書込みデータ</param>
        /// <param name="WriteSize">書込みサイズ</param>
        /// <returns></returns>
        public bool Write(byte[] WriteData, uint WriteSize)
        {
            bool bRet = false;

            // When the pipe is not open, nothing is written and false is returned.
            if (this.m_pipe != (nint)(-1))
            {
                var WritenSize = (uint)0;
                // The P/Invoke signature takes the overlapped structure by reference, so a
                // zero-initialised one is supplied. The handle is synchronous, so the call blocks
                // until the write finishes.
                var Single = new NativeOverlapped();

                bRet = UnsafeNativeMethods.WriteFile(
                    this.m_pipe,
                    WriteData,
                    WriteSize,
                    out WritenSize,
                    ref Single
                    );
            }

            return bRet;
        }

        /// <summary>
        /// Pipeから指定分のデータを読み込む
        /// </summary>
        /// <param name="readenSize">読み込んだバッファサイズ(データサイズ)</param>
        /// <returns></returns>
        public byte[] Read(out uint readenSize)
        {
            // The out value is set first, so callers see zero whenever the pipe is not open.
            readenSize = 0;

            // One buffer of PipeBufferSizeMax bytes is allocated per call, so a single read never
            // returns more than that.
            byte[] readBuffer = new byte[this.PipeBufferSizeMax];
            byte[] retbuf = null;

            if (this.m_pipe != (nint)(-1))
            {
                // The call blocks the calling thread until data arrives or the pipe fails. Its
                // bool result is not used; readenSize alone decides whether anything was received.
                // A failed read leaves it at zero, and the method then returns null.
                UnsafeNativeMethods.ReadFile(
                    this.m_pipe,
                    readBuffer,
                    this.PipeBufferSizeMax,
                    out readenSize,
                    IntPtr.Zero
                    );

                // 配列確保
                if (readenSize > 0)
                {
                    // The data is trimmed to the actual length because the command parser relies
                    // on Length. For example, 12 bytes read into a larger buffer give a 12-byte
                    // array.
                    retbuf = new byte[readenSize];
                    Array.Copy(readBuffer, retbuf, readenSize);
                }
            }

            return retbuf;
        }

        #endregion
    }

    /// <summary>
    /// Holds the receive loop and one handler per command. The window objects and the reply pipe
    /// are supplied by the constructor and shared with the rest of the UI.
    /// </summary>
    public class RecvPipeData
    {
        #region メンバ変数

        /// <summary>
        /// This field is static, so every instance shares it and each new constructor call replaces
        /// the window used by all of them.
        /// </summary>
        public static MainWindow m_mainWnd;
        ProgressBar m_progBar;
        Msg m_msg;
        /// <summary>
        /// Reply channel used by NotifyCommandProcessEnd. The same PipeClient may also be given to
        /// ProgressBar.
        /// </summary>
        PipeClient PipeUiToDsClient;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wind"></param>
        public RecvPipeData(MainWindow wind,ProgressBar progBar, Msg msg, PipeClient pipeUiToDs)
        {
            m_mainWnd = wind;
            m_progBar = progBar;
            m_msg = msg;
            PipeUiToDsClient = pipeUiToDs;
        }
        #endregion コンストラクタ

        #region Pipeデータ受信スレッドプロシージャ

        /// <summary>
        /// DS->UIのPipeデータ受信スレッド
        /// </summary>
        /// <param name="pipeName">Pipe名称</param>
        public void PipeWatchingThread(string pipeName)
        {
            // 実行結果を格納します
            bool bRet = false;

            // DS->UI用パイプ
            PipeClient PipeDsToUiClient = new PipeClient();

            if (PipeDsToUiClient.OpenClient(pipeName))
            {
                TwUiLog.Logger.Write("Received pipe opened");

                // Each pass of this loop performs one blocking read and then works through every
                // command contained in it.
                do
                {
                    uint readenSize = 0;

                    // 読み込んだ分の送信データを取得する
                    byte[] Data = PipeDsToUiClient.Read(out readenSize);

                    TwUiLog.Logger.Write("Received size : " + readenSize.ToString());

                    // A null result means zero bytes were read, which is taken as the end of the
                    // connection and stops the loop.
                    if (Data != null)
                    {
                        // GetCommandId does not consume any bytes; the handler's ExtractParameter
                        // call removes the struct starting at the ID. For example, an 8-byte read
                        // holding two parameterless commands loses 4 bytes per pass, and the loop
                        // stops when Length reaches 0.
                        while (Data != null && Data.Length > 0)
                        {
                            // Handlers that use BeginInvoke return before their window work runs.
                            // This thread may therefore already be reading the next message while
                            // the dialogs are still being shown.
                            switch (GetCommandId(Data))
                            {
                                case TwUiIfDefines.DSUI_CMD_SHOWMAINDIALOG:
                                    // メインダイアログ表示
                                    this.ShowMainDialogProcess(ref Data);
                                    break;
                                // The end flag only takes effect after the inner loop finishes, so
                                // any commands after this one in the same read are still handled.
                                case TwUiIfDefines.DSUI_CMD_ENDPROCESS:
                                    // 終了コマンド
                                    TwUiLog.Logger.Write("End UI Process");
                                    // The command has no parameters, so removing an int drops
                                    // exactly its 4-byte ID.
                                    this.ExtractParameter<int>(ref Data);
                                    // プロセス終了
                                    bRet = true;
                                    break;
                                case TwUiIfDefines.DSUI_CMD_SHOWPREVIEWIMAGE:
                                    // プレビューイメージ表示
                                    ShowPreviewImageProcess(ref Data);
                                    break;
                                case TwUiIfDefines.DSUI_CMD_SHOWPROGRESSBAR:
                                    // プログレスバー表示
                                    this.ShowProgressBar(ref Data);
                                    break;
                                case TwUiIfDefines.DSUI_CMD_CLOSEPROGRESSBAR:
                                    // プログレスバー非表示
                                    this.ExtractParameter<int>(ref Data);
                                    this.CloseProgressBar();
                                    break;
                                case TwUiIfDefines.DSUI_CMD_UPDATEPROGRESSBAR:
                                    // プログレスバー更新
                                    this.UpdateProgressBar(ref Data);
                                    break;
                                case TwUiIfDefines.DSUI_CMD_SHOWMESSAGEBOX:
                                    // メッセージボックス表示
                                    this.ShowMessageBox(ref Data);
                                    break;
                                case TwUiIfDefines.DSUI_CMD_CLOSEMESSAGEBOX:
                                    // メッセージボックス非表示
                                    this.ExtractParameter<int>(ref Data);
                                    this.CloseMessageBox();
                                    break;
                                case TwUiIfDefines.DSUI_CMD_DISABLEMAINDIALOG:
                                    // メインダイアログ無効
                                    this.ExtractParameter<int>(ref Data);
                                    this.IsenableMainDialog(false);
                                    break;
                                case TwUiIfDefines.DSUI_CMD_ENABLEMAINDIALOG:
                                    // メインダイアログ有効
                                    this.ExtractParameter<int>(ref Data);
                                    this.IsenableMainDialog(true);
                                    break;
                                case TwUiIfDefines.DSUI_CMD_SHOWSCANRESULT:
                                    // 白紙除去結果表示
                                    this.SHOWSCANRESULT(ref Data);
                                    break;
                                case TwUiIfDefines.DSUI_CMD_SHOWAUTOCONTINUOUS:
                                    // 自動連続スキャンダイアログ表示
                                    this.ShowAutoContinuousDialog(ref Data);
                                    break;
                                case TwUiIfDefines.DSUI_CMD_UPDATEAUTOCONTINUOUS:
                                    // 自動連続スキャン残り時間更新
                                    this.UpdateAutoContinuousDialog(ref Data);
                                    break;
                                default:
                                    // An unrecognised ID makes the entire remaining buffer,
                                    // including the ID bytes, be decoded as text. Setting Data to
                                    // null ends the inner loop, so nothing after those bytes is
                                    // handled as a command.
                                    this.ReceivedStringProcess(Data);
                                    // 受信しているデータがないのでループを抜ける
                                    Data = null;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // 受信データがなかった場合
                        bRet = true;
                    }
                } while (bRet == false);

                // Only the receiving pipe is closed here. The reply pipe stays open until the
                // process exits and the operating system releases its handles.
                PipeDsToUiClient.CloseClient();
                bRet = true;

                Thread.Sleep(10);

                TwUiLog.Logger.Write("Pipe closed");
                TwUiLog.Logger.Dispose();
                // Exit ends the process with code 0 no matter which windows or threads are still
                // active.
                Environment.Exit(0);
            }
        }
        #endregion

        #region コマンド処理

        /// <summary>
        /// 受信領域よりコマンドを抽出
        /// </summary>
        /// <param name="data">受信データ</param>
        int GetCommandId(byte[] data)
        {
            // Reads the first 4 bytes as an int in machine byte order. For example, bytes 01 00 00
            // 00 give 1, which is logged as "0x00000001".
            var marshal = new TwUiMarshal();
            // コマンド格納先頭アドレスの取得
            int code = (int)marshal.ByteArrayToStruct(data, typeof(int));
            TwUiLog.Logger.Write("Received UI Command : 0x" + code.ToString("x8"));
            return code;
        }

        /// <summary>
        /// データ受信パラメータの抽出
        /// </summary>
        /// <typeparam name="Type"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        Type ExtractParameter<Type>(ref byte[] data)
            where Type : struct
        {
            // Marshal.SizeOf gives the unmanaged size of the struct, which is the number of bytes
            // the sender laid out for it.
            int typeSize = Marshal.SizeOf(typeof(Type));
            // A buffer that is too short is discarded and a zeroed struct is returned. For
            // example, 6 bytes left against an 8-byte struct make data null, ending the inner
            // loop, and the handler then works with zero fields.
            if (data.Length < typeSize)
            {
                data = null;
                return new Type();
            }

            var marshal = new TwUiMarshal();

            // The struct is read starting at offset 0, the same position the command ID was read
            // from, so its layout begins at the ID.
            Type dlgParam = (Type)marshal.ByteArrayToStruct(data, typeof(Type));
            // Skip builds a new array without the consumed bytes. When data was exactly typeSize
            // long, the result is empty and the inner loop stops on its Length check.
            data = data.Skip<byte>(typeSize).ToArray();

            return dlgParam;
        }

        /// <summary>
        /// メインダイアログの表示要求 (コマンド : 0x00000001)
        /// </summary>
        /// <param name="Data">受信データ</param>
        private void ShowMainDialogProcess(ref byte[] Data)
        {
            // DS Capabilityの設定
            TwUiLog.Logger.Write("Set DS Capability & Parameters");

            // The parameters are extracted on the calling thread before any dispatch. Data has
            // therefore already moved on when the window work is queued, and the lambda captures
            // its own copy of the struct.
            TwUiIfDefines.SHOWMAINDIALOG_PARAM dlgParam = ExtractParameter<TwUiIfDefines.SHOWMAINDIALOG_PARAM>(ref Data);

            var dispatcher = Application.Current.Dispatcher;

            // CheckAccess is true only on the UI thread. Called from the watcher thread, it is
            // false, so the queued branch below runs. Both branches do the same work.
            if (dispatcher.CheckAccess())
            {
                // ダイアログパラメータ設定
                m_mainWnd.SetDialogParam(dlgParam);
                // メインタ以アログを表示する場合、メインフォームを表示
                if (dlgParam.showMainDialog)
                {
                    TwUiLog.Logger.Write("Show main dialog");
                    WindowInteropHelper helper = new WindowInteropHelper(m_mainWnd);
                    // Making the native parent window the owner keeps the main window tied to it
                    // in z-order and minimising.
                    helper.Owner = (IntPtr)dlgParam.hParentWnd;
                    m_mainWnd.Show();

                    // The static flag is set only when the window is actually shown, not when
                    // parameters are merely applied.
                    MainWindow.ChgChkFlg = true;
                }

            }
            else
            {
                // BeginInvoke returns immediately, so the caller does not wait for the window to
                // appear.
                dispatcher.BeginInvoke(new Action(() =>
                        {
                            // ダイアログパラメータ設定
                            m_mainWnd.SetDialogParam(dlgParam);
                            // メインタ以アログを表示する場合、メインフォームを表示
                            if (dlgParam.showMainDialog)
                            {
                                TwUiLog.Logger.Write("Show main dialog");
                                WindowInteropHelper helper = new WindowInteropHelper(m_mainWnd);
                                helper.Owner = (IntPtr)dlgParam.hParentWnd;
                                m_mainWnd.Show();

                                MainWindow.ChgChkFlg = true;
                            }
                        }));
            }
        }

        /// <summary>
        /// プレビューイメージの表示要求 (コマンド : 0x00000003)
        /// </summary>
        /// <param name="Data">受信データ</param>
        private void ShowPreviewImageProcess(ref byte[] Data)
        {
            TwUiLog.Logger.Write("Show preview image");

            TwUiIfDefines.SHOWPREVIEWIMAGE_PARAM dlgParam = this.ExtractParameter<TwUiIfDefines.SHOWPREVIEWIMAGE_PARAM>(ref Data);

            // Both values are assigned on the calling thread; this handler does not use the
            // dispatcher.
            m_mainWnd.PreViewPath = dlgParam.filePath;
            MainWindow.PreViewPaperSource = dlgParam.paperSource;
        }

        /// <summary>
        /// プログレスバー表示 (コマンド : 0x00000101)
        /// </summary>
        /// <param name="Data">受信データ</param>
        private void ShowProgressBar(ref byte[] Data)
        {
            TwUiLog.Logger.Write("Show progress bar");

            TwUiIfDefines.SHOWPROGRESSBAR_PARAM dlgParam = ExtractParameter<TwUiIfDefines.SHOWPROGRESSBAR_PARAM>(ref Data);

            var dispatcher = Application.Current.Dispatcher;

            // On the UI thread, ShowDialog blocks this handler until the bar is hidden. The
            // dispatcher keeps processing queued operations in the meantime, which lets later
            // update and close commands reach the bar while it is open.
            if (dispatcher.CheckAccess())
            {
                // プログレスバーが表示済みであれば、非表示
                if (m_progBar.Visibility == Visibility.Visible)
                {
                    // The bar is hidden first because WPF refuses ShowDialog on a window that is
                    // already visible.
                    m_progBar.Hide();
                }

                // プログレスバー表示
                WindowInteropHelper helper = new WindowInteropHelper(m_progBar);
                helper.Owner = (IntPtr)dlgParam.hParentWnd;

                // DVCの場合
                HwndSource hwndSrc = PresentationSource.FromVisual(m_mainWnd) as HwndSource;
                // The main window has a presentation source once its native window exists. Its
                // handle then replaces the sender's parent as owner, so the bar stays above the
                // main window.
                if (hwndSrc != null)
                {
                    helper.Owner = hwndSrc.Handle;
                }

                // メインダイアログ用フォームを無効にする
                if (m_mainWnd.IsVisible)
                {
                    // The main window is disabled only if it is showing. CloseProgressBar
                    // re-enables it under the same condition.
                    m_mainWnd.IsEnabled = false;
                }

                // プログレスバーをモーダル表示する
                m_progBar.ShowDialog();
            }
            else
            {
                dispatcher.BeginInvoke(new Action(() =>
               {
                        // プログレスバーが表示済みであれば、非表示
                        if (m_progBar.Visibility == Visibility.Visible)
                        {
                            m_progBar.Hide();
                        }

                        // プログレスバー表示
                        WindowInteropHelper helper = new WindowInteropHelper(m_progBar);
                        helper.Owner = (IntPtr)dlgParam.hParentWnd;

                        // DVCの場合
                        HwndSource hwndSrc = PresentationSource.FromVisual(m_mainWnd) as HwndSource;
                        if (hwndSrc != null)
                        {
                            helper.Owner = hwndSrc.Handle;
                        }

                        // メインダイアログ用フォームを無効にする
                        if (m_mainWnd.IsVisible)
                        {
                            m_mainWnd.IsEnabled = false;
                        }

                        // プログレスバーをモーダル表示する
                        m_progBar.ShowDialog();
                   }));
            }
        }

        /// <summary>
        /// プログレスバー非表示 (コマンド : 0x00000103)
        /// </summary>
        private void CloseProgressBar()
        {
            TwUiLog.Logger.Write("Close progress bar");

            var dispatcher = Application.Current.Dispatcher;

            // Hiding the bar ends its modal display. The acknowledgement is sent only after the
            // window state has been restored.
            if (dispatcher.CheckAccess())
            {
                // プログレスバー非表示
                m_progBar.Hide();

                // メインダイアログ用フォームを有効にする
                if (m_mainWnd.IsVisible)
                {
                    m_mainWnd.IsEnabled = true;
                }

                // コマンド処理終了を通知する
                this.NotifyCommandProcessEnd();
            }
            else
            {
                dispatcher.BeginInvoke(new Action(() =>
                    {
                        // プログレスバー非表示
                        m_progBar.Hide();

                        // メインダイアログ用フォームを有効にする
                        if (m_mainWnd.IsVisible)
                        {
                            m_mainWnd.IsEnabled = true;
                        }

                        // コマンド処理終了を通知する
                        this.NotifyCommandProcessEnd();
                    }));
            }
        }

        /// <summary>
        /// コマンド処理終了通知
        /// </summary>
        void NotifyCommandProcessEnd()
        {
            // Sends only the 4-byte command ID on the reply pipe. In this code it is called only
            // after the progress bar or the message box has been closed, and always on the UI
            // thread.
            var marshal = new TwUiMarshal();

            int Command = TwUiIfDefines.DSUI_CMD_COMMAND_PROC_END;

            TwUiLog.Logger.Write("Notyfy command process end");

            // DSにコマンド処理終了を送信する

            // データ作成
            byte[] writeBuf = marshal.StructToByteArray(Command, typeof(Int32));
            // 送信
            this.PipeUiToDsClient.Write(writeBuf, (uint)(writeBuf.Length));
        }

        /// <summary>
        /// プログレスバーの更新 (コマンド : 0x00000102)
        /// </summary>
        /// <param name="Data">受信データ</param>
        private void UpdateProgressBar(ref byte[] Data)
        {
            // The parameters are extracted before dispatching so the reader can move on to the
            // next command. The copy captured by the lambda is then handed to ProgressBar.Update.
            TwUiIfDefines.UPDATEPROGRESSBAR_PARAM dlgParam = ExtractParameter<TwUiIfDefines.UPDATEPROGRESSBAR_PARAM>(ref Data);

            var dispatcher = Application.Current.Dispatcher;

            if (dispatcher.CheckAccess())
            {
                // プログレスバー更新
                this.m_progBar.Update(dlgParam);
            }
            else
            {
                dispatcher.BeginInvoke(new Action(() =>
                {
                    // プログレスバー更新
                    this.m_progBar.Update(dlgParam);
                }));
            }
        }

        /// <summary>
        /// メッセージボックスを表示 (コマンド : 0x00000201)
        /// </summary>
        /// <param name="Data">受信データ</param>
        private void ShowMessageBox(ref byte[] Data)
        {
            TwUiLog.Logger.Write("Show message box");

            // The later owner assignments override earlier ones. The order of preference is:
            // progress bar, then main window, then the sender's parent. For example, if the
            // progress bar has a window and the main window does not, the progress bar becomes the
            // owner.
            var dlgParam = ExtractParameter<TwUiIfDefines.SHOWMESSAGEBOX_PARAM>(ref Data);

            var dispatcher = Application.Current.Dispatcher;

            if (dispatcher.CheckAccess())
            {

                // The dialog is reused for every message, so a visible instance is hidden before
                // ShowDialog is called again.
                if (m_msg.Visibility == Visibility.Visible)
                {
                    m_msg.Hide();
                }

                // ダイアログに表示するメッセージを設定
                m_msg.SetMessage(dlgParam);

                // ダイアログ親ウィンドウ(ヘルパー取得)
                WindowInteropHelper helper = new WindowInteropHelper(m_msg);
                helper.Owner = (IntPtr)dlgParam.hParentWnd;

                // DVCの場合
                HwndSource MaingWndwSrc = PresentationSource.FromVisual(m_mainWnd) as HwndSource;
                if (MaingWndwSrc != null)
                {
                    helper.Owner = MaingWndwSrc.Handle;
                }

                // DVCの場合
                HwndSource progWndwSrc = PresentationSource.FromVisual(m_progBar) as HwndSource;
                if (progWndwSrc != null)
                {
                    helper.Owner = progWndwSrc.Handle;
                }

                // メッセージボックスをモーダル表示する
                m_msg.ShowDialog();

            }
            else
            {
                dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (m_msg.Visibility == Visibility.Visible)
                            {
                                m_msg.Hide();
                            }

                            // ダイアログに表示するメッセージを設定
                            m_msg.SetMessage(dlgParam);

                            // ダイアログ親ウィンドウ(ヘルパー取得)
                            WindowInteropHelper helper = new WindowInteropHelper(m_msg);
                            helper.Owner = (IntPtr)dlgParam.hParentWnd;

                            // DVCの場合
                            HwndSource MaingWndwSrc = PresentationSource.FromVisual(m_mainWnd) as HwndSource;
                            if (MaingWndwSrc != null)
                            {
                                helper.Owner = MaingWndwSrc.Handle;
                            }

                            // DVCの場合
                            HwndSource progWndwSrc = PresentationSource.FromVisual(m_progBar) as HwndSource;
                            if (progWndwSrc != null)
                            {
                                helper.Owner = progWndwSrc.Handle;
                            }

                            // メッセージボックスをモーダル表示する
                            m_msg.ShowDialog();
                        }));

            }
        }

        /// <summary>
        /// メッセージボックス非表示 (コマンド : 0x00000203)
        /// </summary>
        private void CloseMessageBox()
        {
            TwUiLog.Logger.Write("Close message box");

            var dispatcher = Application.Current.Dispatcher;

            // Works like CloseProgressBar: hide, re-enable a visible main window, then acknowledge
            // on the reply pipe.
            if (dispatcher.CheckAccess())
            {
                // メッセージボックス非表示
                m_msg.Hide();

                // メインダイアログ用フォームを有効にする
                if (m_mainWnd.IsVisible)
                {
                    m_mainWnd.IsEnabled = true;
                }

                // コマンド処理終了を通知する
                this.NotifyCommandProcessEnd();
            }
            else
            {
                dispatcher.BeginInvoke(new Action(() =>
                    {
                        // メッセージボックス非表示
                        m_msg.Hide();

                        // メインダイアログ用フォームを有効にする
                        if (m_mainWnd.IsVisible)
                        {
                            m_mainWnd.IsEnabled = true;
                        }

                        // コマンド処理終了を通知する
                        this.NotifyCommandProcessEnd();
                    }));
            }
        }

        /// <summary>
        /// 受信データ直接処理
        /// </summary>
        /// <param name="Data">受信データ</param>
        private void ReceivedStringProcess(byte[] Data)
        {
            var dispatcher = Application.Current.Dispatcher;

            // Shift-Jisを指定しUnicodeに変換
            var enc = Encoding.GetEncoding("shift_jis");
            // Every byte of the unmatched buffer is decoded with the Shift-JIS code page into a
            // .NET string.
            var DataStr = enc.GetString(Data);

            if (dispatcher.CheckAccess())
            {
                // Uses the application's main window rather than m_mainWnd and casts it to
                // MainWindow.
                var MainUi = (MainWindow)Application.Current.MainWindow;

                MainUi.SetText_ReceivedData(DataStr);
            }
            else
            {
                // Unlike most handlers, this uses the synchronous Invoke, so the reader thread
                // waits until the text has been set.
                dispatcher.Invoke(new Action(() =>
                        {
                            var MainWnd = (MainWindow)Application.Current.MainWindow;

                            MainWnd.SetText_ReceivedData(DataStr);
                        }));
            }
        }

        /// <summary>
        /// メインダイアログの無効・有効設定 (コマンド : 0x00000004 / 0x00000005)
        /// </summary>
        private void IsenableMainDialog(bool Isenable)
        {
            var dispatcher = Application.Current.Dispatcher;

            if (Isenable)
            {
                TwUiLog.Logger.Write("Main dialog will be enabled");
            }
            else
            {
                TwUiLog.Logger.Write("Main dialog will be disabled");
            }

            if (dispatcher.CheckAccess())
            {
                // The flag changes only for a visible window whose state differs, so repeated
                // requests cause no redundant updates.
                if ((m_mainWnd.IsVisible == true) &&
                    (m_mainWnd.IsEnabled != Isenable))
                {
                    m_mainWnd.IsEnabled = Isenable;
                }
            }
            else
            {
                // Dispatcher.Invoke waits for completion and uses Send priority. It can therefore
                // run before operations queued earlier through BeginInvoke at Normal priority.
                dispatcher.Invoke(new Action(() =>
                        {
                            if ((m_mainWnd.IsVisible == true) &&
                                (m_mainWnd.IsEnabled != Isenable))
                            {
                                m_mainWnd.IsEnabled = Isenable;
                            }
                        }));
            }
        }

        /// <summary>
        /// Shows the blank-page count in the message dialog. Owner selection and modal display work
        /// the same way as in ShowMessageBox.
        /// </summary>
        private void SHOWSCANRESULT(ref byte[] Data)
        {
            TwUiLog.Logger.Write("Show removed blank page result");

            TwUiIfDefines.SHOWSCANRESULTINFO_PARAM dlgParam = this.ExtractParameter<TwUiIfDefines.SHOWSCANRESULTINFO_PARAM>(ref Data);

            var dispatcher = Application.Current.Dispatcher;

            if (dispatcher.CheckAccess())
            {
                // メッセージダイアログが表示済みであれば非表示
                if (m_msg.Visibility == Visibility.Visible)
                {
                    m_msg.Hide();
                }

                // 白紙除去結果を設定する
                m_msg.SetBlankResult(dlgParam.blankPageNum);

                // ダイアログ親ウィンドウ(ヘルパー取得)
                WindowInteropHelper helper = new WindowInteropHelper(m_msg);
                helper.Owner = (IntPtr)dlgParam.hParentWnd;

                // DVCの場合
                HwndSource MaingWndwSrc = PresentationSource.FromVisual(m_mainWnd) as HwndSource;
                if (MaingWndwSrc != null)
                {
                    helper.Owner = MaingWndwSrc.Handle;
                }

                // DVCの場合
                HwndSource progWndwSrc = PresentationSource.FromVisual(m_progBar) as HwndSource;
                if (progWndwSrc != null)
                {
                    helper.Owner = progWndwSrc.Handle;
                }

                // ダイアログ表示
                m_msg.ShowDialog();
            }
            else
            {
                dispatcher.BeginInvoke(new Action(() =>
                {
                    // メッセージダイアログが表示済みであれば非表示
                    if (m_msg.Visibility == Visibility.Visible)
                    {
                        m_msg.Hide();
                    }

                    // 白紙除去結果を設定する
                    m_msg.SetBlankResult(dlgParam.blankPageNum);

                    // ダイアログ親ウィンドウ(ヘルパー取得)
                    WindowInteropHelper helper = new WindowInteropHelper(m_msg);
                    helper.Owner = (IntPtr)dlgParam.hParentWnd;

                    // DVCの場合
                    HwndSource MaingWndwSrc = PresentationSource.FromVisual(m_mainWnd) as HwndSource;
                    if (MaingWndwSrc != null)
                    {
                        helper.Owner = MaingWndwSrc.Handle;
                    }

                    // DVCの場合
                    HwndSource progWndwSrc = PresentationSource.FromVisual(m_progBar) as HwndSource;
                    if (progWndwSrc != null)
                    {
                        helper.Owner = progWndwSrc.Handle;
                    }

                    // ダイアログ表示
                    m_msg.ShowDialog();
                }));
            }
        }

        /// <summary>
        /// Starts the countdown on the message dialog before showing it modally. Unlike the other
        /// dialog handlers, only the main window can replace the sender's parent as owner; the
        /// progress bar is not considered.
        /// </summary>
        void ShowAutoContinuousDialog(ref byte[] Data)
        {
            TwUiLog.Logger.Write("Show auto continuous dialog");

            TwUiIfDefines.SHOWAUTOCONTINUOUT_PARAM dlgParam =
                this.ExtractParameter<TwUiIfDefines.SHOWAUTOCONTINUOUT_PARAM>(ref Data);

            Dispatcher dispatcher = Application.Current.Dispatcher;

            if (dispatcher.CheckAccess())
            {
                // メッセージダイアログが表示済みであれば非表示
                if (m_msg.Visibility == Visibility.Visible)
                {
                    m_msg.Hide();
                }

                // 自動連続スキャンを開始する
                m_msg.StartAutoContinuousScan(dlgParam.timeout, dlgParam.countDown);

                // ダイアログ親ウィンドウ(ヘルパー取得)
                WindowInteropHelper helper = new WindowInteropHelper(m_msg);
                helper.Owner = (IntPtr)dlgParam.hParentWnd;

                // DVCの場合
                HwndSource MaingWndwSrc = PresentationSource.FromVisual(m_mainWnd) as HwndSource;
                if (MaingWndwSrc != null)
                {
                    helper.Owner = MaingWndwSrc.Handle;
                }

                // ダイアログ表示
                m_msg.ShowDialog();
            }
            else
            {
                dispatcher.BeginInvoke(new Action(() =>
                    {
                        // メッセージダイアログが表示済みであれば非表示
                        if (m_msg.Visibility == Visibility.Visible)
                        {
                            m_msg.Hide();
                        }

                        // 自動連続スキャンを開始する
                        m_msg.StartAutoContinuousScan(dlgParam.timeout, dlgParam.countDown);

                        // ダイアログ親ウィンドウ(ヘルパー取得)
                        WindowInteropHelper helper = new WindowInteropHelper(m_msg);
                        helper.Owner = (IntPtr)dlgParam.hParentWnd;

                        // DVCの場合
                        HwndSource MaingWndwSrc = PresentationSource.FromVisual(m_mainWnd) as HwndSource;
                        if (MaingWndwSrc != null)
                        {
                            helper.Owner = MaingWndwSrc.Handle;
                        }

                        // ダイアログ表示
                        m_msg.ShowDialog();

                    }));
            }
        }

        void UpdateAutoContinuousDialog(ref byte[] data)
        {
            TwUiLog.Logger.Write("Update auto continuous remaining time");

            TwUiIfDefines.UPDATEAUTOCONTINUOUS_PARAM updateData =
                this.ExtractParameter<TwUiIfDefines.UPDATEAUTOCONTINUOUS_PARAM>(ref data);

            // Runs on the calling thread without the dispatcher and passes only the remaining-time
            // field.
            m_msg.SpecifyAutoContinuousCount(updateData.remainingTime);
        }

        #endregion
    }

    /// <summary>
    /// Marshallingクラス
    /// </summary>
    public class TwUiMarshal
    {
        /// <summary>
        /// Copies the array, pins the copy and reads Marshal.SizeOf(structType) bytes from its
        /// start; any bytes beyond that are ignored. For example, a 12-byte array read as int uses
        /// only its first 4 bytes. The result is a boxed copy, so it stays valid after the pin is
        /// freed.
        /// </summary>
        public object ByteArrayToStruct
            (byte[] Data, Type structType)
        {
            // マネージ オブジェクトのアドレスを固定する
            var PinedBuff =
                GCHandle.Alloc(Data.ToArray(), GCHandleType.Pinned);

            // アドレスから構造体へキャスト
            var Buff = Marshal.PtrToStructure(PinedBuff.AddrOfPinnedObject(), structType);

            // 固定を解放
            PinedBuff.Free();

            return Buff;
        }

        /// <summary>
        /// 構造体をバイト配列に変換
        /// </summary>
        /// <param name="obj">構造体変数</param>
        /// <param name="structType">構造体型</param>
        /// <returns>byte配列</returns>
        public byte[] StructToByteArray
            (object obj, Type structType)
        {
            // The buffer is sized exactly to the unmanaged struct, so an Int32 gives a 4-byte
            // array.
            var retBuf = new byte[Marshal.SizeOf(structType)];

            // アロケートした領域の固定を依頼
            var PinedBuff = GCHandle.Alloc(retBuf, GCHandleType.Pinned);
            // The last argument is false because the freshly allocated buffer holds no earlier
            // structure whose contents would need releasing.
            Marshal.StructureToPtr(obj, PinedBuff.AddrOfPinnedObject(), false);

            // マネージのオブジェクトの固定を解除
            PinedBuff.Free();

            return retBuf;
        }
    }

    public partial class ProgressBar : Window
    {
        #region メンバ変数

        /// <summary>
        /// Shares the reply pipe with RecvPipeData, so a stop request goes out on the same channel
        /// as acknowledgements.
        /// </summary>
        PipeClient PipeUiToDsClient;

        private string ModelName;

        #endregion

        #region コントラクタ
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="driverName"></param>
        public ProgressBar(string driverName, PipeClient pipeUiToDs)
            : this()
        {
            this.ModelName = driverName;
            this.PipeUiToDsClient = pipeUiToDs;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public ProgressBar()
        {
            // Mirrors the layout when the current UI culture reads right to left.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                FlowDirection = FlowDirection.RightToLeft;
            }
            InitializeComponent();

            // Registered in the constructor so the Alt+F4 hook is installed each time the window
            // loads.
            this.Loaded += OnLoaded;
        }
        #endregion

        #region publicメソッド
        /// <summary>
        /// プログレスバー更新
        /// </summary>
        public void Update(TwUiIfDefines.UPDATEPROGRESSBAR_PARAM updateParam)
        {
            // The page number is followed by a localised suffix. For example, pageNum 3 gives "3"
            // plus the TX_PAGE text.
            this.txtPageNum.Text = updateParam.pageNum + TwDsUi.ResourceLoader.Load("TX_PAGE");
        }
        #endregion

        #region UIイベントハンドラ

        private void StopButton_Click(object sender, RoutedEventArgs e)
        {
            // Sets the application-wide cancel flag before notifying the other side. The bar
            // itself stays open here.
            TwDsUi.App.IsPreScanCancel = true;
            TwUiLog.Logger.Write("Clicked stop button at progress bar.");
            
            // UIデータ作成
            Int32 Command = TwUiIfDefines.DSUI_CMD_PROGRESSBARCANCELPRESSED;

            // スキャンキャンセルを送信する
            byte[] writeBuf = BitConverter.GetBytes(Command);

            // 送信
            this.PipeUiToDsClient.Write(writeBuf, (uint)(writeBuf.Length));
        }
        #endregion

        #region イベントハンドラ
        #region Preview中の×ボタン無効処理

        /// <summary>
        /// 最大化ボタン、最小化ボタン、×ボタンを非表示にする
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // マウスの右クリック操作を無効にする
            TwDsUi.WpfWindowHelper.HideSysMenu(this);

            // 最大化、最小化ボタンを非表示
            TwDsUi.WpfWindowHelper.HideMinimizeAndMaximizeBoxes(this);

            // OnSourceInitialized runs once the native window exists and before it is shown, so
            // the style change is in place from the first paint.
            IntPtr hwnd = new WindowInteropHelper(this).Handle;

            // Style の取得 (GWL_STYLE)
            int style = NativeMethods.GetWindowLong(hwnd, -16);

            // 閉じるボタンあり→なし (WS_SYSMENU)
            style &= ~0x00080000;

            NativeMethods.SetWindowLong(hwnd, -16, style);
        }

        /// <summary>
        /// ×ボタン無効化ハンドラーを登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The hook is attached after loading, when the native handle and its HwndSource are
            // available.
            var hWnd = new WindowInteropHelper(this).Handle;
            var hWndSource = HwndSource.FromHwnd(hWnd);
            hWndSource.AddHook(WndProc);
        }

        /// <summary>
        /// ×ボタン無効化(Alt+F4メッセージの抑止)
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        private IntPtr WndProc(IntPtr hwnd, int msg,
            IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // WM_SYSKEYDOWN(0x0104)かつALT+F4(0x73)キーを無効
            if (msg == 0x0104 && wParam.ToInt32() == 0x0073)
            {
                // 処理した結果、他のハンドラーに通知しない
                handled = true;
            }

            // Returning zero is what the hook is expected to return. Because handled stays false
            // for every other message, they pass on to WPF as usual.
            return IntPtr.Zero;
        }

        /// <summary>
        /// Uses the 32-bit GetWindowLong and SetWindowLong entry points, so style values are
        /// exchanged as int.
        /// </summary>
        internal static class NativeMethods
        {
            /// <summary>
            /// ウィンドウ スタイルの値を返す
            /// </summary>
            /// <param name="hwnd">ウィンドウハンドル</param>
            /// <param name="index">変更するオフセット</param>
            [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
            public static extern int GetWindowLong(IntPtr hwnd, int index);

            /// <summary>
            /// ウィンドウ スタイルの値を設定
            /// </summary>
            /// <param name="hwnd">ウィンドウハンドル</param>
            /// <param name="index">変更するオフセット</param>
            /// <param name="newStyle">置き換える値</param>
            [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
            public static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Groups the kernel32 declarations. PipeClient derives from this class to reach the nested
    /// UnsafeNativeMethods.
    /// </summary>
    public class Win32APIs : WinNTConstants
    {
        #region structure

        /// <summary>
        /// CharSet.Auto on CreateFile picks the Unicode entry point on Windows NT systems.
        /// ThrowOnUnmappableChar makes a pipe name that cannot be converted raise an exception
        /// instead of being altered.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        internal static class UnsafeNativeMethods
        {
            /// <summary>
            /// NamedPipe作成
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Auto, BestFitMapping = false, ThrowOnUnmappableChar = true)]
            internal static extern nint CreateFile(
                [MarshalAs(UnmanagedType.LPTStr)] string lpFileName,
                [MarshalAs(UnmanagedType.U4)] FileAccess dwDesiredAccess,
                [MarshalAs(UnmanagedType.U4)] FileShare dwShareMode,
                nint lpSecurityAttributes,
                [MarshalAs(UnmanagedType.U4)] FileMode dwCreationDisposition,
                [MarshalAs(UnmanagedType.U4)] FileAttributes dwFlagsAndAttributes,
                nint hTemplateFile
                );

            /// <summary>
            /// 名前付きパイプの待機
            /// </summary>
            [DllImport("kernel32.dll", BestFitMapping = false, ThrowOnUnmappableChar = true)]
            internal static extern bool WaitNamedPipe(
                string lpNamedPipeName,
                uint nTimeOut
                );

            /// <summary>
            /// ハンドルのクローズ
            /// </summary>
            [DllImport("kernel32.dll")]
            internal static extern bool CloseHandle(nint hObject);

            /// <summary>
            /// データの書き込み(サイズ指定)
            /// </summary>
            [DllImport("kernel32.dll")]
            internal static extern bool WriteFile(
                nint hFile,
                byte[] lpBuffer,
                uint nNumberOfBytesToWrite,
                out uint lpNumberOfBytesWritten,
                [In] ref NativeOverlapped lpOverlapped
                );

            /// <summary>
            /// データの読み込み(サイズ指定)
            /// </summary>
            [DllImport("kernel32.dll")]
            internal static extern bool ReadFile(
                nint hFile,
                [Out] byte[] lpBuffer,
                uint nNumberOfBytesToRead,
                out uint lpNumberOfBytesRead,
                nint lpOverLapped
                );

            /// <summary>
            /// PipeのPeek(ブロッキングしない)
            /// </summary>
            [DllImport("kernel32.dll")]
            internal static extern bool PeekNamedPipe(
                nint hNamedPipe,
                nint lpBuffer,
                uint nBufferSize,
                nint lpBytesRead,
                ref uint lpTotalBytesAvail,
                nint lpBytesLeftThisMessage);

            /// <summary>
            /// 最終エラー番号取得
            /// </summary>
            /// <returns></returns>
            [DllImport("kernel32.dll")]
            internal static extern uint GetLastError();
        }

        /// <summary>
        /// Matches the Win32 field order: length, security-descriptor pointer, inherit flag. The
        /// CreateFile declaration takes a plain pointer instead, and OpenClient passes zero.
        /// </summary>
        struct SECURITY_ATTRIBUTES
        {
            uint nLength;
            nint lpSecurityDescriptor;
            bool bInheritHandle;
        }

        #endregion
    }

    /// <summary>
    /// Win32 file constants stored as long.
    /// </summary>
    public class WinBaseConstants
    {
        #region publicメンバ

		/// <summary>
		/// -1 is the same value PipeClient compares its nint handle against.
		/// </summary>
		public const long INVALID_HANDLE_VALUE = -1;
        public const long INVALID_FILE_SIZE = -1;     // KERNEL32_FILE_H からのコピー
        public const long INVALID_SET_FILE_POINTER = -1;     // KERNEL32_FILE_H からのコピー
        public const long INVALID_FILE_ATTRIBUTES = -1;     // KERNEL32_FILE_H からのコピー
        public const long FILE_BEGIN = 0x00000000;     // KERNEL32_
        public const long FILE_CURRENT = 0x00000001;     // KERNEL32_
        public const long FILE_END = 0x00000002;     // KERNEL32_
        /// <summary>
        /// Because the value is a long, 0x80000000 stays positive (2147483648); as a 32-bit int it
        /// would be negative.
        /// </summary>
        public const long FILE_FLAG_WRITE_THROUGH = 0x80000000;     // KERNEL32_
        public const long FILE_FLAG_OVERLAPPED = 0x40000000;     // KERNEL32_
        public const long FILE_FLAG_NO_BUFFERING = 0x20000000;     // KERNEL32_
        public const long FILE_FLAG_RANDOM_ACCESS = 0x10000000;     // KERNEL32_
        public const long FILE_FLAG_SEQUENTIAL_SCAN = 0x08000000;     // KERNEL32_
        public const long FILE_FLAG_DELETE_ON_CLOSE = 0x04000000;     // KERNEL32_
        public const long FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;     // KERNEL32_
        public const long FILE_FLAG_POSIX_SEMANTICS = 0x01000000;     // KERNEL32_
        public const long FILE_FLAG_OPEN_REPARSE_POINT = 0x00200000;     // KERNEL32_
        public const long FILE_FLAG_OPEN_NO_RECALL = 0x00100000;     // KERNEL32_
        public const long FILE_FLAG_FIRST_PIPE_INSTANCE = 0x00080000;     // KERNEL32_
        public const long CREATE_NEW = 1;
        public const long CREATE_ALWAYS = 2;
        /// <summary>
        /// Numerically equal to FileMode.Open, the value OpenClient passes to CreateFile.
        /// </summary>
        public const long OPEN_EXISTING = 3;
        public const long OPEN_ALWAYS = 4;
        public const long TRUNCATE_EXISTING = 5;

        #endregion
    }
}
