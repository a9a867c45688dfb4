/*
 * Code-behind for a MahApps confirmation dialog that disables the content transition of its first
 * MetroContentControl once loaded. MetroWindow_Loaded writes a method-entry event to the shared
 * LogOutput instance.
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
	/// ConfirmNonSeparationModeDialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class ConfirmNonSeparationModeDialogView : MetroWindow
	{
		public ConfirmNonSeparationModeDialogView()
		{
			InitializeComponent();

			// The handler runs on Loaded because the template-generated content control exists
			// only after loading. When none is found, nothing is changed.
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
