/*
 * Holds the updater's inspection-mode flag, read from a JSON file named by settingFileName in the
 * directory of the executing assembly. The file is read once, in the constructor, and any failure
 * there leaves the flag false. Serialize writes the current data back to the same path.
 */
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Updater.Wpf.Model
{
    /// <summary>
    /// アップデートツールの各種設定情報を保持するクラスです。
    /// </summary>
    public class UpdaterSetting
    {
        private const string settingFileName = @"iPSUpdater.setting";

        /// <summary>
        /// 設定ファイルをJSON形式にシリアライズする際に使用するデータクラスです。
        /// </summary>
        [DataContract()]
        public class JsonData
        {
            /// <summary>
            /// 検査モードが有効の場合はtrue、それ以外はfalseです。
            /// </summary>
            [DataMember()]
            public bool IsInspectionMode { get; set; }
        }

        private JsonData jsonData;

        /// <summary>
        /// 検査モードの設定状態を取得します。
        /// 取得される値がtrueの場合は検査モードが有効です。
        /// </summary>
        /// <returns>検査モードの設定値。設定ファイルが破損していた場合は無効として扱われます。</returns>
        public bool IsInspectionMode
        {
            get
            {
                // jsonData is null when the file holds JSON that deserializes to no object; like a
                // missing or unreadable file, this gives false.
                if (jsonData == null)
                {
                    return false;
                }
                else
                {
                    return jsonData.IsInspectionMode;
                }
            }
        }

        /// <summary>
        /// Updaterクラスの新しいインスタンスを初期化します。
        /// </summary>
        public UpdaterSetting()
        {
            try
            {
                // A missing file, malformed JSON or any other exception falls back to an empty
                // JsonData, whose flag is false.
                jsonData = Deserialize();
            }
            catch
            {
                jsonData = new JsonData();
            }
        }

        private static string GetSettingFilePath()
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            // Location is the full path of the loaded assembly file, so the setting file is
            // expected beside it.
            var directryPath = System.IO.Path.GetDirectoryName(executingAssembly.Location);
            var filepath = System.IO.Path.Combine(directryPath, settingFileName);

            return filepath;
        }

        private void Serialize()
        {
            // FileMode.Create replaces any existing file with the serialized jsonData.
            using (var fileStream = new System.IO.FileStream(GetSettingFilePath(), System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                var serializer = new DataContractJsonSerializer(typeof(JsonData));

                serializer.WriteObject(fileStream, jsonData);
            }
        }

        private JsonData Deserialize()
        {
            using (var fileStream = new System.IO.FileStream(GetSettingFilePath(), System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                var serializer = new DataContractJsonSerializer(typeof(JsonData));
                var obj = serializer.ReadObject(fileStream);

                // The as cast gives null instead of an exception when the object read is not a
                // JsonData.
                return obj as JsonData;
            }
        }
    }
}
