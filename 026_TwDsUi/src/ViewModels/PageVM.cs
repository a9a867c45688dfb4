using Livet;

namespace TwDsUi.ViewModels
{
    /// <summary>
    /// Base of the advanced-settings pages: AdvancedSettingsVM.CURRENTPAGE holds the page that the
    /// window shows.
    /// </summary>
    public class PageVM : ViewModel
    {
    }
}
