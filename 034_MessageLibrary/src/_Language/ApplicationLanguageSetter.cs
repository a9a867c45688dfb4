/*
 * Applies one culture to formatting defaults and to resource string lookups, switching the
 * application's language.
 */
using System.Globalization;

using MessageLibrary.Properties;


namespace MessageLibrary._Language
{
    public class ApplicationLanguageSetter
    {
        public void SetCulture(CultureInfo culture)
        {
            CultureInfo.DefaultThreadCurrentCulture = culture;
            // Resource getters pass this culture to GetString, so later string lookups use it.
            Resources.Culture = culture;
        }
    }
}
