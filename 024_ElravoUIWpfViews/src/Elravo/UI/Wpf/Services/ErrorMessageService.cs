/*
 * Builds the ErrorInfo shown when closing of the push scan settings is refused, taking both title
 * and message from the application's resources.
 */
using Elravo.Common.Error;
using Elravo.UI.Wpf.Properties;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>Error texts of the application.</summary>
    public class ErrorMessageService
    {
        public ErrorInfo GetPushScanSettingDenyClosingErrorInfo()
        {
            return new ErrorInfo
            {
                Title = Resources.SCN_PUSH_SCAN_DENY_CLOSING_TITLE,
                Message = Resources.SCN_PUSH_SCAN_DENY_CLOSING_MESSAGE,
            };
        }
    }
}
