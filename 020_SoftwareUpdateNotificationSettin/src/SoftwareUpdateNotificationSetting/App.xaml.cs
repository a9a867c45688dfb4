/*
 * Allows one running instance through a named mutex taken at startup. A second instance started
 * with the FromSetting operation posts ShowThisApp to the first and exits. The first instance
 * applies the culture from the language file and exits at once if it was itself started with
 * FromSetting. The mutex is released and disposed on exit.
 */
using CommonLibrary.Models._LangID;
using MessageLibrary._Language;
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using CommonLibrary.Models._CommandLine;
using MessageLibrary;
using CommonLibrary.Models._WindowMessage;

namespace SoftwareUpdateNotificationSetting
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Livetのメインスレッド超スレッドでの使用に伴う追加コード
            Livet.DispatcherHelper.UIDispatcher = Dispatcher;

            // 自分自身のオペレーションを取得する
            var commandLineGetter = new CommandLineGetter();
            // The operation list is read before the mutex check because both branches depend on
            // it.
            var operation = commandLineGetter.Get();

            // 多重起動チェック
            if (!_Mutex.WaitOne(0, false))
            {
                // オペレーション：フォアグラウンドに出すなら
                if (operation.Contains(CommandLineOperationType.FromSetting))
                {
                    // 先に起動している設定ツールにフォアグラウンドに出すための通知をする
                    var messeger = new SoftwareUpdateNotificationMessanger();
                    // This runs in the second instance; the first instance's receiver window picks
                    // the message up and its view model activates the main window.
                    messeger.PostMessageToSoftwareUpdateNotificationSettings(SoftwareUpdateNotificationMessanger.ProcessOperation.ShowThisApp);
                }

                // アプリケーションを終了する
                ShutdownThisApplication();

            }
            else
            {
                // 言語ファイルの参照
                var langIDGetter = new LangIDGetter();
                var culture = langIDGetter.GetCulture();

                var langSetter = new ApplicationLanguageSetter();
                langSetter.SetCulture(culture);

                // オペレーション：設定からの起動なら
                if (operation.Contains(CommandLineOperationType.FromSetting))
                {
                    // A first instance started from settings only applies the language and then
                    // exits without showing the tool.
                    ShutdownThisApplication();
                    return;
                }

            }
        }

        // アプリケーションを終了する
        private void ShutdownThisApplication()
        {
            Shutdown();
        }

        System.Threading.Mutex _Mutex = new Mutex(false, "_ExampleVendorSoftwareUpdateNotificationSetting_");

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            // ミューテックスのリリース
            try
            {
                // A second instance never acquired the mutex, so ReleaseMutex throws there; the
                // empty catch lets Close and Dispose still run.
                _Mutex?.ReleaseMutex();
            }
            catch
            {
            }
            finally
            {
                _Mutex?.Close();
                _Mutex?.Dispose();
            }
        }
    }
}
