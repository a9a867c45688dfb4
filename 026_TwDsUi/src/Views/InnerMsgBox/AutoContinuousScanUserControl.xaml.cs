using System.Windows.Controls;

namespace TwDsUi.Views.InnerMsgBox
{
    /// <summary>
    /// Countdown of the automatic continuous scan inside Msg; its DataContext is the
    /// AutoContinuousScanVM that Msg creates.
    /// </summary>
    public partial class AutoContinuousScanUserControl : UserControl
    {
        public AutoContinuousScanUserControl()
        {
            InitializeComponent();
        }
    }
}
