namespace Elravo.UI.Wpf.Views
{
    /// <summary>
    /// アイテム仮想化機能を持つ結果画像ビューワクラス
    /// </summary>
    public class VirtualizationScanResultListBox : VirtualizationListBox
    {
        /// <summary>
        /// 画像のデコードに使用するPixal幅を取得する
        /// </summary>
        protected override int DecodePixelWidth { get => 700; }
    }
}
