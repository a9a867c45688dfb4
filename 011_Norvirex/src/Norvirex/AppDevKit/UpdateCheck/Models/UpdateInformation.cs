/*
 * Holds the outcome of an update check for one version. The parameterless constructor records that
 * no update exists and leaves URL and NewVersion null. The two-argument constructor records that
 * an update exists, with its download address and version. None of the values can change after
 * construction.
 */
namespace Norvirex.AppDevKit.UpdateCheck.Models
{
    /// <summary>
    /// アップデート情報（1バージョン分）
    /// </summary>
    public class UpdateInformation
    {
        /// <summary>
        /// アップデートなし
        /// </summary>
        public UpdateInformation()
        {
            this.Result = UpdateCheckResultType.UpdateDoesnotExist;
        }

        /// <summary>
        /// アップデートあり
        /// </summary>
        /// <param name="url">ダウンロード先URL</param>
        /// <param name="newVersion">最新バージョン</param>
        public UpdateInformation(string url, string newVersion)
        {
            this.Result = UpdateCheckResultType.UpdateExists;
            this.URL = url;
            this.NewVersion = newVersion;
        }

        public UpdateCheckResultType Result { get; }

        public string URL { get; }

        public string NewVersion { get; }
    }
}
