/*
 * Print preview list whose decode width is worked out again on every read: 2000 pixels by default,
 * halved when physical memory is at most 4 GiB, and halved again when the ancestor UserControl's
 * PrintPreviewViewModel has more than two columns.
 */
using Elravo.UI.Wpf.Views.Helper;

namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// アイテム仮想化機能を持つ印刷文書選択プレビューコントロールクラス
    /// </summary>
    public class VirtualizationPrintPreviewListBox : VirtualizationListBox
    {
        /// <summary>
        /// 画像のデコードに使用するPixal幅を取得する
        /// </summary>
        protected override int DecodePixelWidth { get => this.GetDecodePixelWidth(); }

        /// <summary>
        /// Pixal幅を取得する。メモリが4GB以下の場合はPixal幅を落とす。
        /// </summary>
        /// <returns>Pixal幅</returns>
        private int GetDecodePixelWidth()
        {
            // プレビュー画像は 1200px * 2(300%) * 0.8(80%) => 1920pxなので最低限ここは切らないようにする
            // デフォルトは 1920 * 1.05(デモンストレーション用) -> 2000px
            var decodePixelWidth = 2000;

            // 親のPrintPreviewViewModelを取得する
            var preview = this.FindVisualAncestor<System.Windows.Controls.UserControl>()?.DataContext;
            // With no ancestor UserControl or no DataContext, the memory check is skipped and 2000
            // is returned.
            if (preview != null)
            {
                // ComputerInfoクラスを使用して物理メモリを確認する
                var ci = new Microsoft.VisualBasic.Devices.ComputerInfo();
                // 4294967296 bytes is 4 GiB; exactly that amount counts as low memory.
                if (ci.TotalPhysicalMemory <= 4294967296)
                {
                    // メモリが4GB以下の場合はデコード幅を半分に設定する
                    decodePixelWidth /= 2;

                    // プレビュー画像のサイズが小さくなるので、3列以上の場合はさらに切り詰める
                    var view = preview as Elravo.UI.Core.ViewModels.PrintPreviewViewModel;
                    // Example: 4 GiB of memory with Column 3 gives 2000 / 2 / 2 = 500; Column 2
                    // stays at 1000, as does a DataContext of another type.
                    if (view != null && view.Column > 2)
                    {
                        decodePixelWidth /= 2;
                    }
                }
            }
            return decodePixelWidth;
        }
    }
}
