using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SoftwareInstallLib
{
    /// <summary>
    /// Status monitor settings Regedit.
    /// </summary>
	public class StatusMonitorSettings
	{
        /// <summary>
        /// Wirte status monitor settings on Regedit.
        /// </summary>
        /// <param name="sectionName">Status Monitor iniFile autorun path</param>
        /// <param name="driverName">Device ini file printer driver name</param>
        /// <param name="modelName">Device ini file model name</param>
        /// <param name="printType">Device ini file printer type</param>
        /// <param name="modelPara">Device ini file BSC model param</param>
        /// <param name="stsmonAutoRun">FALSE - Stop Monitoring | TRUE - Continue Monitoring</param>
        /// <param name="offCheckSwitch">TRUE - If device is off, Monitor closed</param>
        /// <param name="targetPath">Stsmon.exe path</param>
        /// <param name="iniFilePath">Stsmon ini file path</param>
        [DllImport("SupportModules\\Stsmon\\SetStMonReg.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void WriteStsmonRegEx(string sectionName, string driverName, string modelName, int printType, string modelPara, bool stsmonAutoRun, bool offCheckSwitch, string targetPath, string iniFilePath);

        /// <summary>
        /// Wirte status monitor settings on Regedit.
        /// </summary>
        /// <param name="modelIFKey">Status Monitor iniFile autorun path</param>
        /// <param name="driverName">Device ini file printer driver name</param>
        /// <param name="modelName">Device ini file model name</param>
        /// <param name="printType">Device ini file printer type</param>
        /// <param name="bscModelParam">Device ini file BSC model param</param>
        /// <param name="stsmonExePath">Stsmon.exe path</param>
        /// <param name="stsmonIniFileName">Stsmon ini file path</param>
        public static void WriteStatusMonitorReg(string modelIFKey,string driverName, string modelName, int printType, string bscModelParam, string stsmonExePath, string stsmonIniFileName)
        {
            // The ini path is built from this assembly's folder, while the DllImport path is
            // relative and resolved by the native loader's search order.
            string stsmonIniFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SupportModules", "Stsmon", stsmonIniFileName);
            // Write into the registry
            WriteStsmonRegEx(modelIFKey, driverName, modelName, printType, bscModelParam, true, true, stsmonExePath, stsmonIniFilePath);
        }
    }

    /// <summary>
    /// Status monitor DS settings Regedit.
    /// </summary>
    public class StatusMonitorDsSettings
	{
        /// <summary>
        /// Wirte status monitor DS settings on Regedit.
        /// </summary>
        /// <param name="sectionName">Status Monitor iniFile autorun path</param>
        /// <param name="driverName">Device ini file printer driver name</param>
        /// <param name="modelName">Device ini file model name</param>
        /// <param name="printType">Device ini file printer type</param>
        /// <param name="modelPara">Device ini file BSC model param</param>
        /// <param name="stsmonAutoRun">FALSE - Stop Monitoring | TRUE - Continue Monitoring</param>
        /// <param name="offCheckSwitch">TRUE - If device is off, Monitor closed</param>
        /// <param name="targetPath">Stsmon.exe path</param>
        /// <param name="iniFilePath">Stsmon ini file path</param>
        [DllImport("SupportModules\\Stsmon\\SetStMonScnReg.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void WriteStsmonRegEx(string sectionName, string driverName, string modelName, int printType, string modelPara, bool stsmonAutoRun, bool offCheckSwitch, string targetPath, string iniFilePath);

        /// <summary>
        /// Wirte status monitor DS settings on Regedit.
        /// </summary>
        /// <param name="modelIFKey">Status Monitor iniFile autorun path</param>
        /// <param name="driverName">Device ini file printer driver name</param>
        /// <param name="modelName">Device ini file model name</param>
        /// <param name="printType">Device ini file printer type</param>
        /// <param name="bscModelParam">Device ini file BSC model param</param>
        /// <param name="stsmonExePath">Stsmon.exe path</param>
        /// <param name="stsmonIniFileName">Stsmon ini file path</param>
        public static void WriteStatusMonitorReg(string modelIFKey, string driverName, string modelName, int printType, string bscModelParam, string stsmonExePath, string stsmonIniFileName)
        {
            // Same steps as StatusMonitorSettings, but the call goes to SetStMonScnReg.dll.
            string stsmonIniFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SupportModules", "Stsmon", stsmonIniFileName);
            // Write into the registry
            WriteStsmonRegEx(modelIFKey, driverName, modelName, printType, bscModelParam, true, true, stsmonExePath, stsmonIniFilePath);
        }
    }
}
