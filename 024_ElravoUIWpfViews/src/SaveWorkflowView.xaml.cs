/*
 * Builds the save view, focusing and selecting the text of a TextBox when it loads, and logs
 * TraceView.
 */
using System.Windows;
using System.Windows.Controls;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views;

public partial class SaveWorkflowView
{
    public SaveWorkflowView()
    {
        InitializeComponent();
    }

    private void TextBox_Loaded(object sender, RoutedEventArgs e)
    {
        // Selecting all lets typing replace the existing text; other sender types are ignored.
        if (sender is TextBox t)
        {
            t.Focus();
            t.SelectAll();
        }
    }

    private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
    {
        await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TraceView);
    }
}
