/*
 * Starts SoftwareUpdateNotification.exe from the current folder, passing an operation and the
 * optional service process ID, and returns ApplicationRunner's boolean result.
 */
using CommonLibrary.Models._ApplicationRun;
using CommonLibrary.Models._CommandLine;

namespace SoftwareUpdateNotificationSetting.Models._SoftwareUpdateNotificationExe
{
    public class SoftwareUpdateNotificationExeRunner
    {
        public bool Run(CommandLineOperationType operation,int? serviceProcessID)
        {
            string fileName = @"SoftwareUpdateNotification.exe";

            var applicationRunner = new ApplicationRunner();
            return applicationRunner.RunAtCurrentFolder(fileName, operation, serviceProcessID);
        }
    }
}
