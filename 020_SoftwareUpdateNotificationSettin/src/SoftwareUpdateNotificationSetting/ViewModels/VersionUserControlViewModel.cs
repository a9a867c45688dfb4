using Microsoft.Win32;
using MessageLibrary.Properties;
using Reactive.Bindings;
using System;
using SoftwareUpdateNotificationSetting.Models;

namespace SoftwareUpdateNotificationSetting.ViewModels
{
    public class VersionUserControlViewModel
    {
        public VersionUserControlViewModel()
        {
            try
            {
                // GetValue yields the empty default when the value is absent and null when the key
                // is missing; either way nothing appears after the colon.
                var version = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\ExampleVendor\\InstalledInformation\\ExampleVendor\\SoftwareUpdateNotification", "Version", "");
                var title = Resources.Title + "  " + Resources.Version + " : " + version;
                TitleAndVersion = new ReactiveProperty<string>(title);
            }
            catch (Exception)
            {

            }
            CopyRight = new ReactiveProperty<string>(FileProperty.CopyRight);
        }
        
        public ReactiveProperty<string> TitleAndVersion { get; }

        public ReactiveProperty<string> CopyRight { get; }
    }
}
