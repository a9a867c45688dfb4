/*
 * Sets up a dialog view whose load disables content transitions and then records a TraceView log
 * event.
 */
using System.Linq;
using System.Windows;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views;

public partial class MessageDialogView
{
    public MessageDialogView()
    {
        InitializeComponent();
        // On each Loaded, the first MetroContentControl found by the Descendants helper gets
        // TransitionsEnabled off; if none is found, nothing changes.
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
