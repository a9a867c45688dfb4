using System.Globalization;

namespace Elravo.UI.Core.Services
{
    /// <summary>The culture the user interface is shown in.</summary>
    public class LocalizeService
    {
        public CultureInfo GetCurrentCulture()
        {
            return Elravo.UI.Wpf.Properties.Resources.Culture ?? CultureInfo.CurrentUICulture;
        }
    }
}
