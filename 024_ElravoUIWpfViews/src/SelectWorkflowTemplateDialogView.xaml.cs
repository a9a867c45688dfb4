/*
 * Code-behind for a MahApps MetroWindow dialog: on each Loaded event it turns off content
 * transitions and writes a TRACE log entry.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using System.Windows;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// SelectWorkflowTemplateDialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class SelectWorkflowTemplateDialogView : MetroWindow
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SelectWorkflowTemplateDialogView()
		{
			InitializeComponent();
			// This handler is never detached, so it runs on every Loaded event. When no
			// MetroContentControl is found, transitions are left as they are.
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
