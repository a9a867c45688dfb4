using MvvmCross.Core.ViewModels;

namespace Elravo.UI.Core.ViewModels
{
    /// <summary>Print preview (PrintPreviewView).</summary>
    public class PrintPreviewViewModel : MvxViewModel
    {
        private int _column = 1;

        /// <summary>Pages shown side by side.</summary>
        public int Column
        {
            get { return _column; }
            set { SetProperty(ref _column, value); }
        }
    }
}
