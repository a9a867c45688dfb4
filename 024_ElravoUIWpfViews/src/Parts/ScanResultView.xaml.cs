/*
 * A scan result view that asks the runtime for a full garbage collection when it unloads, and that
 * keeps its UniformGrid from scrolling children into view.
 */
using Elravo.UI.Core.Messages;
using Elravo.UI.Core.ViewModels.Parts;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Elravo.UI.Wpf.Views.Parts
{
    /// <summary>
    /// ScanResultView.xaml の相互作用ロジック
    /// </summary>
    public partial class ScanResultView
    {
        public ScanResultView()
        {
            InitializeComponent();
            Unloaded += ScanResultView_Unloaded;
        }

        private void ScanResultView_Unloaded(object sender, RoutedEventArgs e)
        {
            System.GC.Collect();
            // Detaching here means the collection runs at most once per instance, even if the view
            // is loaded again.
            Unloaded -= ScanResultView_Unloaded;
        }

        private void UniformGrid_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops it from bubbling up to an enclosing scroll host.
            e.Handled = true;
        }
    }
}
