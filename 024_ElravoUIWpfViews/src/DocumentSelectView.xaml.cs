/*
 * Code-behind for an MvvmCross WPF view whose MvxWpfView_Loaded handler only writes a method-entry
 * event to the shared log.
 */
using System;
using System.Windows;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// DocumentSelectView.xaml の相互作用ロジック
	/// </summary>
	public partial class DocumentSelectView : MvxWpfView
	{
		public DocumentSelectView()
		{
			InitializeComponent();
		}

		private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodIn);
		}
	}
}
