/*
 * Builds the dialog, disables its content transitions on load, and writes a TraceView event
 * through the logging singleton.
 */
using System.Linq;
using System.Windows;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views;

public partial class PrivacyPolicyDialogView
{
    public PrivacyPolicyDialogView()
    {
        InitializeComponent();
        // The lambda is not stored, so it cannot be unsubscribed, and the lookup and assignment
        // repeat on every Loaded raise.
        Loaded += (s, e) =>
                  {
                      MahApps.Metro.Controls.MetroContentControl? f = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                      if (f != null)
                      {
                          f.TransitionsEnabled = false;
                      }
                  };
    }

    private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
    {
        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
    }
}
