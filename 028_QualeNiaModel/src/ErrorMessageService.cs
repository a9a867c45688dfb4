/*
 * Builds the error text shown to the user, which ends with a new line and a numeric code.
 */
using System;

namespace QualeNia.Model
{
    public class ErrorMessageService
    {
        #region Constants
        private const string errorCodePrefix = "CODE : ";
        private const string resIDErrMsg = "ErrMsg";
        #endregion

        #region Field
        private ApplicationService appSvc = ApplicationService.GetInstance();
        #endregion

        public enum ErrorType
        {
            LangResourceNotFound,
            SettingFileNotFound,
            FailedToLaunchEntry
        }

        /// <summary>
        /// LangResourceNotFound uses fixed English text because language strings may not be loaded
        /// yet. The other two types look up "ErrMsg" in the loaded strings, so they need
        /// AppInitialize to have run. The Dictionary indexer throws if that key is missing.
        /// Example: SettingFileNotFound gives the ErrMsg text, a new line, then "CODE : 20000".
        /// </summary>
        public static string Get(ErrorType errorType)
        {
            var appSvc = ApplicationService.GetInstance();

            switch (errorType)
            {
                // CODE 10000:Resource.dat
                case ErrorType.LangResourceNotFound:
                    return "Failed to start the application." + Environment.NewLine +
                           errorCodePrefix + 10000;

                // CODE 20000:Setting file
                case ErrorType.SettingFileNotFound:
                    return appSvc.LangResource[resIDErrMsg] + Environment.NewLine +
                           errorCodePrefix + 20000;

                // CODE 30000:App/Web/Link
                case ErrorType.FailedToLaunchEntry:
                    return appSvc.LangResource[resIDErrMsg] + Environment.NewLine +
                           errorCodePrefix + 30000;
            }

            return null;
        }
    }
}
