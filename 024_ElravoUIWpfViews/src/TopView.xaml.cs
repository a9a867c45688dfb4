using System.Windows;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// TopView.xaml の相互作用ロジック
	/// </summary>
	public partial class TopView : MvxWpfView
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TopView()
		{
			// Loaded is wired in the XAML to MvxWpfView_Loaded.
			InitializeComponent();
		}

		/// <summary>
		/// Windowのロード完了イベントをハンドルする
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">RoutedEventArgs</param>
		private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
		{
			// Each time the view is loaded into the tree, another trace entry is written.
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TRACE, "TraceView");
		}
	}
}
