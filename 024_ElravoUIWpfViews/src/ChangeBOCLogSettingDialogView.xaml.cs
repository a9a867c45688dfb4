/*
 * Code-behind for a MahApps settings-change dialog. One async Loaded handler first disables the
 * content transition animation, then awaits a method-entry log write.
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
	/// ChangeBOCLogSettingDialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class ChangeBOCLogSettingDialogView : MetroWindow
	{
		public ChangeBOCLogSettingDialogView()
		{
			InitializeComponent();
			this.Loaded += async (s, e) =>
			{
				var control = this.Descendants<MetroContentControl>().FirstOrDefault();
				if (control != null)
					control.TransitionsEnabled = false;
				// The write is awaited after the UI change, so a slow log does not delay disabling
				// the animation.
				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.MethodIn);
			};
		}
	}
}
