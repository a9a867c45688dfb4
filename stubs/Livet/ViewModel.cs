// Stand-in for Livet's ViewModel (the Livet MVVM library is not served by NuGet).
// Callers (020 and 035 MainWindowViewModel) only derive from it.
namespace Livet
{
    public abstract class ViewModel : NotificationObject
    {
    }
}
