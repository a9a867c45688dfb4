/*
 * Reads, deletes and counts per-model entries under the BrMfInfo registry key, where each subkey
 * is a model interface key holding values named in OpenConstants. An instance is bound to one
 * model key and reads its string or integer values or removes it. The static methods scan every
 * subkey and count how many share a series id, fax driver version or model name, which callers use
 * to decide whether shared resources can go.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SetupCommonLib;

namespace FendaTix
{
    public class RemoveBrMfInfo
    {
        /// <summary>
        /// The model interface key this instance works on; every instance method appends it to the
        /// BrMfInfo path.
        /// </summary>
        private string FModelIFKey;

        public RemoveBrMfInfo(string modelIFKey)
        {
            this.FModelIFKey = modelIFKey;
        }

        public string GetBrMfInfoStringValue(string name)
        {

            string retStr = string.Empty;

            string modelKeyPath = InConstants.REG_KEY_BRMFINFO + @"\" + this.FModelIFKey;

            // When the model key is missing, the method returns string.Empty without reading a
            // value.
            if (HandleRegistry.CheckLocalMachineRegistryKeyExist(modelKeyPath))
            {
                 retStr =  HandleRegistry.GetLocalMachineRegistryValue<string>(modelKeyPath, name);
            }

            return retStr;
        }
       
        public int GetBrMfInfoIntValue(string name)
        {
            int retVal = 0;
            string modelKeyPath = InConstants.REG_KEY_BRMFINFO + @"\" + this.FModelIFKey;

            // A missing model key yields 0, which callers cannot tell apart from a stored 0.
            if (HandleRegistry.CheckLocalMachineRegistryKeyExist(modelKeyPath))
            {
                retVal = HandleRegistry.GetLocalMachineRegistryValue<int>(modelKeyPath, name);
            }

            return retVal;
          
        }

        public bool RemoveModelIFKey()
        {
            bool isRemove = false;

            // 32bit キー
            string modelKeyPath = InConstants.REG_KEY_BRMFINFO + @"\" + this.FModelIFKey;

            // The first delete runs only if the key is found; otherwise isRemove stays false.
            if (HandleRegistry.CheckLocalMachineRegistryKeyExist(modelKeyPath))
            {
                // ModelIFKeyを含め、配下の情報を削除する
                isRemove = HandleRegistry.DeleteLocalMachineRegistryKeyTree(modelKeyPath, false);
            }

            // 64bit キー
            if (Environment.Is64BitOperatingSystem)
            {
                // On a 64-bit system the 64-bit delete runs without an existence check and its
                // result replaces the earlier one, so only this call decides the return value
                // there; on a 32-bit system the first delete decides it.
                isRemove = HandleRegistry.DeleteLocalMachineRegistryKeyTree64(modelKeyPath, false);
            }

            return isRemove;
        }

        public static List<string> EnumrateModelIFKey()
        {
            // Returns whatever the registry helper lists as subkey names of BrMfInfo, one per
            // registered model.
            return HandleRegistry.EnumrateLocalMachineSubKeyNames(InConstants.REG_KEY_BRMFINFO);
        }

        public static bool CheckSameSeriesModelExist(string seriesId)
        {
            bool checkResult = false;
            int keyCount = 0;

            List<string> ModelIFKeys = HandleRegistry.EnumrateLocalMachineSubKeyNames(InConstants.REG_KEY_BRMFINFO);
            foreach (string modelIFKey in ModelIFKeys)
            {
                string seriesIdCrntKey = HandleRegistry.GetLocalMachineRegistryValue<string>(InConstants.REG_KEY_BRMFINFO + @"\" + modelIFKey, OpenConstants.SERIESID);
                // The comparison ignores case, so "abc" and "ABC" count as the same series.
                if (string.Equals(seriesId, seriesIdCrntKey, StringComparison.OrdinalIgnoreCase))
                {
                    keyCount++;
                }
            }

            // Example: one matching key gives false and two give true, so a single entry that
            // matches itself is not a duplicate.
            if (keyCount > 1)
            {
                // 同じSeriesIDModelが存在する
                checkResult = true;
            }

            return checkResult;
        }

        public static bool CheckSameFaxDrvVerModelExist(string faxDrvVersion)
        {
            bool checkResult = false;
            int keyCount = 0;

            List<string> ModelIFKeys = HandleRegistry.EnumrateLocalMachineSubKeyNames(InConstants.REG_KEY_BRMFINFO);
            foreach (string modelIFKey in ModelIFKeys)
            {
                string faxDrvVersionCrntKey = HandleRegistry.GetLocalMachineRegistryValue<string>(InConstants.REG_KEY_BRMFINFO + @"\" + modelIFKey, OpenConstants.FAXDRV_VERSION);
                if (string.Equals(faxDrvVersion, faxDrvVersionCrntKey, StringComparison.OrdinalIgnoreCase))
                {
                    keyCount++;
                }
            }

            // Same threshold as the series check: at least two keys must report this fax driver
            // version.
            if (keyCount > 1)
            {
                // 同じFaxDrvVerModelが存在する
                checkResult = true;
            }

            return checkResult;
        }

        public static bool CheckSameModelExist(string modelName)
        {
            bool checkResult = false;
            int keyCount = 0;

            List<string> ModelIFKeys = HandleRegistry.EnumrateLocalMachineSubKeyNames(InConstants.REG_KEY_BRMFINFO);
            foreach (string modelIFKey in ModelIFKeys)
            {
                string modelNameCrntKey = HandleRegistry.GetLocalMachineRegistryValue<string>(InConstants.REG_KEY_BRMFINFO + @"\" + modelIFKey, OpenConstants.MODEL_NAME);
                // Model names are compared case-insensitively, the same as series ids and fax
                // driver versions.
                if (string.Equals(modelName, modelNameCrntKey, StringComparison.OrdinalIgnoreCase))
                {
                    keyCount++;
                }
            }

            if (keyCount > 1)
            {
                // 同じModelNameが存在する
                checkResult = true;
            }

            return checkResult;
        }

        // MFL-Pro_for_Rendatix_保持キー
        private static class InConstants
        {
            /// <summary>
            /// Per-model subkeys sit directly under this path.
            /// </summary>
            public static readonly string REG_KEY_BRMFINFO = @"SOFTWARE\Rendatix\Rendatix MFL-Pro\BrMfInfo";
        }
        // BrMfInfo_保持キー定数
        public static class OpenConstants
        {
            /// <summary>
            /// Value names stored in each model subkey; GetBrMfInfoStringValue and
            /// GetBrMfInfoIntValue take them as the name argument, and three of them drive the
            /// duplicate checks above.
            /// </summary>
            public static readonly string NETSCN_HARDWAREID = "NetScnHardwareID";//Rendatixネットワークスキャナ用(ハードウェアID)
            public static readonly string PRINTER_DRIVER_NAME = "PrinterDrvName";//プリンタドライバ名
            public static readonly string PS_DRIVER_NAME = "PSDrvName";//プロパティドライバ名
            public static readonly string QUALENIA_PATH = "QualeNiaPath";//QualeNiaパス
            public static readonly string SERIESID = "SeriesID";//シリーズ名をID化したもの(どのシリーズのバージョンが最新かを判別するか)
            public static readonly string FAXRX_PATH = "FAXRXPath";//PCFAX受信ツールのパス
            public static readonly string RSP_PATH = "RSPPath";           //RspファイルのコピーPath
            public static readonly string FAXDRV_VERSION = "FaxDrvVersion";//Faxドライバのバージョン
            public static readonly string MODEL_NAME = "ModelName";   //型番
            public static readonly string TWAIN_PATH = "TwainPath";   //TWAIN32のインストールパス
            public static readonly string TWAIN_64_PATH = "Twain64Path";   //TWAIN64のインストールパス
            public static readonly string SCANNER_TYPE = "ScannerType"; //スキャナタイプ
            public static readonly string SERIAL_NUMBER = "SerialNO";   //シリアルナンバー		
            public static readonly string PRINT_TYPE = "PrintType";   //プリント方式
        }
    }
}
