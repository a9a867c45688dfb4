/*
 * Connects MvvmCross's WPF setup to this application: the base class takes the UI dispatcher and
 * the view presenter, Core.App is the MvvmCross application, and DebugTrace receives its debug
 * trace.
 */
using System.Windows.Threading;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.Platform;
using MvvmCross.Wpf.Platform;
using MvvmCross.Wpf.Views;

namespace Elravo.UI.Wpf
{
    /// <summary>MvvmCross setup of the WPF application: the core application and the trace.</summary>
    public class Setup : MvxWpfSetup
    {
        public Setup(Dispatcher uiThreadDispatcher, IMvxWpfViewPresenter presenter)
            : base(uiThreadDispatcher, presenter)
        {
        }

        protected override IMvxApplication CreateApp()
        {
            return new Core.App();
        }

        protected override IMvxTrace CreateDebugTrace()
        {
            return new DebugTrace();
        }
    }
}
