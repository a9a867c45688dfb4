/*
 * Code-behind for a MetroWindow dialog that turns off content transitions when loaded and logs a
 * TRACE entry from its Loaded handler method.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Linq;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// WorkflowGuidanceDialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class WorkflowGuidanceDialogView : MetroWindow
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public WorkflowGuidanceDialogView()
		{
			InitializeComponent();
			Loaded += (s, e) =>
			{
				// The search happens at Loaded rather than in the constructor, once the template's
				// elements exist; if none is found, nothing changes.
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
			// This handler is async void, so nothing awaits it.
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TRACE, "TraceView");
		}
	}
}
