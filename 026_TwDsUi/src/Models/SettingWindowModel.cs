/*
 * Livet notification object holding the scanner parameters a settings window edits.
 */
using Livet;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.Models
{
	public class SettingWindowModel : NotificationObject
	{
		public TWDSUI_SCANNER_PARAMETERS	param;	// 設定中

		public SettingWindowModel( TWDSUI_SCANNER_PARAMETERS param ) {
			this.param	= param;
		}
	}
}
