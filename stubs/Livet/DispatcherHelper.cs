// Stand-in for Livet's DispatcherHelper (the Livet MVVM library is not served by NuGet).
// The application sets the UI dispatcher at startup (020 App.Application_Startup) so that
// view-model code can reach the UI thread.
using System.Windows.Threading;

namespace Livet
{
    public static class DispatcherHelper
    {
        public static Dispatcher UIDispatcher { get; set; }
    }
}
