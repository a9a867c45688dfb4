using Norvirex.Common.Device;

namespace Norvirex.Imaging
{
    /// <summary>
    /// ファクス画像の印字用ヘッダー情報
    /// </summary>
    public class BrFaxImageHeaderInfo
    {
        public BrFaxImageHeaderInfo()
        {
            // Fields start empty rather than null, so callers can concatenate or measure them
            // without null checks.
            Page = "";
            Date = "";
            SenderAddress = "";
            SenderName = "";
        }

        /// <summary>
        /// ページ情報
        /// </summary>
        public string Page { get; set; }

        /// <summary>
        /// 日時情報
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// リモート相手の番号情報
        /// </summary>
        public string SenderAddress { get; set; }

        /// <summary>
        /// リモート相手の名前情報
        /// </summary>
        public string SenderName { get; set; }
    }
}
