using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>Tells a process started without a window that the EULA must first be accepted; false when the user declines.</summary>
    public class EULANotificationService
    {
        public bool Show()
        {
            int.TryParse(new DisplayStringService().GetString("APP_EULA_VERSION"), out int eulaVersion);
            return AgreementDialog.Ask(new EULANotificationDialogView(), eulaVersion);
        }
    }
}
