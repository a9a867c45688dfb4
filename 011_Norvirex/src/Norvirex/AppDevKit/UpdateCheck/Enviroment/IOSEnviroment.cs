namespace Norvirex.AppDevKit.UpdateCheck.Enviroment
{
    /// <summary>
    /// OSの環境情報抽象類
    /// </summary>
    public interface IOSEnviroment
    {
        /// <summary>
        /// バージョン
        /// ex) 6.0.0.0
        /// </summary>
        string OSVersion { get; }
        /// <summary>
        /// ロケール
        /// ex) en-US
        /// </summary>
        string Locale { get; }
    }
}
