/*
 * Decides when the application shuts down. It reads a process ID from the command line. It then
 * quits when MonitorService reports that ID dead, after the settings command displays the
 * settings, or when the receiver delivers a close message. The current time is written into the
 * stored settings.
 */
using CommonLibrary.Models._ApplicationRun.SoftwareUpdateNotificationSettings;
using CommonLibrary.Models._CommandLine;
using CommonLibrary.Models._MonitorService;
using CommonWindowLibrary.Models;
using Livet;
using PromptSettingOn.Models;
using Reactive.Bindings;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using CONST = CommonLibrary.Models._WindowMessage.SoftwareUpdateNotificationMessanger;

namespace PromptSettingOn.ViewModels
{
    /// <summary>
    /// MainWindowのViewModel。
    /// </summary>
    public class MainWindowViewModel : ViewModel
    {
        public MainWindowViewModel(IWindowMessageReceiver receiver)
        {
            var processID = new CommandLineGetter().GetProcessID();

            MonitoringService(processID);

            ///<summary>
            ///設定が表示されたら終了する
            ///</summary>
            DisplaySettingsWindow.Subscribe(_ =>
            {
                // processID may be null here and is passed on unchanged.
                new SoftwareUpdateNotificationSettingsRunner().DisplaySettings(processID);

                Shutdown();
            });

            ///<summary>
            ///ユーザーがウィンドウを閉じたら終了する
            ///</summary>
            receiver.WindowMessageAsObservable.
                Where(w => w.msg == (long)CONST.ProcessMessageNumber).
                Where(w => w.wParam == (System.IntPtr)(int)CONST.MessageType.ApplicationClose).
                Subscribe(_ =>
                {
                    // Reached only when wParam equals ApplicationClose.
                    Shutdown();
                });

            new ApplicationSettingsRenewer().Renew();
        }

        private void MonitoringService(int? processID)
        {
            // Without a process ID nothing is monitored, so only the command or a close message
            // ends the application.
            if (processID.HasValue)
            {
                // ObserveOn moves the callback onto the UI dispatcher, so Shutdown runs on the
                // application's thread.
                new MonitorService().MonitorServiceDeadAsObservable(processID.Value).
                    ObserveOn(Application.Current.Dispatcher).
                    Subscribe(_ =>
                    {
                        Shutdown();
                    });
            }
        }

        private void Shutdown()
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// ダイアログを開く
        /// </summary>
        public ReactiveCommand DisplaySettingsWindow { get; }
            = new ReactiveCommand();

        public void Initialize()
        {

        }
    }
}
