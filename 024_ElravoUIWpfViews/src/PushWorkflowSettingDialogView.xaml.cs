/*
 * Builds the dialog, turns off content transitions of the first MetroContentControl once loaded,
 * and logs a TraceView event.
 */
using System.Linq;
using System.Windows;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views;

public partial class PushWorkflowSettingDialogView
{
    public PushWorkflowSettingDialogView()
    {
        InitializeComponent();

        // The control is located at runtime after load; if none matches, nothing is changed.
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
