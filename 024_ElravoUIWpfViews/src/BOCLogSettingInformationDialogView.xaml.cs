/*
 * Code-behind for a MahApps information dialog whose single Loaded handler both disables the
 * content transition animation and records a method-entry log event.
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
	/// BOCLogSettingInformationDialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class BOCLogSettingInformationDialogView : MetroWindow
	{
		public BOCLogSettingInformationDialogView()
		{
			InitializeComponent();
            this.Loaded += async (s, e) =>
			{
				var control = this.Descendants<MetroContentControl>().FirstOrDefault();
				if (control != null)
					control.TransitionsEnabled = false;
                // The transition switch-off happens before this await, so it takes effect however
                // long the log write takes.
                await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodIn);
			};
		}
	}
}
