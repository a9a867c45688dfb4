/*
 * Builds the main window. When started with SelectLanguage it first shows the language dialog and
 * applies the chosen culture. It then opens the message receiver window titled for the setting
 * tool and passes it to a MainWindowViewModel, which subscribes to its messages.
 */
using CommonLibrary.Models._CommandLine;
using CommonLibrary.Models._WindowMessage;
using CommonWindowLibrary;
using CommonWindowLibrary.Views;
using MessageLibrary._Language;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SoftwareUpdateNotificationSetting.Views
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // 言語選択を参照する
            var commandLineGetter = new CommandLineGetter();
            var operation = commandLineGetter.Get();

            // オペレーションが"言語選択"なら、
            if (operation.Contains(CommandLineOperationType.SelectLanguage))
            {
                var languagedialog = new SelectLanguageWindow();
                // The culture is applied before InitializeComponent runs, so it is in effect when
                // this window's content is created.
                var culture=languagedialog.DisplayCultureDialog();

                var langSetter = new ApplicationLanguageSetter();
                langSetter.SetCulture(culture);

            }

            //ウィンドウメッセージの受信窓口
            var win = new WindowMessageReceiveWindow(SoftwareUpdateNotificationMessanger.WindowTitles.SettingTool);
            win.Show();


            var viewModel = new ViewModels.MainWindowViewModel(win);

            if (System.Globalization.CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)//アラビア語
                FlowDirection = FlowDirection.RightToLeft;

            InitializeComponent();
        }

    }
}
