using System.Threading.Tasks;
using Elravo.Common.DI;
using Microsoft.Win32;

namespace Elravo.UI.Core.Services
{
    /// <summary>Asks the user to accept the EULA and the privacy policy.</summary>
    public interface IApplicationAuthenticationService
    {
        /// <summary>True when the user accepted both documents.</summary>
        bool Authenticate(int eulaVersion, int privacyPolicyVersion);
    }

    /// <summary>
    /// Gate of the application: the EULA and privacy-policy versions the user accepted are kept under
    /// HKCU; the application runs only when both are at least the versions it requires.
    /// </summary>
    public static class ApplicationAuthenticator
    {
        internal const string RegistryKeyPath = @"Software\Elravo\Authentication";
        internal const string EulaValueName = "AgreedEulaVersion";
        internal const string PrivacyPolicyValueName = "AgreedPrivacyPolicyVersion";

        /// <summary>True while the acceptance dialogs are shown.</summary>
        public static bool IsAuthenticationProcessing { get; private set; }

        public static bool IsAuthenticated(int eulaVersion, int privacyPolicyVersion)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyPath, false))
            {
                if (key == null)
                {
                    return false;
                }
                int agreedEula = key.GetValue(EulaValueName) is int e ? e : 0;
                int agreedPrivacy = key.GetValue(PrivacyPolicyValueName) is int p ? p : 0;
                return agreedEula >= eulaVersion && agreedPrivacy >= privacyPolicyVersion;
            }
        }

        /// <summary>Shows the acceptance through the registered service; keeps the versions when accepted.</summary>
        public static Task<bool> Authenticate(int eulaVersion, int privacyPolicyVersion)
        {
            IsAuthenticationProcessing = true;
            try
            {
                bool accepted = RDI.Resolve<IApplicationAuthenticationService>().Authenticate(eulaVersion, privacyPolicyVersion);
                if (accepted)
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKeyPath))
                    {
                        key.SetValue(EulaValueName, eulaVersion, RegistryValueKind.DWord);
                        key.SetValue(PrivacyPolicyValueName, privacyPolicyVersion, RegistryValueKind.DWord);
                    }
                }
                return Task.FromResult(accepted);
            }
            finally
            {
                IsAuthenticationProcessing = false;
            }
        }
    }
}
