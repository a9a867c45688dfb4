/*
 * Writes the notifier's registry entries through a helper assembly loaded at run time from
 * SupportModules\SoftwareUpdateNotification under the executing assembly's folder. When that DLL
 * is missing, WriteReg does nothing.
 */
using System;
using System.IO;
using System.Reflection;

namespace SoftwareInstallLib
{
    /// <summary>
    /// Firmware update notifier Settings.
    /// </summary>
    public class SoftwareUpdateNotificationSettings
    {
        /// <summary>
        /// Write information to register for searching by firmware update notifier.
        /// </summary>
        /// <param name="driverName"></param>
        /// <param name="modelName"></param>
        /// <param name="bscModelParam"></param>
        /// <param name="iniFileName"></param>
        public static void WriteReg(string driverName, string modelName, string bscModelParam, string iniFileName)
        {
            string notifyPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SupportModules", "SoftwareUpdateNotification");
            string notifyDllPath = Path.Combine(notifyPath, "SetupSoftwareUpdateNotificationReg.dll");

            if (File.Exists(notifyDllPath))
            {
                var dll = Assembly.LoadFrom(notifyDllPath);

                var classType = dll.GetType("SetupSoftwareUpdateNotificationReg.SoftwareUpdateNotification");
                // The helper's static WriteReg takes one argument of its nested Param type. Param
                // is built here by reflection and filled through dynamic, so a misspelled property
                // name only fails at run time.
                var methodInfo = classType.GetMethod("WriteReg");

                var nestClassType = classType.GetNestedType("Param");
                dynamic param = Activator.CreateInstance(nestClassType);
                param.DriverName = driverName;
                param.ModelName = modelName;
                param.ScModelID = bscModelParam;
                // iniFileName is taken relative to the same helper folder.
                param.IniFilePath = Path.Combine(notifyPath, iniFileName);

                var args = new object[] { param };
                // The target is null because the method is static. Exceptions thrown inside it
                // come back wrapped in TargetInvocationException.
                methodInfo.Invoke(null, args);
            }
        }
    }
}
