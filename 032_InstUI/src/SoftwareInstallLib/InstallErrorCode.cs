namespace SoftwareInstallLib
{
    /// <summary>
    /// インストールエラーコード定義を格納するクラス。
    /// </summary>
    public static class InstallErrorCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const int SUCCESS = 0;

        /// <summary>
        /// インストール済み
        /// </summary>
        public const int SKIP = 10;

        /// <summary>
        /// 失敗
        /// </summary>
        public const int FAILED = 20;
    }
}
