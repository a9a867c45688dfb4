/*
 * Installer that, after the base commit, records the assembly file version and the current time in
 * the registry. Install, Rollback and Uninstall only defer to the base class and leave those
 * values in place.
 */
using CommonLibrary.Models._CommandLine;
using SoftwareUpdateNotificationSetting.Installer._Registry;
using SoftwareUpdateNotificationSetting.Models;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Runtime.Versioning;
using System.Security.Authentication.ExtendedProtection;
using System.Security.Principal;
using System.Windows;
using System.Windows.Threading;

namespace SoftwareUpdateNotificationSetting.Installer
{
    /// <summary>
    /// RunInstaller(true) lets installer tools such as InstallUtil discover and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class MyInstaller : System.Configuration.Install.Installer
    {
        public MyInstaller()
        {
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
        }

        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);

            //レジストリにバージョンを書く
            var registry = new InstallInformationRegistry();
            // The version string comes from the executing assembly's file version and may be null.
            registry.WriteVersion(ApplicationVersion.GetByString());
            registry.WriteInstallDate();
        }


        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);

        }
    }
}
