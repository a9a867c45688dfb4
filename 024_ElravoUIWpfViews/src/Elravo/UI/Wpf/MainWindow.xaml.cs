/*
 * Code-behind for the main MahApps window. It builds the title from application information,
 * disables the content transition after load and exposes the body content control. It refuses to
 * close while ApplicationService reports that closing is not allowed.
 */
using System.Linq;
using System.Windows;
using MahApps.Metro.Controls;
using Elravo.UI.Core.Services;
using Elravo.UI.Wpf.Services;
using Elravo.UI.Wpf.Views.Helper;
using System.ComponentModel;

namespace Elravo.UI.Wpf
{
	/// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow : MetroWindow
	{
		public MainWindow()
		{
			// This runs before InitializeComponent, so a Title set in the XAML markup would
			// overwrite the value computed here.
			UpdateWindowTitle();
			InitializeComponent();

			this.Loaded += (s, e) =>
			{
				var control = this.Descendants<MetroContentControl>().FirstOrDefault();
				if (control != null)
					control.TransitionsEnabled = false;
			};
        }

		public System.Windows.Controls.ContentControl Body
		{
			get
			{
				// Returns the element named BodyContentControl, so callers can place content into
				// the window body.
				return this.BodyContentControl;
			}
		}

		/// <summary>
		/// Windowのクローズボタン処理
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">押下イベント</param>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			// Cancel is the inverse of CanClose: a false result keeps the window open, and a true
			// result lets the close proceed.
			e.Cancel = !ApplicationService.Instance.CanClose();
		}

		/// <summary>
		/// Windowのタイトルを更新する
		/// </summary>
		private void UpdateWindowTitle()
		{
			var infoService = new ApplicationInformationService();
			// The title is the company name and the product name joined by a single space.
			this.Title = $"{infoService.GetCompanyName()} {infoService.GetProductName()}";
		}
	}
}
