/*
 * Code-behind of the cut-print guide page; it only loads XAML.
 */
using System.Windows.Controls;

namespace InstUI.View
{
    public partial class CutPrintGuide : UserControl
    {
        public CutPrintGuide()
        {
            InitializeComponent();
        }
    }
}
