using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace SetupCommonLib
{
    /// <summary>
    /// Windows Installer (msi.dll): package properties, product state, install, reinstall and
    /// uninstall. Results are the msi.dll error codes (0 success, 3010 success with reboot).
    /// </summary>
    public static class WindowsInstaller
    {
        [Flags]
        public enum INSTALLUILEVEL
        {
            INSTALLUILEVEL_NOCHANGE = 0,
            INSTALLUILEVEL_DEFAULT = 1,
            INSTALLUILEVEL_NONE = 2,
            INSTALLUILEVEL_BASIC = 3,
            INSTALLUILEVEL_REDUCED = 4,
            INSTALLUILEVEL_FULL = 5,
            INSTALLUILEVEL_HIDECANCEL = 0x20,
            INSTALLUILEVEL_PROGRESSONLY = 0x40,
            INSTALLUILEVEL_ENDDIALOG = 0x80,
        }

        private const int ERROR_SUCCESS = 0;
        private const int ERROR_MORE_DATA = 234;
        private const int INSTALLSTATE_DEFAULT = 5;
        private const int INSTALLSTATE_ABSENT = 2;
        private const int INSTALLLEVEL_DEFAULT = 0;
        private const int MSIOPENPACKAGEFLAGS_IGNOREMACHINESTATE = 1;
        private const int INSTALLLOGMODE_VERBOSE = 0x1000 | 0x0001 | 0x0002 | 0x0004 | 0x0008 | 0x0010 | 0x0020 | 0x0040 | 0x0100 | 0x0200 | 0x0400;

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiOpenPackageEx(string szPackagePath, int dwOptions, out IntPtr hProduct);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiGetProductProperty(IntPtr hProduct, string szProperty, StringBuilder lpValueBuf, ref int pcchValueBuf);

        [DllImport("msi.dll")]
        private static extern int MsiCloseHandle(IntPtr hAny);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiQueryProductState(string szProduct);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiGetProductInfo(string szProduct, string szProperty, StringBuilder lpValueBuf, ref int pcchValueBuf);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiEnumRelatedProducts(string lpUpgradeCode, int dwReserved, int iProductIndex, StringBuilder lpProductBuf);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiSetInternalUI(int dwUILevel, IntPtr phWnd);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiEnableLog(int dwLogMode, string szLogFile, int dwLogAttributes);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiInstallProduct(string szPackagePath, string szCommandLine);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiConfigureProductEx(string szProduct, int iInstallLevel, int eInstallState, string szCommandLine);

        /// <summary>A property of the package file (ProductCode, ProductVersion, UpgradeCode, ...); empty when unknown.</summary>
        public static string GetPackageInfo(string packagePath, string property)
        {
            IntPtr handle;
            if (MsiOpenPackageEx(packagePath, MSIOPENPACKAGEFLAGS_IGNOREMACHINESTATE, out handle) != ERROR_SUCCESS)
            {
                return string.Empty;
            }
            try
            {
                int length = 256;
                StringBuilder value = new StringBuilder(length);
                int ret = MsiGetProductProperty(handle, property, value, ref length);
                if (ret == ERROR_MORE_DATA)
                {
                    value = new StringBuilder(++length);
                    ret = MsiGetProductProperty(handle, property, value, ref length);
                }
                return ret == ERROR_SUCCESS ? value.ToString() : string.Empty;
            }
            finally
            {
                MsiCloseHandle(handle);
            }
        }

        public static bool IsInstalled(string productCode)
        {
            return !string.IsNullOrEmpty(productCode) && MsiQueryProductState(productCode) == INSTALLSTATE_DEFAULT;
        }

        public static string GetProductInfo(string productCode, string property)
        {
            int length = 256;
            StringBuilder value = new StringBuilder(length);
            int ret = MsiGetProductInfo(productCode, property, value, ref length);
            if (ret == ERROR_MORE_DATA)
            {
                value = new StringBuilder(++length);
                ret = MsiGetProductInfo(productCode, property, value, ref length);
            }
            return ret == ERROR_SUCCESS ? value.ToString() : string.Empty;
        }

        /// <summary>The product codes installed under the upgrade code.</summary>
        public static List<string> EnumRelatedProducts(string upgradeCode)
        {
            List<string> products = new List<string>();
            StringBuilder productCode = new StringBuilder(39);
            for (int index = 0; MsiEnumRelatedProducts(upgradeCode, 0, index, productCode) == ERROR_SUCCESS; index++)
            {
                products.Add(productCode.ToString());
            }
            return products;
        }

        public static int Install(string packagePath, string commandLine, INSTALLUILEVEL uiLevel, string logFilePath)
        {
            Prepare(uiLevel, logFilePath);
            return MsiInstallProduct(packagePath, commandLine);
        }

        /// <summary>Installs a newer package of an installed product over it.</summary>
        public static int ReinstallFromPackage(string packagePath, string commandLine, INSTALLUILEVEL uiLevel, string logFilePath)
        {
            Prepare(uiLevel, logFilePath);
            return MsiInstallProduct(packagePath, commandLine + " REINSTALL=ALL REINSTALLMODE=vomus");
        }

        public static int Uninstall(string productCode, INSTALLUILEVEL uiLevel, string logFilePath)
        {
            Prepare(uiLevel, logFilePath);
            return MsiConfigureProductEx(productCode, INSTALLLEVEL_DEFAULT, INSTALLSTATE_ABSENT, "REBOOT=ReallySuppress");
        }

        private static void Prepare(INSTALLUILEVEL uiLevel, string logFilePath)
        {
            MsiSetInternalUI((int)uiLevel, IntPtr.Zero);
            MsiEnableLog(string.IsNullOrEmpty(logFilePath) ? 0 : INSTALLLOGMODE_VERBOSE, string.IsNullOrEmpty(logFilePath) ? null : logFilePath, 0);
        }
    }
}
