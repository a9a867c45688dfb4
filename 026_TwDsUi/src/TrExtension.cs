using System;
using System.Windows.Markup;

using TwDsUi;

namespace TwDsUi
{
    /// <summary>
    /// MarkupExtension returns localized string correspond to passed Key from XAML.<br/>
    /// So loader will load corresppnding resource.
    /// </summary>
    [MarkupExtensionReturnType(typeof(string))]
    public class TrExtension: MarkupExtension
    {
        /// <summary>
        /// This is for the case that there is no message in loaded Resource.<br/>
        /// In this case, 'StringNotFound' will popped up when it is null.
        /// </summary>
        private const string NotFoundError = "#StringNotFound#";


        /// <summary>
        /// String Key from XAML.<br/>
        /// This is name of Resource Property<br/>
        /// Ex) ShowTransferWindow in Resource will be the Key.
        /// </summary>
        private string _key;


        /// <summary>
        /// Loads Key.
        /// </summary>
        /// <param name="key">Key string from XAML.</param>
        public TrExtension(string key)
        {
            _key = key;
        }


        /// <summary>
        /// Loads resource, which correspond to key, as string.
        /// </summary>
        /// <param name="serviceProvider">IServiceProvider object received from MarkupService:ProvidedValueService method.</param>
        /// <returns>Loaded resource as string.</returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // An empty key never reaches ResourceLoader, because reflection cannot look up a
            // property with no name.
            if (string.IsNullOrEmpty(_key))
                return NotFoundError;

            // Load returns text for unknown keys, so this fallback applies only when the property
            // exists and its value is null.
            return (ResourceLoader.Load(_key)) ?? NotFoundError;
        }
    }
}
