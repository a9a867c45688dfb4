/*
 * Backs the settings page. The check frequency is loaded from the registry into a bindable
 * property; OK saves it and exits, Cancel exits without saving, and the check-now command launches
 * the notifier executable with the service process ID from the command line. The loaded settings
 * are kept as a snapshot so that saving writes only when the frequency has changed.
 */
using CommonLibrary.Models._ApplicationSettings;
using CommonLibrary.Models._ApplicationSettings._Registry;
using CommonLibrary.Models._CommandLine;
using Microsoft.Win32;
using System;
using CommonWindowLibrary.Models;
using MessageLibrary.Properties;
using Reactive.Bindings;
using System.Reactive.Linq;
using System.Windows;
using SoftwareUpdateNotificationSetting.Models._SoftwareUpdateNotificationExe;

namespace SoftwareUpdateNotificationSetting.ViewModels
{
    public class SettingsUserControlViewModel
    {
        public ReactiveProperty<FrequencyCheckUpdate> Frequency { get; }

        public SettingsUserControlViewModel()
        {
            // The snapshot is taken here, before any binding edits Frequency, because SaveSettings
            // compares against it.
            ApplicationSettings applicationSettings= new ApplicationSettingsRegistry().Get();

            Frequency = new ReactiveProperty<FrequencyCheckUpdate>(applicationSettings.Frequency);

            //起動時のデータの状態を保存する
            ApplicationSettingsOnLoaded = applicationSettings;

            //OKコマンド
            OKCommand
                .Subscribe(_ =>
                {
                    //設定ファイルを保存する
                    SaveSettings();

                    //このアプリケーションを終了する
                    ShutdownThisAppli();
                });

            //キャンセルコマンド
            CancelCommand
                .Subscribe(_ =>
                {
                    //このアプリケーションを終了する
                    ShutdownThisAppli();
                });

            //今すぐ確認するコマンド
            CheckUpdateNow
                .Subscribe(_ =>
                {
                    int? processid= new CommandLineGetter().GetProcessID();
                    // The notifier is started with FromSettingCheckNow, and a null process ID is
                    // passed on as it is.
                    new SoftwareUpdateNotificationExeRunner().Run(CommandLineOperationType.FromSettingCheckNow, processid);
                });
        }

        /// <summary>
        /// このアプリケーションを終了する
        /// </summary>
        private void ShutdownThisAppli()
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// 設定を保存する
        /// </summary>
        private void SaveSettings()
        {
            //もし、頻度が変わっていたとしたら
            if (ApplicationSettingsOnLoaded.Frequency != this.Frequency.Value)
            {
                // A changed frequency is stored with the current time; if the user picks the
                // original value again, nothing is written and the stored time stays as it was.
                var applicationSettings = new ApplicationSettings(Frequency.Value, DateTime.Now);

                new ApplicationSettingsRegistry().Set(applicationSettings);
            }

        }

        private ApplicationSettings ApplicationSettingsOnLoaded
        {
            get;
        }

        public ReactiveCommand CheckUpdateNow { get; } = new ReactiveCommand();
        public ReactiveCommand OKCommand { get; } = new ReactiveCommand();
        public ReactiveCommand CancelCommand { get; } = new ReactiveCommand();
    }
}
