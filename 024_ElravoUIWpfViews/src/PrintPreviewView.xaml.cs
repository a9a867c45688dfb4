/*
 * Builds the preview view and awaits a TraceView log write from the LogOutput singleton in its
 * Loaded-named handler.
 */
using System.Windows;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views;

public partial class PrintPreviewView
{
    public PrintPreviewView()
    {
        InitializeComponent();
    }

    private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
    {
        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
    }
}
