/*
 * Base class for bindable objects. Subclasses call RaisePropertyChanged with the property's name
 * after they change it.
 */
using System.ComponentModel;

namespace InstUI.ViewModel
{
    /// <summary>Base of the view models: raises PropertyChanged for the bindings.</summary>
    public class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the handler to a local first means a handler removed on another thread
            // between the check and the call cannot make it null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
