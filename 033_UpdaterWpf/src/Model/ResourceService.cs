/*
 * Shares one instance of the generated string resources so the UI can switch language at runtime.
 * Bindings go through Current.Resources; ChangeCulture sets the culture those resources read and
 * announces Resources so the bindings fetch their strings again.
 */
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Resources;
using Updater.Wpf.Properties;

namespace Updater.Wpf.Model
{
    public class ResourceService : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void RaisePropertyChanged(
            [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // The local copy keeps a handler removed between the check and the call from becoming
            // null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static readonly ResourceService current = new ResourceService();

        readonly Updater.Wpf.Properties.Resources resources = new Updater.Wpf.Properties.Resources();

        public static ResourceService Current
        {
            get
            {
                return current;
            }
        }

        public Updater.Wpf.Properties.Resources Resources
        {
            get
            {
                return resources;
            }
        }

        public void ChangeCulture(string name)
        {
            // An unknown culture name throws here, before any notification.
            Updater.Wpf.Properties.Resources.Culture = CultureInfo.GetCultureInfo(name);
            // The instance is unchanged; only this notification makes bound text re-read under the
            // new culture.
            this.RaisePropertyChanged("Resources");
        }
    }
}
