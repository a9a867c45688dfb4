/*
 * Code-behind for a MetroWindow dialog; one Loaded handler turns off content transitions, then
 * logs a TRACE entry.
 */
using MahApps.Metro.Controls;
using Elravo.Common.Log;
using System.Linq;
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
	public partial class StatusInformationDialogView : MetroWindow
	{
		public StatusInformationDialogView()
		{
			InitializeComponent();
			Loaded += async (s, e) =>
			{
				var control = this.Descendants<MetroContentControl>().FirstOrDefault();
				if (control != null)
				{
					control.TransitionsEnabled = false;
				}
				// The log write runs after the transition change and is awaited inside the async
				// lambda.
				await LogOutput.GetInstance().WriteAsync(LogOutput.Event.TRACE, "TraceView");
			};
		}
	}
}
