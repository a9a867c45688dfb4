/*
 * Main window view model. Its Add, Delete, Scan and PreScan commands each only raise a
 * property-changed notification named after the action, so listeners react to that name rather
 * than to a value. TWCmd opens a message dialog for a debug ID. Two named IDs call dedicated debug
 * setups, and any other ID is parsed as a hexadecimal message code. IsDsOnly reads the static
 * dialog parameters held by MainWindow, and Initialize raises its notification so bindings read it
 * again.
 */
using System;

using Livet;
using Livet.Commands;
using Livet.EventListeners;

using TwDsUiSample;
using TwDsUi.Models;
using TwDsUi.Views;

namespace TwDsUi.ViewModels
{
    /// <summary>
    /// MainWindow のデータコンテキストとなるViewModelです
    /// </summary>
    public class MainWindowViewModel : ViewModel
    {
        /* コマンド、プロパティの定義にはそれぞれ 
         * 
         *  lvcom   : ViewModelCommand
         *  lvcomn  : ViewModelCommand(CanExecute無)
         *  llcom   : ListenerCommand(パラメータ指定のあるコマンド)
         *  llcomn  : ListenerCommand(パラメータ指定のあるコマンド・CanExecute無)
         *  lprop   : 変更通知プロパティ(.NET4.5ではlpropn)
         *  
         * を使用してください。
         * 
         * Modelが十分にリッチであるならコマンドにこだわる必要はありません。
         * View側のコードビハインドを使用しないMVVMパターンの実装を行う場合でも、ViewModelにメソッドを定義して、
         * LivetCallMethodActionなどから直接メソッドを呼び出してください。
         * 
         * ViewModelのコマンドを呼び出せるLivetのすべてのビヘイビア・トリガー・アクションは
         * 同様に直接ViewModelのメソッドを呼び出し可能です。
         */

        #region AddCommand
        private ViewModelCommand _AddCmd;

        /// <summary>
        /// Created on the first get and reused afterwards, so the view binds the same command
        /// instance each time. The other commands follow the same pattern.
        /// </summary>
        public ViewModelCommand AddCmd
        {
            get
            {
                if (_AddCmd == null)
                {
                    _AddCmd = new ViewModelCommand(Add);
                }
                return _AddCmd;
            }
        }

        public void Add()
        {
            /* 追加処理 */
            RaisePropertyChanged("Add"); 
        }
        #endregion

        #region DeleteCommand
        private ViewModelCommand _DeleteCmd;

        public ViewModelCommand DeleteCmd
        {
            get
            {
                if (_DeleteCmd == null)
                {
                    _DeleteCmd = new ViewModelCommand(Delete);
                }
                return _DeleteCmd;
            }
        }

        private void Delete()
        {
            /* 削除処理 */
            RaisePropertyChanged("Delete");
        }
        #endregion

        #region ScanCommand
        private ViewModelCommand _ScanCmd;

        public ViewModelCommand ScanCmd
        {
            get
            {
                if (_ScanCmd == null)
                {
                    _ScanCmd = new ViewModelCommand(Scan);
                }
                return _ScanCmd;
            }
        }

        private void Scan()
        {
            // As with Add, "Scan" is a signal name, not a property of this class.
            RaisePropertyChanged("Scan");
        }
        #endregion

        #region PreScanCommand
        private ViewModelCommand _PreScanCmd;

        public ViewModelCommand PreScanCmd
        {
            get
            {
                if (_PreScanCmd == null)
                {
                    _PreScanCmd = new ViewModelCommand(PreScan);
                }
                return _PreScanCmd;
            }
        }

        private void PreScan()
        {
            RaisePropertyChanged("PreScan");
        }
        #endregion

        #region TWCommand
        /// <summary>
        /// Unlike the other commands, this one takes a string parameter from the view, which is
        /// passed to ShowDebugMessageBox as the debug ID.
        /// </summary>
        private ListenerCommand<string> _TWCmd;

        public ListenerCommand<string> TWCmd
        {
            get
            {
                if (_TWCmd == null)
                {
                    _TWCmd = new ListenerCommand<string>(ShowDebugMessageBox);
                }
                return _TWCmd;
            }
        }

        private void ShowDebugMessageBox(String ID)
        {
            // The null is cast to PipeClient to pick that constructor overload, so the dialog is
            // built without a pipe client.
            Msg msg = new Msg("MessageTest!!!", (PipeClient)null);
            int msgcode;

            /* メッセージコードを設定 */
            if ("SKIPBLANK_RESULT" == ID)
            {
                msg.DebugSetBlankResult();
            }
            else if ("AUTOCONTINUOUS" == ID)
            {
                msg.DebugAutoContinuousScan();
            }
            else
            {
                // Parses the ID as hexadecimal: "1A" gives 26, and a "0x" prefix is accepted. Text
                // that is not hexadecimal throws FormatException, and a null ID yields 0.
                msgcode = Convert.ToInt32(ID, 16);
                // The message code is paired with the command version from the static device
                // capabilities in MainWindow.
                msg.SetDebugMsg(msgcode, MainWindow.s_DlgParam.deviceCap.commandVersion);
            }

            // ShowDialog blocks until the dialog is dismissed, and only then is Close called.
            msg.ShowDialog();
            msg.Close();
        }
        #endregion

        public void Initialize()
        {
            // No backing field exists, so raising the notification makes bindings re-read the
            // static DsUiOnlyMode flag.
            RaisePropertyChanged("IsDsOnly");
        }
        public bool IsDsOnly
        {
            get
            {
                return MainWindow.s_DlgParam.DsUiOnlyMode;
            }
        }
    }
}
