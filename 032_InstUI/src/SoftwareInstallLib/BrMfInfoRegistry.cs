/*
 * Builds and writes the settings of one installed device under BRMFINFO_REGKEY\<modelIFKey> in
 * HKLM, and chooses that model key. SetModelIFKey supplies the key: for a LAN device it reuses a
 * subkey whose stored ModelName and MacAddress match, or else creates a new numbered one.
 * SetupRegistry then loads a ConfigFileInfo for the selected parameters, derives each value
 * through a private Get helper and stores it with WriteRegStringData or WriteRegNumberData.
 * Throughout, a device whose node name and IP address are both empty is treated as USB, and
 * anything else as LAN. Each write goes to the default registry view and, on a 64-bit OS, also to
 * the 64-bit view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MsOperatingSysteType = System.OperatingSystem;
namespace SoftwareInstallLib
{
    public class BrMfInfoRegistry
    {
        private static class InConstants
        {
            // Device settings are written under "HKLM\SOFTWARE\Rendatix\Rendatix MFL-Pro\BrMfInfo\<ModelIFKey>"
            public static readonly string BRMFINFO_REGKEY = "SOFTWARE\\Rendatix\\Rendatix MFL-Pro\\BrMfInfo";

            public static readonly int REGTYPE_SZ = 1;        // REG_SZ
            public static readonly int REGTYPE_DWORD = 2;    // REG_DWORD
        }


        /// <summary>
        /// Groups a registry value name, its text and one of the InConstants REGTYPE_ codes.
        /// </summary>
        private struct RegistrySettingData
        {
            public string regName;
            public string regValue;
            public int regType;

            public RegistrySettingData(string regName, string regValue, int regType)
            {
                this.regName = regName;
                this.regValue = regValue;
                this.regType = regType;
            }
        }


        /// <summary>
        /// Writes every BrMfInfo value for the device under uiParam.modelIFKey. It returns false at
        /// once when the key is empty, so nothing is written to the bare BrMfInfo key. Otherwise it
        /// tries every write even after one fails, and returns false if any of them failed. Number
        /// values go through int.Parse, so a non-numeric config entry throws out of this method
        /// instead of producing false.
        /// </summary>
        public bool SetupRegistry(UiInfoLib.UiSelectedParameter uiParam)
        {
            bool result = true;

            if (string.IsNullOrEmpty(uiParam.modelIFKey))
            {
                return false;
            }

            // read config file
            SetupCommonLib.ConfigFileInfo configInfo = new SetupCommonLib.ConfigFileInfo();
            // Loads the config values for the selected model, series and language; every
            // configInfo[section, key] lookup below reads from this object.
            configInfo.AddUiSelectedParameterInfo(uiParam);


            if (!WriteRegStringData("NodeName", uiParam.deviceInfo.nodeName, uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("IpAddress", uiParam.deviceInfo.ipAddress, uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("MacAddress", uiParam.deviceInfo.macAddress, uiParam.modelIFKey))
            {
                result = false;
            }

            // PrintType and the other number values are config text that WriteRegNumberData parses
            // to an int; an empty entry is stored as 0.
            if (!WriteRegNumberData("PrintType", configInfo["Series", "PrintType"], uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegNumberData("ScannerType", configInfo["Series", "ScannerType"], uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("SeriesID", configInfo["Series", "SeriesID"], uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("FaxDrvVersion", configInfo["Series", "FaxDriverVersion"], uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("ModelName", configInfo["Model", "ModelName"], uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegNumberData("ODCSupported", configInfo["Model", "OfficeDocCreator"], uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegNumberData("DeviceLCDCapability", configInfo["Model", "LCDCapability"], uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegNumberData("Media", configInfo["Model", "Media"], uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("PrinterDrvName", configInfo["Model", "PrinterDriverName"], uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("PSDrvName", configInfo["Model", "PsDriverName"], uiParam.modelIFKey))
            {
                result = false;
            }

            // OpnTercLinkPath is written again further down from GetOpnTercLinkPath. When both
            // writes succeed, that later value, which is empty when the lookup gives nothing, is
            // what stays in the registry.
            if (!WriteRegStringData("OpnTercLinkPath", configInfo["Url", "SpecialSiteUrl"], uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("PrinterPort", GetPrinterPort(uiParam), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("DeviceName", GetDeviceName(configInfo), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("SolCenLinkPath", GetBscUrl(configInfo, "FAQ"), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("BrOnlineLinkPath", GetBolUrl(uiParam), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegNumberData("ForceIP", GetForceIP(uiParam), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("Interface", GetInterface(uiParam), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegNumberData("LangID", GetLangID(configInfo), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("LPTPID", GetLptPid(configInfo), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("USBPID", GetUsbPid(configInfo), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("OEM_Brand", GetOemBrand(configInfo), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegNumberData("StatMonType", GetStatMonType(configInfo), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("EWSBootPath", GetEwsBootPath(configInfo, uiParam), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("BundledViewer", GetBundledViewer(configInfo, uiParam), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("CrtvCntrLinkPath", GetCreativeCenterUrl(uiParam), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("OpnTercLinkPath", GetOpnTercLinkPath(uiParam), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("SerialNO", GetSerialNumber(uiParam), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegNumberData("DeviceFaxCapability", GetDeviceFaxCapability(configInfo, uiParam), uiParam.modelIFKey))
            {
                result = false;
            }

            // GetComPortNumber returns an int, which is turned into text here only so that
            // WriteRegNumberData can parse it back.
            if (!WriteRegNumberData("Com", GetComPortNumber(configInfo, uiParam).ToString(), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegNumberData("WinUSB", GetWinUsb(configInfo), uiParam.modelIFKey))
            {
                result = false;
            }

            if (!WriteRegStringData("SkeyAppliName", GetSkeyAppliName(configInfo, uiParam.modelIFKey), uiParam.modelIFKey))
            {
                result = false;
            }

            // USB only
            // PrinterName , TwainPath, TwainDsName, ScannerName are written to BrMfInfoRegistry
            if (string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
            {
                // Both node name and IP empty means USB. These five values are written only in
                // that case, and a LAN install leaves any existing values for them untouched.
                if (string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
                {
                    // USB
                    if (!WriteRegStringData("PrinterName", GetPrinterFriendlyName(configInfo, uiParam), uiParam.modelIFKey))
                    {
                        result = false;
                    }

                    if (!WriteRegStringData("TwainPath", GetTwainPath(configInfo, uiParam), uiParam.modelIFKey))
                    {
                        result = false;
                    }

                    if (!WriteRegStringData("TwainDsName", GetTwainDsName(configInfo, uiParam), uiParam.modelIFKey))
                    {
                        result = false;
                    }

                    if (!WriteRegStringData("ScannerName", GetScannerName(configInfo, uiParam), uiParam.modelIFKey))
                    {
                        result = false;
                    }

                    // always set as "1"
                    if (!WriteRegNumberData("DefaultPrinter", "1", uiParam.modelIFKey))
                    {
                        result = false;
                    }
                }
            }

            return result;
        }



        /// <summary>
        /// Picks the text the printer is reached on: the USB port for a USB device; otherwise the
        /// node name when it is set, and the IP address only when there is no node name.
        /// </summary>
        private string GetPrinterPort(UiInfoLib.UiSelectedParameter uiParam)
        {
            string printerPort = string.Empty;

            if (string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
            {
                if (string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
                {
                    // USB Port
                    printerPort = uiParam.deviceInfo.usbPort;
                    return printerPort;
                }
            }

            if (string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
            {
                // IP Address
                printerPort = uiParam.deviceInfo.ipAddress;
            }
            else
            {
                // Node Name
                printerPort = uiParam.deviceInfo.nodeName;
            }

            return printerPort;
        }


        /// <summary>
        /// Fills the SolutionCenterUrl template: {0} gets BscModel, {1} gets BscLang and {2} gets
        /// bscSrcKey, which SetupRegistry passes as FAQ. A template with fewer placeholders ignores
        /// the extra arguments, while a null template makes string.Format throw.
        /// </summary>
        private string GetBscUrl(SetupCommonLib.ConfigFileInfo configInfo, string bscSrcKey)
        {
            return string.Format(configInfo["Url", "SolutionCenterUrl"], GetBscModelKey(configInfo), GetBscLangKey(configInfo), bscSrcKey);
        }


        private string GetBscModelKey(SetupCommonLib.ConfigFileInfo configInfo)
        {
            return configInfo["Model", "BscModel"];
        }


        private string GetBscLangKey(SetupCommonLib.ConfigFileInfo configInfo)
        {
            return configInfo["Lang", "BscLang"];
        }


        private string GetBolUrl(UiInfoLib.UiSelectedParameter uiParam)
        {
            var url = string.Empty;

            url = SetupCommonLib.LinkInfo.GetRendatixOnlineUrl(uiParam);

            return url;
        }


        /// <summary>
        /// Joins Company and ModelName with one space; if one part is missing, the other is left
        /// with a leading or trailing space.
        /// </summary>
        private string GetDeviceName(SetupCommonLib.ConfigFileInfo configInfo)
        {
            return configInfo["Series", "Company"] + " " + configInfo["Model", "ModelName"];
        }


        /// <summary>
        /// ForceIP is 1 only when an IP address is given without a node name; USB, or any node
        /// name, gives 0.
        /// </summary>
        private string GetForceIP(UiInfoLib.UiSelectedParameter uiParam)
        {
            if (!string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
            {
                if (!string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
                {
                    return "0";
                }
                else
                {
                    return "1";
                }
            }
            else
            {
                return "0";
            }
        }


        /// <summary>
        /// Returns LAN whenever either the IP address or the node name is set.
        /// </summary>
        private string GetInterface(UiInfoLib.UiSelectedParameter uiParam)
        {
            if (string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
            {
                if (string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
                {
                    return "USB";
                }
            }

            return "LAN";
        }


        /// <summary>
        /// LangID in the config is hexadecimal text and is stored in decimal, so 0409 or 0x0409
        /// becomes 1033. Text that does not parse leaves null, which WriteRegNumberData stores as
        /// 0. A null config value converts to 0 without throwing.
        /// </summary>
        private string GetLangID(SetupCommonLib.ConfigFileInfo configInfo)
        {
            string strID = null;

            try
            {
                int value = Convert.ToInt32(configInfo["Lang", "LangID"], 16);
                strID = value.ToString();
            }
            catch { }

            return strID;
        }


        /// <summary>
        /// Builds the LPT enumerator id as LPTENUM\ followed by the model DeviceID.
        /// </summary>
        private string GetLptPid(SetupCommonLib.ConfigFileInfo configInfo)
        {
            return @"LPTENUM\" + configInfo["Model", "DeviceID"];
        }


        /// <summary>
        /// Builds USB\&lt;VendorID&gt;&amp;&lt;ProductID&gt; from the series vendor id and the
        /// model product id.
        /// </summary>
        private string GetUsbPid(SetupCommonLib.ConfigFileInfo configInfo)
        {
            return @"USB\" + configInfo["Series", "VendorID"] + @"&" + configInfo["Model", "ProductID"];
        }


        private string GetOemBrand(SetupCommonLib.ConfigFileInfo configInfo)
        {
            // An Oem value of 0 stores the literal No; any other value, including a missing one,
            // stores OemBrand.
            if (configInfo["Series", "Oem"] == "0")
            {
                return "No";
            }
            else
            {
                return configInfo["Series", "OemBrand"];
            }
        }


        private string GetStatMonType(SetupCommonLib.ConfigFileInfo configInfo)
        {
            // StatusMonitor Type
            // ScannerType "2" = "2"
            // Other = "1"

            if (configInfo["Series", "ScannerType"] == "2")
            {
                return "2";
            }
            else
            {
                return "1";
            }
        }


        /// <summary>
        /// Only when ScannerType is 2, this fills {0} of the EWSBootPath template with the node
        /// name, or with the IP address when there is no node name. USB devices and other scanner
        /// types get an empty string.
        /// </summary>
        private string GetEwsBootPath(SetupCommonLib.ConfigFileInfo configInfo, UiInfoLib.UiSelectedParameter uiParam)
        {
            string ewsBootPath = string.Empty;

            if (string.Equals(configInfo["Series", "ScannerType"], "2", StringComparison.OrdinalIgnoreCase))
            {
                if (!string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
                {
                    ewsBootPath = string.Format(configInfo["Series", "EWSBootPath"], uiParam.deviceInfo.nodeName);
                }
                else if (!string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
                {
                    ewsBootPath = string.Format(configInfo["Series", "EWSBootPath"], uiParam.deviceInfo.ipAddress);
                }
            }

            return ewsBootPath;
        }


        /// <summary>
        /// Keeps the language's BundledViewer name only when the matching spec check passes, and
        /// stores NoBundle otherwise; for example, PaperPort with IsSpecPaperPort14 false gives
        /// NoBundle. Any other value, including none, gives null, which is written as an empty
        /// string.
        /// </summary>
        private string GetBundledViewer(SetupCommonLib.ConfigFileInfo configInfo, UiInfoLib.UiSelectedParameter uiParam)
        {
            string getValue = null;
            string originalValue = configInfo["Lang", "BundledViewer"];

            if (string.Equals(originalValue, "PaperPort", StringComparison.OrdinalIgnoreCase))
            {
                if (OptionalSoftwareLibrary.ViewerSoftware.IsSpecPaperPort14(uiParam))
                {
                    getValue = originalValue;
                }
                else
                {
                    getValue = "NoBundle";
                }
            }
            else if (string.Equals(originalValue, "PageManager", StringComparison.OrdinalIgnoreCase))
            {
                if (OptionalSoftwareLibrary.ViewerSoftware.IsSpecPageManager9(uiParam))
                {
                    getValue = originalValue;
                }
                else
                {
                    getValue = "NoBundle";
                }
            }

            return getValue;
        }


        /// <summary>
        /// Asks LinkInfo for a URL template and fills {0} with control-center, {1} with the
        /// URL-escaped model name and {2} with the serial number. A null model name makes
        /// EscapeDataString throw, and the catch then uses an empty model part. When there is no
        /// template the method returns null, which is written as an empty string.
        /// </summary>
        private string GetCreativeCenterUrl(UiInfoLib.UiSelectedParameter uiParam)
        {
            string url = null;

            string tmpUrl = SetupCommonLib.LinkInfo.GetCreativeCenterUrl(uiParam, "");

            if (!string.IsNullOrEmpty(tmpUrl))
            {
                string escapeModelName;
                try
                {
                    escapeModelName = Uri.EscapeDataString(uiParam.deviceInfo.modelName);
                }
                catch
                {
                    escapeModelName = string.Empty;
                }


                url = string.Format(tmpUrl, "control-center", escapeModelName, uiParam.deviceInfo.serialNumber);
            }

            return url;
        }


        /// <summary>
        /// Returns the special site URL from LinkInfo, or null when that URL is empty.
        /// </summary>
        private string GetOpnTercLinkPath(UiInfoLib.UiSelectedParameter uiParam)
        {
            string url = null;

            string tmpUrl = SetupCommonLib.LinkInfo.GetSpecialSiteUrl(uiParam);

            if (!string.IsNullOrEmpty(tmpUrl))
            {
                url = tmpUrl;
            }

            return url;
        }


        private string GetSerialNumber(UiInfoLib.UiSelectedParameter uiParam)
        {
            string result = null;

            string serNo = uiParam.deviceInfo.serialNumber;

            if (!string.IsNullOrEmpty(serNo))
            {
                // Strips every hyphen from the serial number, so AB-12-3 becomes AB123; adding
                // characters to the array strips those as well. An empty or null serial gives
                // null.
                result = new char[] { '-' }.Aggregate(serNo, (s, c) => s.Replace(c.ToString(), ""));
            }

            return result;
        }


        /// <summary>
        /// Reads the PC-Fax receive flags from section FeatureL for a LAN device or FeatureU for
        /// USB. The result is 0 only when PcFaxRx is 0 and PcFaxRx_prev is 0 or empty. PcFaxRx 0
        /// with a previous value of 1 still gives 1, as does any PcFaxRx other than 0.
        /// </summary>
        private string GetDeviceFaxCapability(SetupCommonLib.ConfigFileInfo configInfo, UiInfoLib.UiSelectedParameter uiParam)
        {
            // "0" for disable
            // "1" for enable
            string result = "1";

            string deviceConnectionTypeKey;

            if (!string.IsNullOrEmpty(uiParam.deviceInfo.nodeName) || !string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
            {
                deviceConnectionTypeKey = "FeatureL";
            }
            else
            {
                deviceConnectionTypeKey = "FeatureU";
            }

            string pcFaxRxFlg = configInfo[deviceConnectionTypeKey, "PcFaxRx"];
            string pcFaxRxFlgPre = configInfo[deviceConnectionTypeKey, "PcFaxRx_prev"];


            if (string.Equals(pcFaxRxFlg, "0", StringComparison.OrdinalIgnoreCase))
            {
                // PCFAX>="Disable(0)"
                if (string.Equals(pcFaxRxFlgPre, "0", StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(pcFaxRxFlgPre))
                {
                    // PCFAX>="Disable(0)" Prev="Disable(0)" or "-"
                    result = "0";
                }
            }


            return result;

        }


        // USB only
        private string GetPrinterFriendlyName(SetupCommonLib.ConfigFileInfo configInfo, UiInfoLib.UiSelectedParameter uiParam)
        {
            // For USB, asks HandlePrinterDriver for the name under which the model's printer
            // driver is installed on the USB port; for LAN it returns null without any lookup.
            string friendlyName = null;

            if (string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
            {
                if (string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
                {
                    friendlyName = SetupCommonLib.HandlePrinterDriver.GetPrinterFriendlyName(configInfo["Model", "PrinterDriverName"],
                                                                                uiParam.deviceInfo.nodeName,
                                                                                uiParam.deviceInfo.ipAddress,
                                                                                 uiParam.deviceInfo.usbPort);
                }
            }

            return friendlyName;
        }


        private string GetFaxFriendyName(SetupCommonLib.ConfigFileInfo configInfo, UiInfoLib.UiSelectedParameter uiParam)
        {
            // Same driver-name lookup, but for PcFaxDriverName and without the USB-only check; all
            // three connection fields are passed through.
            return SetupCommonLib.HandlePrinterDriver.GetPrinterFriendlyName(configInfo["Model", "PcFaxDriverName"],
                                                                                uiParam.deviceInfo.nodeName,
                                                                                uiParam.deviceInfo.ipAddress,
                                                                                 uiParam.deviceInfo.usbPort);
        }


        private string GetPSFriendyName(SetupCommonLib.ConfigFileInfo configInfo, UiInfoLib.UiSelectedParameter uiParam)
        {
            // Same lookup as above, for the model's PsDriverName.
            return SetupCommonLib.HandlePrinterDriver.GetPrinterFriendlyName(configInfo["Model", "PsDriverName"],
                                                                                uiParam.deviceInfo.nodeName,
                                                                                uiParam.deviceInfo.ipAddress,
                                                                                 uiParam.deviceInfo.usbPort);
        }


        /// <summary>
        /// Looks up the COM port number through SetupDiPortClass, by vendor and product id, only
        /// for a USB device on OS version 5.2. Every other case yields 0, and that 0 is what gets
        /// stored.
        /// </summary>
        private int GetComPortNumber(SetupCommonLib.ConfigFileInfo configInfo, UiInfoLib.UiSelectedParameter uiParam)
        {
            int comPort = 0;

            if (string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
            {
                if (string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
                {
                    MsOperatingSysteType winOsType = Environment.OSVersion;
                    if (winOsType.Version.Major == 5 && winOsType.Version.Minor == 2)
                    {
                        comPort = SearchDeviceLib.SetupDiPortClass.GetComPortNumber(configInfo["Series", "VendorID"], configInfo["Model", "ProductID"]);
                    }
                }
            }

            return comPort;
        }


        private string GetWinUsb(SetupCommonLib.ConfigFileInfo configInfo)
        {
            // Takes the model's WinUSB flag but forces it to 0 on OS version 5.2, the same version
            // test that GetComPortNumber uses.
            string winUsb = configInfo["Model", "WinUSB"];

            // remove supporting winusb on winxp-64
            MsOperatingSysteType winOsType = Environment.OSVersion;
            if (winOsType.Version.Major == 5 && winOsType.Version.Minor == 2)
            {
                winUsb = "0";
            }

            return winUsb;
        }


        private string GetTwainPath(SetupCommonLib.ConfigFileInfo configInfo, UiInfoLib.UiSelectedParameter uiParam)
        {
            // For USB, builds <Windows folder>\<TwainDir>\<TwainName>u, so TwainDir A and
            // TwainName B give ...\A\Bu. The path is returned if that folder exists, or in silent
            // mode even when it does not. In every other case, including LAN, the result is null.
            string friendlyName = null;

            if (string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
            {
                if (string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
                {
                    // USB only
                    string tmpTwaolDir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows),
                                                                    configInfo["Series", "TwainDir"],
                                                                     configInfo["Model", "TwainName"] + "u");

                    if (System.IO.Directory.Exists(tmpTwaolDir))
                    {
                        friendlyName = tmpTwaolDir;
                    }
                    else
                    {
                        // In silent installation mode, register "TwainPath" to BrMfInfo registry anyway.
                        if (uiParam.GetSilentType() == UiInfoLib.UiSelectedParameterConstants.SilentType.TYPE_SILENT)
                        {
                            friendlyName = tmpTwaolDir;
                        }
                    }
                }
            }

            return friendlyName;
        }


        /// <summary>
        /// Public entry point that loads its own config for uiParam and runs the same TWAIN path
        /// lookup, for callers that need only that path.
        /// </summary>
        public string GetTwainPath(UiInfoLib.UiSelectedParameter uiParam)
        {
            SetupCommonLib.ConfigFileInfo configInfo = new SetupCommonLib.ConfigFileInfo();

            configInfo.AddUiSelectedParameterInfo(uiParam);

            return GetTwainPath(configInfo, uiParam);
        }


        private string GetTwainDsName(SetupCommonLib.ConfigFileInfo configInfo, UiInfoLib.UiSelectedParameter uiParam)
        {
            // For USB, returns TW- plus the scanner driver name, but only when both that name and
            // SeriesID are set; otherwise it returns null.
            string friendlyName = null;

            if (string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
            {
                if (string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
                {
                    string scannerName = configInfo["Model", "ScannerDriverName"];
                    if (!string.IsNullOrEmpty(scannerName))
                    {
                        if (!string.IsNullOrEmpty(configInfo["Series", "SeriesID"]))
                        {
                            friendlyName = "TW-" + scannerName;
                        }
                    }
                }
            }

            return friendlyName;
        }


        private string GetScannerName(SetupCommonLib.ConfigFileInfo configInfo, UiInfoLib.UiSelectedParameter uiParam)
        {
            // For USB, returns the scanner driver name unchanged; it returns null when the name is
            // empty or the device is on LAN.
            string friendlyName = null;

            if (string.IsNullOrEmpty(uiParam.deviceInfo.nodeName))
            {
                if (string.IsNullOrEmpty(uiParam.deviceInfo.ipAddress))
                {
                    string scannerName = configInfo["Model", "ScannerDriverName"];
                    if (!string.IsNullOrEmpty(scannerName))
                    {
                        friendlyName = scannerName;
                    }
                }
            }

            return friendlyName;
        }


        private string GetSkeyAppliName(SetupCommonLib.ConfigFileInfo configInfo, string modelIFKey)
        {
            // ControlCenter4 wins when it is registered as installed for this model key, and only
            // otherwise is iPrint&Scan checked. Null, which is written as an empty string, means
            // neither was found.
            if (IsControlCenter4InstalledWithTargetKey(modelIFKey))
            {
                return "ControlCenter4";
            }
            else
            {
                if (OptionalSoftwareLibrary.iPrintAndScan.IsInstalled())
                {
                    return "Rendatix iPrint&Scan";
                }
            }

            // none installed
            return null;
        }


        private bool IsControlCenter4InstalledWithTargetKey(string modelIFKey)
        {
            // Returns true when the installed-module map for the key holds ControlCenter4.mfp or
            // ControlCenter4.ds, matched without regard to case, with the value 1. A null map, or
            // any other value, gives false. Because && binds tighter than ||, each name is paired
            // with its own value test.
            int valueWhenInstalled = 1;

            var dicIfkeyAndValue = EnumrateInstalledModule(modelIFKey);

            if (dicIfkeyAndValue != null)
            {
                var dicContains = dicIfkeyAndValue.Any(r =>
                {
                    if (string.Equals(r.Key, "ControlCenter4.mfp", StringComparison.OrdinalIgnoreCase) && r.Value == valueWhenInstalled
                         || string.Equals(r.Key, "ControlCenter4.ds", StringComparison.OrdinalIgnoreCase) && r.Value == valueWhenInstalled)
                    {
                        return true;
                    }
                    return false;
                });

                return dicContains;
            }

            // none installed
            return false;
        }


        /// <summary>
        /// Writes a string value under BrMfInfo\&lt;modelIFKey&gt;, turning null into an empty
        /// string so that the value always exists. It returns false if the default-view write fails
        /// or, on a 64-bit OS, the 64-bit-view write fails. The second write is still tried after
        /// the first one fails.
        /// </summary>
        public bool WriteRegStringData(string regName, string regValue, string modelIFKey)
        {
            bool setRegValue = true;

            string regKeyPath = InConstants.BRMFINFO_REGKEY + @"\" + modelIFKey;

            string localValue = string.IsNullOrEmpty(regValue) ? string.Empty : regValue;

            if (!SetupCommonLib.HandleRegistry.SetLocalMachineRegistryValue(regKeyPath, regName, localValue))
            {
                setRegValue = false;
            }

            // for WOW64
            if (Environment.Is64BitOperatingSystem)
            {
                if (!SetupCommonLib.HandleRegistry.SetLocalMachineRegistryValue64(regKeyPath, regName, localValue))
                {
                    setRegValue = false;
                }
            }

            return setRegValue;
        }


        /// <summary>
        /// Works like WriteRegStringData but stores an int: empty text becomes 0, text such as 3
        /// becomes 3, and non-numeric text makes int.Parse throw before anything is written.
        /// </summary>
        public bool WriteRegNumberData(string regName, string regValue, string modelIFKey)
        {
            bool setRegValue = true;

            string regKeyPath = InConstants.BRMFINFO_REGKEY + @"\" + modelIFKey;

            int localValue = string.IsNullOrEmpty(regValue) ? 0 : int.Parse(regValue);

            if (!SetupCommonLib.HandleRegistry.SetLocalMachineRegistryValue(regKeyPath, regName, localValue))
            {
                setRegValue = false;
            }

            // for WOW64
            if (Environment.Is64BitOperatingSystem)
            {
                if (!SetupCommonLib.HandleRegistry.SetLocalMachineRegistryValue64(regKeyPath, regName, localValue))
                {
                    setRegValue = false;
                }
            }

            return setRegValue;
        }


        /// <summary>
        /// Chooses the subkey name for a device. A USB device uses the model name itself, so all
        /// USB installs of one model share one key. A LAN device first reuses a key whose ModelName
        /// and MacAddress match, and a numbered LAN key is created only when none does.
        /// </summary>
        public string SetModelIFKey(SearchDeviceLib.DeviceInfo deviceInfo)
        {
            string modelKey = string.Empty;

            if (string.IsNullOrEmpty(deviceInfo.nodeName) && string.IsNullOrEmpty(deviceInfo.ipAddress))
            {
                // USB
                modelKey = deviceInfo.modelName;
            }
            else
            {
                // IP or NodeName
                modelKey = SearchSameDevice(deviceInfo.modelName, deviceInfo.macAddress);
                if (string.IsNullOrEmpty(modelKey))
                {
                    // Add LAN No.
                    modelKey = CreateNetworkModelIFKey(deviceInfo.modelName);
                }
            }

            return modelKey;
        }


        /// <summary>
        ///  Search same device which is already installed LAN driver.
        /// </summary>
        /// <returns>String of Model Information Key name.</returns>
        private string SearchSameDevice(string modelName, string macAddress)
        {
            string modelIFKey = string.Empty;

            // Both the model name and the MAC are needed; without either, the method returns empty
            // and the caller creates a new key.
            if (!string.IsNullOrEmpty(modelName) && !string.IsNullOrEmpty(macAddress))
            {
                List<string> listRegKeyName = SetupCommonLib.HandleRegistry.EnumrateLocalMachineSubKeyNames(InConstants.BRMFINFO_REGKEY);
                if (listRegKeyName != null)
                {
                    foreach (string modelNo in listRegKeyName)
                    {
                        string regKeyPath = InConstants.BRMFINFO_REGKEY + @"\" + modelNo;

                        // Both comparisons ignore case. The first matching subkey in enumeration
                        // order wins, and subkeys without a stored MAC are skipped.
                        if (string.Compare(SetupCommonLib.HandleRegistry.GetLocalMachineRegistryValue<string>(regKeyPath, "ModelName"), modelName, true) == 0)
                        {
                            string tmpMacAddress = SetupCommonLib.HandleRegistry.GetLocalMachineRegistryValue<string>(regKeyPath, "MacAddress");
                            if (!string.IsNullOrEmpty(tmpMacAddress))
                            {
                                if (string.Compare(tmpMacAddress, macAddress, true) == 0)
                                {
                                    modelIFKey = modelNo;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return modelIFKey;
        }


        /// <summary>
        /// "&lt;ModelName&gt; LAN" is used when a LAN device is installed.
        /// "&lt;ModelName&gt; LAN#n" is used when more LAN devices of the same model are installed.
        /// </summary>
        /// <returns>Model Information Key name.</returns>
        private string CreateNetworkModelIFKey(string modelName)
        {
            string modelIFKey = string.Empty;

            modelIFKey = modelName + " LAN";
            // For model M, if M LAN and M LAN#2 both exist, the loop stops at 3 and returns M
            // LAN#3; numbering starts at 2 because the plain name counts as the first. The first
            // free number is taken, so if #2 is missing while #3 exists, the result is #2.
            if (SetupCommonLib.HandleRegistry.CheckLocalMachineRegistryKeyExist(InConstants.BRMFINFO_REGKEY + @"\" + modelIFKey))
            {
                int index = 2;
                for (; SetupCommonLib.HandleRegistry.CheckLocalMachineRegistryKeyExist(InConstants.BRMFINFO_REGKEY + @"\" + modelIFKey + "#" + index.ToString()); index++)
                {
                    // empty loop
                }
                modelIFKey = modelIFKey + "#" + index.ToString();
            }

            return modelIFKey;
        }


        public Dictionary<string, int> EnumrateInstalledModule(string modelIFKey)
        {
            // Delegates to InstalledInformationRegistry; IsControlCenter4InstalledWithTargetKey
            // checks the returned map for null before using it.
            InstalledInformationRegistry powRegInfo = new InstalledInformationRegistry();

            return powRegInfo.EnumrateInstalledModule(modelIFKey);

        }


        public string GetBrMfInfoValue(string modelIFKey, string regName)
        {
            var brmfinfoValue = string.Empty;

            // Reads one value, as a string, from the device's BrMfInfo subkey.
            var regKeyPath = InConstants.BRMFINFO_REGKEY + @"\" + modelIFKey;

            brmfinfoValue = SetupCommonLib.HandleRegistry.GetLocalMachineRegistryValue<string>(regKeyPath, regName);

            return brmfinfoValue;
        }
    }
}
