/*
 * Sends a usage record through a logging assembly whose path is stored in HKLM. The constructor
 * reads that path once, using the WOW6432Node key on a 64-bit OS. Logging gathers the entry ID,
 * the device ID, and the model name and interface read from that device's subkey. WriteLog then
 * loads the assembly by path and calls its logger through a late-bound dynamic call. No record is
 * written when all four values are empty or the assembly file does not exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace QualeNia.Model
{
    public class BFirstLogService
    {
        #region Constants
        private const string brApInfoRegKey32 = @"SOFTWARE\Rendatix\BrApInfo";
        private const string brApInfoRegKey64 = @"SOFTWARE\WOW6432Node\Rendatix\BrApInfo";
        private const string brBFLogNKeyName = "BrBFLogN";

        private const string brMfInfoRegKey =  @"SOFTWARE\Rendatix\Rendatix MFL-Pro\BrMfInfo";
        private const string modelNameKeyName = "ModelName";
        private const string interfaceKeyName = "Interface";

        private const string modelNameLogKey = "ModelName";
        private const string appNameLogKey = "AppName";
        private const string interfaceLogKey = "Interface";
        private const string installSetLogKey = "common.device.installSet";
        #endregion

        #region Field
        /// <summary>
        /// Left null when the registry key cannot be opened or the value is not a string;
        /// File.Exists then returns false, so WriteLog does nothing.
        /// </summary>
        private string brBFLogNDllPath;
        #endregion

        public BFirstLogService()
        {
            string regKeyBrApInfo = Environment.Is64BitOperatingSystem ? brApInfoRegKey64 : brApInfoRegKey32;
            var getValueResult = RegistryService.GetValue(regKeyBrApInfo, brBFLogNKeyName, 
                RegistryService.RegistryRootKey.HKLM);
            if (getValueResult.ErrorCode == RegistryService.RegistryErrorCode.Success)
            {
                this.brBFLogNDllPath = getValueResult.Value as string;
            }
        }

        /// <summary>
        /// Each field is added only when it is non-empty. For example, entry "A" with a device that
        /// has no registry data gives {AppName = "A", common.device.installSet = device ID}.
        /// </summary>
        public void Logging(string entryID, string deviceID)
        {
            var loggingData = new Dictionary<string, string>();

            var modelName = this.GetBrMfInfoRegistryValue(deviceID, modelNameKeyName);
            if (!string.IsNullOrEmpty(modelName))
            {
                loggingData[modelNameLogKey] = modelName;
            }

            if (!string.IsNullOrEmpty(entryID))
            {
                loggingData[appNameLogKey] = entryID;
            }

            var interfaceValue = this.GetInterfaceValue(deviceID);
            if (!string.IsNullOrEmpty(interfaceValue))
            {
                loggingData[interfaceLogKey] = interfaceValue;
            }

            if (!string.IsNullOrEmpty(deviceID))
            {
                loggingData[installSetLogKey] = deviceID;
            }


            if (loggingData.Count > 0)
            {
                this.WriteLog(loggingData);
            }
        }

        private void WriteLog(Dictionary<string, string> loggingData)
        {
            if (File.Exists(this.brBFLogNDllPath))
            {
                // Resolves the logger type by its full name in the loaded assembly. WriteLog is
                // bound at run time, so a missing type or method only fails when this line runs.
                Type loggerType = Assembly.LoadFrom(this.brBFLogNDllPath).GetType("Lanranix.BfLog.Lib.Net.BfLogger");
                dynamic bfLogger = Activator.CreateInstance(loggerType);
                bfLogger.WriteLog(loggingData);
            }
        }

        private string GetInterfaceValue(string deviceID)
        {
            var value = this.GetBrMfInfoRegistryValue(deviceID, interfaceKeyName);
            // "LAN" in any casing is reported as "Network"; any other value, including null, is
            // returned unchanged.
            return string.Equals(value, "LAN", StringComparison.OrdinalIgnoreCase) ? "Network" : value;
        }

        /// <summary>
        /// Reads a value from the HKLM subkey named by the device ID. Returns null if the key
        /// cannot be opened or the value is not a string.
        /// </summary>
        private string GetBrMfInfoRegistryValue(string deviceID, string keyName)
        {
            var regKey = brMfInfoRegKey + @"\" + deviceID;
            var getValueResult = RegistryService.GetValue(regKey, keyName, RegistryService.RegistryRootKey.HKLM);
            return (getValueResult.ErrorCode == RegistryService.RegistryErrorCode.Success) 
                ? getValueResult.Value as string : null;
        }

    }
}
