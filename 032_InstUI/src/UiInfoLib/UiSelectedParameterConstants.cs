namespace UiInfoLib
{
    /// <summary>
    /// 選択パラメータ定数
    /// </summary>
    public static class UiSelectedParameterConstants
    {
        /// <summary>
        /// 系列データパス
        /// </summary>
        public const string SERIESDAT = "SeriesDat";

        /// <summary>
        /// 機種データパス
        /// </summary>
        public const string MODELDAT = "ModelDat";

        /// <summary>
        /// 言語データパス
        /// </summary>
        public const string LANGDAT = "LangDat";

        /// <summary>
        /// 例外プリンタデータパス
        /// </summary>
        public const string EXCEPTIONDAT = "ExceptionDat";

        /// <summary>
        /// サーバデータパス
        /// </summary>
        public const string SERVERDAT = "ServerDat";

        /// <summary>
        /// デバイスの種類
        /// </summary>
        public enum DeviceType
        {
            /// <summary>
            /// プリンター
            /// </summary>
            PRINTER = 0,

            /// <summary>
            /// スキャナー
            /// </summary>
            SCANNER = 1,

            /// <summary>
            /// 複合機
            /// </summary>
            MULTI_FUNCTION = 2,

            /// <summary>
            /// 不明
            /// </summary>
            UNKNOWN = 3
        }

        /// <summary>
        /// サイレントの種類
        /// </summary>
        public enum SilentType
        {
            /// <summary>
            /// 非サイレント
            /// </summary>
            TYPE_NOT_SILENT = 0,

            /// <summary>
            /// サイレント
            /// </summary>
            TYPE_SILENT = 1,

            /// <summary>
            /// イージーインストール
            /// </summary>
            TYPE_EASYSETUP = 2
        }
    }
}
