/*
 * Code-behind for a MetroWindow dialog: each Loaded event disables transitions on the first
 * MetroContentControl found, and the Loaded handler method writes a TRACE log entry.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using System.Windows;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// WorkflowFileActionSettingDialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class WorkflowFileActionSettingDialogView : MetroWindow
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public WorkflowFileActionSettingDialogView()
		{
			InitializeComponent();
			// This handler is added after InitializeComponent and never removed, so it runs again
			// if the window is loaded again.
			Loaded += (s, e) =>
			{
				var control = this.Descendants<MetroContentControl>().FirstOrDefault();
				if (control != null)
				{
					control.TransitionsEnabled = false;
				}
			};
		}

		/// <summary>
		/// Windowのロード完了イベントをハンドルする
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">RoutedEventArgs</param>
		private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TRACE, "TraceView");
		}
	}
}
