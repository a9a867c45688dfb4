using System.Windows;

namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// 仮想化に対応したDocumentBox専用リストボックス
	/// </summary>
	public class VirtualizationDocumentPreviewListBox
		: VirtualizationListBox
	{
		/// <inheritdoc />
		protected override int DecodePixelWidth => 400;
	}
}
