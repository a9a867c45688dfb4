// Stand-in for Livet's NotificationObject (the Livet MVVM library is not served by NuGet).
// Written from the suite's callers: the base that raises property change notifications.
using System.ComponentModel;

namespace Livet
{
    public class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
