// Stand-in for Livet's LivetCompositeDisposable (the Livet MVVM library is not served by NuGet):
// a list of disposables that are all disposed together (026 AutoContinuousScanVM adds and removes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Livet
{
    public class LivetCompositeDisposable : ICollection<IDisposable>, IDisposable
    {
        private readonly List<IDisposable> _items = new List<IDisposable>();

        public int Count { get { lock (_items) { return _items.Count; } } }

        public bool IsReadOnly => false;

        public void Add(IDisposable item) { lock (_items) { _items.Add(item); } }

        public bool Remove(IDisposable item) { lock (_items) { return _items.Remove(item); } }

        public void Clear() { lock (_items) { _items.Clear(); } }

        public bool Contains(IDisposable item) { lock (_items) { return _items.Contains(item); } }

        public void CopyTo(IDisposable[] array, int arrayIndex) { lock (_items) { _items.CopyTo(array, arrayIndex); } }

        public IEnumerator<IDisposable> GetEnumerator() { lock (_items) { return _items.ToArray().AsEnumerable().GetEnumerator(); } }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
            IDisposable[] items;
            lock (_items)
            {
                items = _items.ToArray();
                _items.Clear();
            }
            foreach (var item in items)
            {
                item.Dispose();
            }
        }
    }
}
