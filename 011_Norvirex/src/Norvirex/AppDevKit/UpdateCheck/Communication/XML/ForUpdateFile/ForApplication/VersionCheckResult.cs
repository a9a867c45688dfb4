/*
 * Result codes from the VersionCheck element; NoData (2) matches the response classes' default
 * string.
 */
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    public enum VersionCheckResult : int
    {
        UpdateExists = 0,
        DonotNeedToUpdate = 1,
        NoData = 2
    }
}
