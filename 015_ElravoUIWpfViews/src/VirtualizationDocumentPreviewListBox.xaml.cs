namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// アイテム仮想化機能を持つ読み込み対象選択プレビューコントロールクラス
    /// </summary>
    public class VirtualizationDocumentPreviewListBox : VirtualizationListBox
    {
        /// <summary>
        /// 画像のデコードに使用するPixal幅を取得する。
        /// </summary>
        protected override int DecodePixelWidth { get => 400; }
    }
}
