// Stand-in for Livet's PropertyChangedEventListener (the Livet MVVM library is not served by NuGet):
// listens to one object's PropertyChanged and calls the handlers registered for the changed property
// (026 page view models), until disposed.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Livet.EventListeners
{
    public class PropertyChangedEventListener : IDisposable
    {
        private readonly INotifyPropertyChanged _source;
        private readonly List<KeyValuePair<string, PropertyChangedEventHandler>> _handlers =
            new List<KeyValuePair<string, PropertyChangedEventHandler>>();
        private readonly PropertyChangedEventHandler _allHandler;
        private bool _disposed;

        public PropertyChangedEventListener(INotifyPropertyChanged source, PropertyChangedEventHandler handler = null)
        {
            _source = source ?? throw new ArgumentNullException(nameof(source));
            _allHandler = handler;
            _source.PropertyChanged += OnPropertyChanged;
        }

        public void RegisterHandler(string propertyName, PropertyChangedEventHandler handler)
        {
            lock (_handlers)
            {
                _handlers.Add(new KeyValuePair<string, PropertyChangedEventHandler>(propertyName, handler));
            }
        }

        public void Add(string propertyName, PropertyChangedEventHandler handler) => RegisterHandler(propertyName, handler);

        public void Add<T>(Expression<Func<T>> propertyExpression, PropertyChangedEventHandler handler) =>
            RegisterHandler(NotificationObject.PropertyName(propertyExpression), handler);

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _allHandler?.Invoke(sender, e);
            List<PropertyChangedEventHandler> matching = new List<PropertyChangedEventHandler>();
            lock (_handlers)
            {
                foreach (var pair in _handlers)
                {
                    if (pair.Key == e.PropertyName)
                    {
                        matching.Add(pair.Value);
                    }
                }
            }
            foreach (var handler in matching)
            {
                handler(sender, e);
            }
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                _source.PropertyChanged -= OnPropertyChanged;
            }
        }
    }
}
