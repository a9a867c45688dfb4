/*
 * Code-behind for a MahApps export-workflow settings window. Once the window has loaded, its
 * content transition animation is turned off, and MetroWindow_Loaded logs a method-entry event.
 */
using System;
using System.Linq;
using System.Windows;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using MahApps.Metro.Behaviours;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// ExportWorkflowSettingView.xaml の相互作用ロジック
	/// </summary>
	public partial class ExportWorkflowSettingView : MetroWindow
	{
		public ExportWorkflowSettingView()
		{
			InitializeComponent();

			// The window waits for Loaded because the MetroContentControl from the template is
			// only reachable then. A missing control leaves animations enabled.
			Loaded += (s, e) =>
			{
				var control = this.Descendants<MetroContentControl>().FirstOrDefault();
				if (control != null)
					control.TransitionsEnabled = false;
			};
		}

		/// <summary>
		/// MetroWindow が読み込まれた時の処理
		/// </summary>
		/// <param name="sender">送信元</param>
		/// <param name="e">ルーティング イベント引数</param>
		private async void MetroWindow_Loaded(object sender, RoutedEventArgs e)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodIn);
		}
	}
}
