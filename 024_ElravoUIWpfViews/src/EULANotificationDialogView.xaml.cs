/*
 * Code-behind for a MahApps notification dialog. After loading, it disables the first
 * MetroContentControl's transition animation; it writes nothing to the log.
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
	/// EULANotificationDialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class EULANotificationDialogView : MetroWindow
	{
		public EULANotificationDialogView()
		{
			InitializeComponent();
			Loaded += (s, e) =>
			{
				var control = this.Descendants<MetroContentControl>().FirstOrDefault();
				if (control != null)
					control.TransitionsEnabled = false;
			};
		}
	}
}
