/*
 * Code-behind for a MahApps license-agreement dialog. Its only behaviour is switching off the
 * transition animation of its first MetroContentControl after the window loads, with no logging.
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
	/// EULADialogView.xaml の相互作用ロジック
	/// </summary>
	public partial class EULADialogView : MetroWindow
	{
		public EULADialogView()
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
