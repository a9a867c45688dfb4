/*
 * Code-behind for an MvvmCross WPF information view whose MvxWpfView_Loaded handler only logs a
 * method-entry event through LogOutput.
 */
using System;
using System.Windows;
using MvvmCross.Wpf.Views;
using Elravo.Common.Log;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// InformationView.xaml の相互作用ロジック
	/// </summary>
	public partial class InformationView : MvxWpfView
	{
		public InformationView()
		{
			InitializeComponent();
		}

		private async void MvxWpfView_Loaded(object sender, RoutedEventArgs e)
		{
			await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodIn);
		}
	}
}
