/*
 * Installs the driver packages named by every configuration file in a series folder. StoreDrivers
 * loads each file on its own into a ConfigFileInfo and reads the FilePath entry for each listed
 * driver kind. Each file that exists, resolved against the executing assembly's folder, is passed
 * to DriverMsiInstall. That helper first silently removes installed products that share the
 * package's upgrade code, then runs Windows Installer with a UI level chosen from the package's
 * WHQL property.
 */
using SetupCommonLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace SoftwareInstallLib
{
    public class PnPDriver
    {
        public static void StoreDrivers(string seriesFolder)
        {
            string[] modelPaths = Directory.GetFiles(seriesFolder);
            if (modelPaths != null)
            {
                string currentFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // Driver kinds are processed in this list order for each model file.
                List<string> elementList = new List<string>() {
                        "PrinterDriver",
                        "ScannerDriver",
                        "PortDriver",
                        "IPPoverUSBDriver",
                        "PjlDriver",
                        "WFDriver",
                        "StoreDriver",
                        "HttpOverUSBDriver",
                    };

                //For each model
                foreach (string modelPath in modelPaths)
                {
                    ConfigFileInfo configFilesInfo = new ConfigFileInfo();
                    configFilesInfo.AddFileInfo(modelPath, true);

                    foreach (string driverElement in elementList)
                    {
                        // FilePath may hold several comma-separated packages. Unlike the feature
                        // check, every one that exists is installed, not just the first.
                        string[] driverPaths = configFilesInfo["FilePath", driverElement].Split( new char[] { ',' } );
                        foreach (string driverPath in driverPaths)
                        {
                            string targetPath = Path.Combine(currentFolder, driverPath);
                            if (File.Exists(targetPath))
                            {
                                // HttpOverUSBDriver packages are installed without first removing
                                // related products.
                                if (driverElement.Equals("HttpOverUSBDriver", StringComparison.OrdinalIgnoreCase))
                                {
                                    DriverMsiInstall(targetPath, false);
                                }
                                else
                                {
                                    DriverMsiInstall(targetPath);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when WindowsInstaller.Install returns 0. The pre-uninstall step does
        /// not affect the result.
        /// </summary>
        private static bool DriverMsiInstall(string filePath, bool uninstall = true)
        {
            // Is need pre Uninstall?
            if (uninstall)
            {
                // An empty or missing UpgradeCode skips the removal, and a null list of related
                // products is treated as none.
                string upgradeCode = WindowsInstaller.GetPackageInfo(filePath, "UpgradeCode");
                if (!string.IsNullOrEmpty(upgradeCode))
                {
                    List<string> relatedProductCodes = WindowsInstaller.EnumRelatedProducts(upgradeCode);
                    if (relatedProductCodes != null)
                    {
                        foreach (var productCode in relatedProductCodes)
                        {
                            WindowsInstaller.Uninstall(productCode, WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_NONE, string.Empty);
                        }
                    }
                }
            }

            //Load UI, if this driver is not WHQL driver
            WindowsInstaller.INSTALLUILEVEL INSTALLUILEVEL = (WindowsInstaller.INSTALLUILEVEL)99;
            // A package whose WHQL property is "1" installs with no UI. Any other value keeps the
            // level set above.
            if (string.Equals(WindowsInstaller.GetPackageInfo(filePath, "WHQL"), "1", StringComparison.OrdinalIgnoreCase))
            {
                INSTALLUILEVEL = WindowsInstaller.INSTALLUILEVEL.INSTALLUILEVEL_NONE;
            }

            bool success = false;
            if (WindowsInstaller.Install(filePath, string.Empty, INSTALLUILEVEL, null) == 0)
            {
                success = true;
            }

            return success;
        }
    }
}
