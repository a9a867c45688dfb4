/*
 * Opens a device's web page through a local bridge: Main reads /Vid and /Pid from the command
 * line, and LaunchEWS checks the bridge, asks it for the device URL and starts that URL with
 * Process.Start. Failures become message boxes. Their text comes from GetLangResource, which looks
 * it up in the resource file under the language ID stored in the registry.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using QualeNia.Model;
using HttpToUsbBridgeClient;

namespace ConnectToEWS
{
    static class Program
    {
        /// <summary>
        /// Set on first use of Program, so the title is looked up only once. If the ID is absent
        /// from the resource section, the title is the literal "EWS".
        /// </summary>
        static string msgTitle = GetLangResource("EWS");
        static string resIDErrMsg = "ErrMsg";

        private static class InConstants
        {
            public const string VID = "/Vid";
            public const string PID = "/Pid";
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        { 
            string vid = GetCommandLineValue(InConstants.VID);
            string pid = GetCommandLineValue(InConstants.PID);

            // Both values are required. Without either, the bridge is never contacted and a
            // message with code 40100 is shown instead.
            if (string.IsNullOrEmpty(vid) || string.IsNullOrEmpty(pid))
            {
                MessageBox.Show(GetErrorMessage(resIDErrMsg,"40100"), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // LaunchEWS returns RequestFailed without showing a message, so one more attempt is
            // made here. The result of that second attempt is not checked.
            var result = LaunchEWS(vid, pid);
            if (result == BridgeClient.ResultCode.RequestFailed)
            {
                LaunchEWS(vid, pid);
            }
        }

        /// <summary>
        /// Returns the bridge check's code, replaced only when GetDeviceUrl reports RequestFailed.
        /// Other GetDeviceUrl errors show a message but still return Success, so Main retries only
        /// on RequestFailed from either of the two calls.
        /// </summary>
        private static BridgeClient.ResultCode LaunchEWS(string vid, string pid)
        {
            var bc = new BridgeClient();
            var resultCode = bc.CanConnectToBridge();
            if (resultCode == BridgeClient.ResultCode.Success)
            {
                var deviceUrlGetter = bc.GetDeviceUrl(vid, pid);
                if (deviceUrlGetter.Item1 == BridgeClient.ResultCode.Success)
                {
                    System.Diagnostics.Process.Start(deviceUrlGetter.Item2);
                }
                else if (deviceUrlGetter.Item1 == BridgeClient.ResultCode.RequestFailed)
                {
                    resultCode = deviceUrlGetter.Item1;
                }
                else
                {
                    MessageBox.Show(GetErrorMessage(deviceUrlGetter.Item1), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(GetErrorMessage(resultCode), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return resultCode;
        }

        /// <summary>
        /// Scans every argument, the program path included, for key=value. The key matches ignoring
        /// case, the last match wins, and text after a second '=' is dropped, so "/vid=AB=C" yields
        /// "AB". Returns null when no argument matches.
        /// </summary>
        private static string GetCommandLineValue(string key)
        {
            string result = null;
            string[] args = System.Environment.GetCommandLineArgs();
            foreach (string arg in args)
            {
                string[] array = arg.Split('=');
                if (array.Length > 1 && string.Equals(array[0], key, StringComparison.OrdinalIgnoreCase))
                {
                    result = array[1];
                }
            }

            return result;
        }

        /// <summary>
        /// Rereads the registry and the resource file on every call. An ID missing from the chosen
        /// language section is returned unchanged as the text.
        /// </summary>
        private static string GetLangResource(string resID)
        {
            LangResourceService msgService = new LangResourceService();
            string langID = GetLangIDFromInstallerRegistry();
            Dictionary<string, string> langMessages = msgService.GetLangResourceDictionary(langID);

            if (!langMessages.ContainsKey(resID))
                return resID;
            return langMessages[resID];
        }

        private static string GetLangIDFromInstallerRegistry()
        {
            const string installerRegKey = "SOFTWARE\\Rendatix\\Rendatix MFL-Pro";
            const string langIDRegName = "LangID";

            var result = RegistryService.GetValue(installerRegKey, langIDRegName);
            // Value is checked as well because GetValue reports Success when the key opens even if
            // the LangID name is absent.
            if (result.ErrorCode == RegistryService.RegistryErrorCode.Success && result.Value != null)
                return result.Value.ToString();
            else
                return "1033"; // Default value if read from registry fails 
        }

        /// <summary>
        /// KeyNotMatched and CommObject share one message. Any other unlisted code, Success
        /// included, gets the generic text with no code appended.
        /// </summary>
        private static string GetErrorMessage(BridgeClient.ResultCode errorType)
        {
            switch (errorType)
            {
                case BridgeClient.ResultCode.KeyNotMatched:
                case BridgeClient.ResultCode.CommObject:
                    return GetErrorMessage("EWS_ConnectErr", null);

                case BridgeClient.ResultCode.OtherDevice:
                    return GetErrorMessage("EWS_BridgeNoExistErr", null);

                case BridgeClient.ResultCode.NotFoundMatch:
                    return GetErrorMessage(resIDErrMsg, "40010");

                case BridgeClient.ResultCode.DeviceConnecting:
                    return GetErrorMessage(resIDErrMsg, "40020");

                case BridgeClient.ResultCode.OutOfDate:
                    return GetErrorMessage(resIDErrMsg, "40030");

                case BridgeClient.ResultCode.NoStatus:
                    return GetErrorMessage(resIDErrMsg,  "40040");

                default:
                    return GetErrorMessage(resIDErrMsg, null);
            }
        }

        /// <summary>
        /// With a code, the result is the resource text, then a line break, "CODE : " and the code.
        /// </summary>
        private static string GetErrorMessage(string resID, string ErrorCode = null)
        {
            string result = string.Empty;
            const string errorCodeFmt = "CODE : ";

            if (string.IsNullOrEmpty(ErrorCode))
                result = GetLangResource(resID);
            else
                result = GetLangResource(resID) + Environment.NewLine + errorCodeFmt + ErrorCode;

            // Resource text holds line breaks as a backslash followed by n. They become real
            // newlines here, after the code has been appended.
            return result.Replace("\\n", Environment.NewLine);
        }

    }
}
