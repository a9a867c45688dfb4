namespace Rendatix.Imaging
{
    /// <summary>
    /// FAX画像に付加するヘッダ情報
    /// </summary>
    public class BrFaxImageHeaderInfo
    {
        /// <summary>
        /// ページ表記を取得/設定します
        /// </summary>
        public string Page { get; set; }

        /// <summary>
        /// 日付を取得/設定します
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// 送信元の番号を取得/設定します
        /// </summary>
        public string SenderAddress { get; set; }

        /// <summary>
        /// 送信元の名前を取得/設定します
        /// </summary>
        public string SenderName { get; set; }

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        public BrFaxImageHeaderInfo()
        {
            Page = "";
            Date = "";
            SenderAddress = "";
            SenderName = "";
        }
    }
}
