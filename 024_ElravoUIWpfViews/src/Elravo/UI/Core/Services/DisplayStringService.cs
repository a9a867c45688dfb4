namespace Elravo.UI.Core.Services
{
    /// <summary>Display strings (and the text-held version numbers) of the application's resources.</summary>
    public class DisplayStringService
    {
        public string GetString(string key)
        {
            return Elravo.UI.Wpf.Properties.Resources.ResourceManager.GetString(key, Elravo.UI.Wpf.Properties.Resources.Culture);
        }
    }
}
