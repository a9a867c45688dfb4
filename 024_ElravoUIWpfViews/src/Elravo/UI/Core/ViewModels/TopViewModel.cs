/*
 * Supplies the top screen with a title built from company and product names, and with the current
 * device of the shared ApplicationService.
 */
using Elravo.UI.Core.Services;
using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>First screen of the application (TopView).</summary>
    public class TopViewModel : MvxViewModel
    {
        public string Title { get; private set; }

        public DeviceContext CurrentDevice => ApplicationService.Instance.DeviceManager.CurrentDevice;

        public override void Start()
        {
            var info = new ApplicationInformationService();
            // Title has a private setter that raises no notification, so the change is announced
            // on the next line.
            Title = $"{info.GetCompanyName()} {info.GetProductName()}";
            RaisePropertyChanged(nameof(Title));
        }
    }
}
