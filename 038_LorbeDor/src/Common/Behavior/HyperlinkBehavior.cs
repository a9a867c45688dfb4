/*
 * Opens a Hyperlink's target through Process.Start instead of WPF navigation.
 */
using Microsoft.Xaml.Behaviors;
using System.Diagnostics;
using System.Windows.Documents;
using System.Windows.Navigation;

namespace LorbeDor.Common.Behavior
{
    public class HyperlinkBehavior : Behavior<Hyperlink>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            this.AssociatedObject.RequestNavigate += AssociatedObject_RequestNavigate;
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.RequestNavigate -= AssociatedObject_RequestNavigate;
            base.OnDetaching();
        }

        private void AssociatedObject_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Passes the absolute URI as the file name to start; marking the event handled stops
            // it routing further up the tree.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
