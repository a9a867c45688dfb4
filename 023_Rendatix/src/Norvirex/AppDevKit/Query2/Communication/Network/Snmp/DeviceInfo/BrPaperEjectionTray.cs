namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo
{
    /// <summary>
    /// 排紙先列挙型
    /// </summary>
    public enum BrPaperEjectionTray
    {
        /// <summary>
        /// 規定値
        /// </summary>
        Auto = 0,

        /// <summary>
        /// 排紙トレイ1
        /// </summary>
        Tray1 = 1,

        /// <summary>
        /// ステープルサイドメールボックス
        /// </summary>
        Mailbox1 = 2,

        /// <summary>
        /// シフトメールボックス
        /// </summary>
        Mailbox2 = 3,

        /// <summary>
        /// コアレスメールボックス
        /// </summary>
        Mailbox3 = 4,

        /// <summary>
        /// ポストスクリプトボックス
        /// </summary>
        Mailbox4 = 5,

        /// <summary>
        /// フェイスダウンスタッカ小容量機
        /// </summary>
        Mailbox5 = 6,

        /// <summary>
        /// 大容量スタッカ
        /// </summary>
        Mx_Stacker = 7,

        /// <summary>
        /// 大容量ソータ
        /// </summary>
        Mx_Sorter = 8,

        /// <summary>
        /// ADFAMJCT排出力
        /// </summary>
        SFL = 9
    }
}
