/*
 * Sets up the MvvmCross application: registers the XML setting store as a singleton built on first
 * use, and makes TopViewModel the first screen.
 */
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace Elravo.UI.Core
{
    /// <summary>The MvvmCross application: its services and its first screen.</summary>
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            Mvx.LazyConstructAndRegisterSingleton<ISettingStoreToXMLService, SettingStoreToXMLService>();
            RegisterAppStart<TopViewModel>();
        }
    }
}
