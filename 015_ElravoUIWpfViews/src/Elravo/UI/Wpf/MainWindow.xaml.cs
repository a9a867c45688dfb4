/*
 * Main MahApps window of the application. Construction sets the title from company and product
 * names, builds the XAML content, and on Loaded disables transitions on the first
 * MetroContentControl. Body exposes the content host, and closing is vetoed unless the application
 * service allows it.
 */
using MahApps.Metro.Controls;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Services;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : MetroWindow
    {
        /// <summary>
        /// 初期値を設定するコンストラクター
        /// </summary>
        public MainWindow()
        {
            // Title comes from ApplicationInformationService; with company "X" and product "Y" the
            // format gives "X Y".
            UpdateWindowTitle();
            InitializeComponent();

            Loaded += (s, e) =>
            {
                MetroContentControl metroContentControl = this.Descendants<MetroContentControl>().FirstOrDefault();

                if (metroContentControl != null)
                {
                    metroContentControl.TransitionsEnabled = false;
                }
            };
        }
        /// <summary>
        /// Gives outside code the named content control that hosts the window's body.
        /// </summary>
        public ContentControl Body { get { return BodyContentControl; } }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Closing proceeds only when CanClose returns true; false sets Cancel and keeps the
            // window open.
            e.Cancel = !ApplicationService.Instance.CanClose();
        }

        /// <summary>
        /// Set Global WindowTitle
        /// </summary>
        private void UpdateWindowTitle()
        {
            var appInfoService = new ApplicationInformationService();
            // Joins the two names with a single space between them.
            Title = string.Format("{0} {1}", appInfoService.GetCompanyName(), appInfoService.GetProductName());
        }
    }
}
