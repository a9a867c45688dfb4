using System.Windows;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>Shows the EULA dialog, then the privacy-policy dialog; both must be agreed to.</summary>
    public class ApplicationAuthenticationService : IApplicationAuthenticationService
    {
        public bool Authenticate(int eulaVersion, int privacyPolicyVersion)
        {
            return AgreementDialog.Ask(new EULADialogView(), eulaVersion)
                && AgreementDialog.Ask(new PrivacyPolicyDialogView(), privacyPolicyVersion);
        }
    }

    /// <summary>Shows a dialog with an AgreementDialogViewModel and returns the answer; closing it without one is a refusal.</summary>
    internal static class AgreementDialog
    {
        public static bool Ask(Window dialog, int version)
        {
            var viewModel = new AgreementDialogViewModel(version);
            viewModel.Answered += agreed => dialog.DialogResult = agreed;
            dialog.DataContext = viewModel;
            return dialog.ShowDialog() == true;
        }
    }
}
