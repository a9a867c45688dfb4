/*
 * Two-state outcome of an update check: an update exists or does not.
 */
namespace Rendatix.AppDevKit.UpdateCheck.Models
{
    public enum UpdateCheckResultType
    {
        UpdateExists,
        UpdateDoesnotExist
    }
}
