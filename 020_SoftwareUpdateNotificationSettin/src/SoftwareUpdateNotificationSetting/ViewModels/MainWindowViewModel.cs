/*
 * Ties the tool's lifetime to outside signals. A process message from the receiver window either
 * shuts the application down or activates its main window. When a process ID is given on the
 * command line, the end of that process also shuts the tool down. Both subscriptions are made in
 * the constructor.
 */
using CommonLibrary.Models._CommandLine;
using CommonLibrary.Models._MonitorService;
using CommonLibrary.Models._WindowMessage;
using CommonWindowLibrary.Models;
using Livet;
using System;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Interop;

namespace SoftwareUpdateNotificationSetting.ViewModels
{
    public class MainWindowViewModel : ViewModel
    {
        public MainWindowViewModel(IWindowMessageReceiver receiver)
        {
            receiver
                .WindowMessageAsObservable
                .Subscribe((WindowMessageData messageData) =>
                {
                    // A process message with wParam zero closes the tool; ShowThisApp, posted by a
                    // second start, brings it to the front.
                    if (messageData.wParam == IntPtr.Zero)
                    {
                        Shutdown();
                    }
                    else if (messageData.wParam == (IntPtr)(int)SoftwareUpdateNotificationMessanger.ProcessOperation.ShowThisApp)
                    {
                        // MainWindow can be null if none has been assigned yet, and activation is
                        // then skipped.
                        Application.Current.MainWindow?.Activate();
                    }
                });

            // プロセスIDをからサービスプロセスを監視し、終了したらツールを終了する
            // プロセスを取得する
            var processid = new CommandLineGetter().GetProcessID();
            //もし、自分自身のプロセスが起動していたら
            {
                // Without a process ID no monitor starts; the dead-service notification is moved
                // onto the UI dispatcher because Application.Shutdown has to run on the UI thread.
                if (processid != null)
                {
                    // サービスの存在確保を監視して、サービスが終了したらここのツールを終了する
                    var monitor = new CommonLibrary.Models._MonitorService.MonitorService();
                    //ServiceProcessIDを監視
                    monitor.MonitorServiceDeadAsObservable((int)processid)
                        .ObserveOn(Application.Current.Dispatcher)
                        .Subscribe(_ =>
                        {
                            //自分をシャットダウンする
                            Shutdown();
                        });
                }
            }

        }

        private void Shutdown()
        {
            Application.Current.Shutdown();
        }

        public void Initialize()
        {
        }

    }
}
