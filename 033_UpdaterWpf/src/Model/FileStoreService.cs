/*
 * Writes a byte array to a file, creating it or truncating an existing one, and returns true on
 * success.
 */
using System.IO;

namespace Updater.Wpf.Model
{
    /// <summary>
    /// FileStoreService
    /// </summary>
    public class FileStoreService
    {
        /// <summary>
        /// ファイル出力
        /// </summary>
        /// <param name="destFilePath">出力先ファイル</param>
        /// <param name="data">出力データ</param>
        /// <returns>実行状態</returns>
        public static bool SaveFile(string destFilePath, byte[] data)
        {
            // Every exception is swallowed and turned into false. This includes a bad path,
            // missing access or null data, where data.Length throws after the file is already
            // created.
            try
            {
                using (FileStream fs = File.Open(destFilePath, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(data, 0, data.Length);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
