/*
 * Builds the view and, once loaded, turns off content transitions of its first
 * MetroContentControl; it writes no log event.
 */
using System.Linq;
using System.Windows;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views;

public partial class NetworkSearchOptionSettingDialogView
{
    public NetworkSearchOptionSettingDialogView()
    {
        InitializeComponent();
        // Searching in Loaded rather than right after InitializeComponent lets the templated
        // descendants exist first.
        Loaded += (s, e) =>
                  {
                      MahApps.Metro.Controls.MetroContentControl? f = this.Descendants<MahApps.Metro.Controls.MetroContentControl>().FirstOrDefault();
                      if (f != null)
                      {
                          f.TransitionsEnabled = false;
                      }
                  };
    }
}
