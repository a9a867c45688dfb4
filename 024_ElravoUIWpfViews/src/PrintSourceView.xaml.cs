/*
 * Builds the view, disables MetroContentControl transitions once loaded, and logs a TraceView
 * event in its own handler.
 */
using System.Linq;
using System.Windows;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views;

public partial class PrintSourceView
{
    public PrintSourceView()
    {
        InitializeComponent();
        Loaded += (s, e) =>
                  {
                      // FirstOrDefault means only the first match is changed; any further
                      // MetroContentControl keeps its transitions.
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
