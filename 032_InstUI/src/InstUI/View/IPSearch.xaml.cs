using System.Windows;

namespace InstUI.View
{
    /// <summary>The dialog of the device select page's "specify IP address" button.</summary>
    public partial class IPSearch : Window
    {
        public IPSearch()
        {
            InitializeComponent();
        }
    }
}
