/*
 * Builds the view and writes a TraceView log event through the logging singleton when its handler
 * runs.
 */
using System.Windows;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views;

public partial class PhotoSelectView
{
    public PhotoSelectView()
    {
        InitializeComponent();
    }

    private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
    {
        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
    }
}
