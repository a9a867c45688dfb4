/*
 * Code-behind for a MetroWindow dialog that, when loaded, disables transitions on its first
 * MetroContentControl and writes a TRACE log entry.
 */
using System.Linq;
using System.Windows;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// VersionDialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class VersionDialogView : MetroWindow
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VersionDialogView()
		{
			InitializeComponent();
			Loaded += (s, e) =>
			{
				var control = this.Descendants<MetroContentControl>().FirstOrDefault();
				if (control != null)
				{
					// Only the first match from Descendants is changed; any further
					// MetroContentControl keeps its transitions.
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
			// The text is the fixed string TraceView, the same one each view in these files logs.
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TRACE, "TraceView");
		}
	}
}
