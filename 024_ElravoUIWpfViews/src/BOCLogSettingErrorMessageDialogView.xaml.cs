/*
 * Code-behind for a MahApps error-message dialog. Its only behaviour is disabling the transition
 * animation of the first MetroContentControl after the window loads, and it writes no log entry.
 */
using System.Linq;
using System.Windows;
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using Elravo.UI.Wpf.Views.Helper;
using MahApps.Metro.Behaviours;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// BOCLogSettingErrorMessageDialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class BOCLogSettingErrorMessageDialogView : MetroWindow
	{
		public BOCLogSettingErrorMessageDialogView()
		{
			InitializeComponent();
            this.Loaded += (s, e) =>
			{
				var control = this.Descendants<MetroContentControl>().FirstOrDefault();
				if (control != null)
					control.TransitionsEnabled = false;
			};
		}
    }
}
