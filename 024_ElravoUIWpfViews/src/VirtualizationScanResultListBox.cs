using System.Windows;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// 仮想化に対応したスキャン結果用リストボックス
	/// </summary>
	public class VirtualizationScanResultListBox
		: VirtualizationListBox
	{
		/// <inheritdoc />
		protected override int DecodePixelWidth => 700;
	}
}
