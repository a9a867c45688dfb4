/*
 * Builds the view and, in one Loaded handler, disables transitions of the first
 * MetroContentControl before writing a TraceView log event.
 */
using System.Linq;
using System.Windows;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views;

public partial class OpenAppCommandLineSettingDialogView
{
    public OpenAppCommandLineSettingDialogView()
    {
        InitializeComponent();

        // The lambda is async only to await the log write, which happens after transitions are
        // already switched off.
        Loaded += async (s, e) =>
                  {
                      MahApps.Metro.Controls.MetroContentControl? f = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                      if (f != null)
                      {
                          f.TransitionsEnabled = false;
                      }

                      await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
                  };
    }
}
