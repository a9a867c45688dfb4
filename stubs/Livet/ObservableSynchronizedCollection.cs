// Stand-in for Livet's ObservableSynchronizedCollection<T> (the Livet MVVM library is not served by
// NuGet): an observable list whose changes are made under a lock (026 ColorDropVM fills one and binds it).
using System.Collections.ObjectModel;

namespace Livet
{
    public class ObservableSynchronizedCollection<T> : ObservableCollection<T>
    {
        private readonly object _lock = new object();

        protected override void InsertItem(int index, T item) { lock (_lock) { base.InsertItem(index, item); } }

        protected override void RemoveItem(int index) { lock (_lock) { base.RemoveItem(index); } }

        protected override void SetItem(int index, T item) { lock (_lock) { base.SetItem(index, item); } }

        protected override void ClearItems() { lock (_lock) { base.ClearItems(); } }
    }
}
