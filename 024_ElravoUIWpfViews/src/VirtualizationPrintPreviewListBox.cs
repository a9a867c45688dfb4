/*
 * Print-preview list box whose image decode width is recomputed on each read, from physical memory
 * and the hosting view model's Column.
 */
using Microsoft.VisualBasic.Devices;
using Elravo.UI.Core.ViewModels;
using Elravo.UI.Wpf.Views.Helper;
namespace Elravo.UI.Wpf.Views
{
	/// <summary>
	/// 印刷プレビュー専用仮想化対応リストボックス
	/// </summary>
	public class VirtualizationPrintPreviewListBox
		: VirtualizationListBox
	{
		/// <summary>
		/// クラス変数
		/// メモリやPrintPreviewViewModel.Columnの値によるデコードイメージの取得サイズ
		/// </summary>
		protected override int DecodePixelWidth => GetDecodePixelWidth();

		/// <summary>
		/// メモリやPrintPreviewViewModel.Columnの値によるデコードイメージの取得サイズ取得
		/// </summary>
		int GetDecodePixelWidth()
		{
			int width = 2000;
			var context = this.FindVisualAncestor<System.Windows.Controls.UserControl>()?.DataContext;
			if (context != null)
			{
				ComputerInfo info = new ComputerInfo();
				// 4294967296 bytes is 4 GiB. Example: 4 GiB with Column 3 gives 2000/2/2 = 500;
				// more memory, or no DataContext, keeps 2000.
				if (info.TotalPhysicalMemory <= 4294967296)
				{
					width /= 2;
					if (context is PrintPreviewViewModel viewModel && viewModel.Column > 2)
					{
						width /= 2;
					}
				}
			}

			return width;
		}
	}
}
