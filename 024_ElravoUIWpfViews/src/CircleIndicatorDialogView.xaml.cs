/*
 * Code-behind for a plain WPF window with no transition handling, whose Window_Loaded handler only
 * records a method-entry log event.
 */
using System.Windows;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// CircleIndicatorDialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class CircleIndicatorDialogView : Window
	{
		public CircleIndicatorDialogView()
		{
			InitializeComponent();
		}

		private async void Window_Loaded(object sender, RoutedEventArgs e)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodIn);
		}
    }
}
