using System.Windows;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views.WorkflowHandling
{
	/// <summary>
	/// EditWorkflow2View.xaml の相互作用ロジック
	/// </summary>
	public partial class EditWorkflow2View : MvxWpfView
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public EditWorkflow2View()
		{
			// Loaded is wired in the XAML to MvxWpfView_Loaded, which writes the trace entry.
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
