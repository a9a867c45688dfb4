// Stand-in for Livet's ViewModel (the Livet MVVM library is not served by NuGet).
// 020 and 035 derive from it; 026 adds objects to CompositeDisposable (disposed with the view model).
using System;

namespace Livet
{
    public abstract class ViewModel : NotificationObject, IDisposable
    {
        public LivetCompositeDisposable CompositeDisposable { get; } = new LivetCompositeDisposable();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CompositeDisposable.Dispose();
            }
        }
    }
}
