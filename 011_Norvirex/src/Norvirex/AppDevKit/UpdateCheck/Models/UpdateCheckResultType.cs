namespace Norvirex.AppDevKit.UpdateCheck.Models
{
    /// <summary>
    /// Describes the results of an update check.
    /// </summary>
    public enum UpdateCheckResultType
    {
        /// <summary>
        /// The apps manifest indicates an update exists.
        /// </summary>
        UpdateExists,

        /// <summary>
        /// The check succeeded in finding an update (same as UpdateExists).
        /// </summary>
        Success = UpdateExists,

        /// <summary>
        /// The app manifest indicates no updates are available.
        /// </summary>
        UpdateDoesnotExist,
    }
}
