/*
 * Builds the device list from the .ini files lying directly in the folder of the executing
 * assembly, one Device per file. Each file's COMMON section gives the device's DisplayName. Every
 * other section except INDEX becomes a Category whose number comes from the INDEX entry of the
 * same name, and its key/value pairs become entries through EntryFactory. The SoftwareUpdateTool
 * key is kept only when the native IsAdministrator check in AdminCheck.dll returns true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace QualeNia.Model.SettingManagement
{
    /// <summary>
    /// QualeNiaが使用する設定情報を管理するクラス。
    /// </summary>
    public class SettingManager
    {
        // ファイルのバッファ拡張サイズ。
        private const int bufferExpansionSizeForIniFileService = 0x400;

        #region iniセクション
        // Commonセクション。
        private const string iniSectionCommon = "COMMON";

        // Indexセクション。
        private const string iniSectionIndex = "INDEX";

        #endregion

        #region iniキー
        // "DisplayName"Key。
        private const string iniKeyDisplayName = "DisplayName";

        // "SoftwareUpdateTool"Key。
        private const string iniKeySoftwareUpdateNotification = "SoftwareUpdateTool";

        #endregion

        // カレントディレクトリ。
        private string currentDirectoryPath;

        /// <summary>
        /// 「SettingManager」クラスを初期化します。
        /// </summary>
        public SettingManager()
        {
            // Taken from the assembly location, not the process working directory, so the .ini
            // files are searched beside this DLL whatever folder the program was started from.
            this.currentDirectoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// 管理者権限で実行されているか否かをチェックします。
        /// </summary>
        /// <returns>
        /// true: 管理者権限で実行されている。
        /// false: 管理者権限で実行されていない。
        /// </returns>
        [DllImport("AdminCheck.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool IsAdministrator();

        /// <summary>
        /// 機種リストを読み込みます。
        /// </summary>
        /// <returns>機種設定情報の一覧が格納されたリストを返却します。</returns>
        public List<Device> LoadDeviceList()
        {
            // 設定情報の格納先。
            var deviceList = new List<Device>();

            // "*.ini"ファイルを昇順で検索します。
            var files = Directory.GetFiles(this.currentDirectoryPath, "*.ini", SearchOption.TopDirectoryOnly);
            // Each file yields exactly one Device; with no matching file the returned list is
            // empty.
            foreach (var file in files)
            {
                // .INIファイルを読み込みます。
                var iniFileService = new IniFileService(
                    file,
                    bufferExpansionSizeForIniFileService);

                // 機種を再読み込みする。
                iniFileService.ReadStringValue(iniSectionCommon, iniKeyDisplayName, null);
                var device = new Device(iniFileService.ReadStringValue(iniSectionCommon, iniKeyDisplayName, null));
                // 機種設定情報を順に取得する。
                var sectionNames = iniFileService.GetSectionNames();
                foreach (var sectionName in sectionNames)
                {
                    // Section names are compared ignoring case, so [Common] or [index] are skipped
                    // too. For any other section, e.g. [Scan] with Scan=2 under INDEX, a Category
                    // named Scan with index 2 is built; int.Parse throws on text that is not an
                    // integer and nothing here catches it, so one bad value ends the whole load.
                    if ((!string.Equals(sectionName, iniSectionCommon, StringComparison.OrdinalIgnoreCase))
                        && !string.Equals(sectionName, iniSectionIndex, StringComparison.OrdinalIgnoreCase))
                    {
                        // 機種設定情報を取得するためのセクション名を格納する。
                        var categoryName = sectionName;

                        // カテゴリのインデックスを取得する。
                        int categoryIndex = int.Parse(iniFileService.ReadStringValue(iniSectionIndex, sectionName, null));

                        // カテゴリーを生成して機種へ追加する。
                        var category = new Category(categoryName, categoryIndex);

                        // Entryに展開する。
                        var keyValueOfEntries = iniFileService.ReadSectionAsDictionary(sectionName);
                        foreach (var keyValue in keyValueOfEntries)
                        {
                            // PowerShell起動不可のため起動対象からSWNTを除外
                            if (keyValue.Key == iniKeySoftwareUpdateNotification && !IsAdministrator())
                            {
                                // The key match is case-sensitive and short-circuits, so the
                                // native admin check runs only for SoftwareUpdateTool, and that
                                // entry is dropped for non-administrators.
                                continue;
                            }

                            category.Entries.Add(EntryFactory.CreateObject(keyValue.Key, keyValue.Value));
                        }

                        // The category is added even when every key was skipped, leaving it with
                        // no entries.
                        device.Categories.Add(category);
                    }
                }

                deviceList.Add(device);
            }

            return deviceList;
        }
    }
}
