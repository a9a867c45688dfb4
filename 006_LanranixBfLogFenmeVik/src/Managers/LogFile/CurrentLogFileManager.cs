/*
 * Appends JSON log entries as lines to a single log file in the user's application-data folder.
 * Once the line count reaches a configured threshold, it rotates the file and uploads the rotated
 * files. A row counter, the threshold, the cached file path and a rotate manager are static and
 * shared by every caller, and each is set up lazily on first use. Append and ForceUpload load the
 * settings before they rely on them. Clear deletes everything in the log directory.
 */
using Lanranix.BfLog.FenmeVik.Constants;
using Lanranix.BfLog.FenmeVik.Extentions;
using Lanranix.BfLog.FenmeVik.Managers.Common;
using Lanranix.BfLog.FenmeVik.Models.Log;
using Lanranix.BfLog.FenmeVik.Services;
using System;
using System.IO;
using System.Text;

namespace Lanranix.BfLog.FenmeVik.Managers.LogFile
{
    static class CurrentLogFileManager
    {
        private static readonly string LOG_FILE_BASE = "bflog.log";
        private static readonly Encoding utf8_no_bom = new UTF8Encoding(false);
        /// <summary>
        /// Holds -1 until initSettings replaces it with the number of lines already in the file, so
        /// the count survives restarts.
        /// </summary>
        private static int currentRow = -1;
        /// <summary>
        /// Holds -1 until initSettings loads it from settings. Set once, it is never reloaded.
        /// </summary>
        private static int rotateLines = -1;
        private static string targetFile = null;
        private static RotateManager rotateManager;

        /// <summary>
        /// ログファイルに追記する
        /// </summary>
        /// <param name="log"></param>
        internal static void Append(JsonLog log)
        {
            initSettings(); // ローテート設定値とかを読み込む
            writeLine(log.ToJson());
            // With the default of 200 and a file that held 199 lines at startup, this write makes
            // currentRow 200, which meets the threshold and triggers an upload.
            if (currentRow >= rotateLines) // 指定行数を超えると
            {
                ForceUpload(); // アップロード
            }
        }

        /// <summary>
        /// 現在のログファイルを初期化する
        /// </summary>
        internal static void Clear()
        {
            initRotateManager();
            // アップロード対象を削除
            foreach (var f in Directory.GetFiles(getLogDir()))
            {
                // GetFiles returns rooted paths here because the directory is absolute, so Combine
                // just yields f unchanged.
                var file = Path.Combine(getLogDir(), f);
                File.Delete(file);
            }
            // 経過ログファイルを削除
            rotateManager.Clear();
        }

        /// <summary>
        /// アップロードを強制実行
        /// </summary>
        internal static void ForceUpload()
        {
            // Loads the threshold when ForceUpload is called before any Append. Any row count it
            // reads is reset to 0 on the next line.
            initSettings();
            initRotateManager();
            currentRow = 0;
            rotateManager.Rotate(); // 一旦ログをローテートする
            // Rotating first moves the current contents aside, so the empty file recreated here
            // becomes the new write target.
            getTargetFilePath().TouchFile(); // 空ファイル再生成
            // 「パソコンのログ収集を無効にする」設定が有効な場合はログを消して終わり
            if (WinRegistryValuesService.Instance().IsRefusedToUpload())
            {
                // Clear also deletes the fresh target file. getTargetFilePath recreates it on the
                // next write.
                Clear();
                return;
            }
            // アップロードを実行
            if (UploadManager.IsConnective())
            {
                var files = rotateManager.CollectUploadableFiles(); // 回収する
                new UploadManager(files).Upload(SystemValues.GetClientId());
                // Runs only after Upload returns. If the connectivity check fails, the rotated
                // files are kept for the next attempt.
                rotateManager.RemoveUploadedFiles(); // 送信したファイルは消す
            }
        }


        // ---------
        // privates
        //   - 内部的に使うもの
        //   - 外部へ公開してはならないもの
        // ---------

        /// <summary>
        /// ファイル書き込み
        /// </summary>
        /// <param name="line"></param>
        private static void writeLine(string line)
        {
            // Lines end in CRLF and are written as UTF-8 without a BOM. Each call adds exactly one
            // counted row.
            File.AppendAllText(getTargetFilePath(), line + "\r\n", utf8_no_bom);
            currentRow++;
        }

        /// <summary>
        /// ログが置かれているディレクトリのパスを返す
        /// </summary>
        /// <returns></returns>
        private static string getLogDir()
        {
            var appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var logDir = Path.Combine(appDataDir, "Contoso", "BfLog");
            return logDir;
        }

        /// <summary>
        /// 書き込み対象のファイルパスを返す
        /// </summary>
        /// <returns></returns>
        private static string getTargetFilePath()
        {
            // The path is computed once and cached. The existence check below still runs on every
            // call, so a deleted file is recreated.
            if (string.IsNullOrEmpty(targetFile))
            {
                targetFile = Path.Combine(getLogDir(), LOG_FILE_BASE);
            }
            if (!File.Exists(targetFile))
            {
                targetFile.TouchFile(); // if not exists, create it.
            }
            return targetFile;
        }

        /// <summary>
        /// 各種設定パラメータをファイルから読み込んで各フィールドに設定する
        /// </summary>
        private static void initSettings()
        {
            if (rotateLines < 0) // if not initialized
            {
                rotateLines = SettingManager.GetInt(SettingKeys.RotateLines, 200);
            }
            if (currentRow < 0) // if not initialized
            {
                currentRow = countExistLines(getTargetFilePath());
            }
        }

        /// <summary>
        /// Creates the rotate manager once, bound to the target path. Getting that path also
        /// creates the file if it is missing.
        /// </summary>
        private static void initRotateManager()
        {
            rotateManager = rotateManager == null ? new RotateManager(getTargetFilePath()) : rotateManager;
        }

        /// <summary>
        /// ※ 本番稼働初期はログファイルが0行の時だけ0が返ることを前提とする
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private static int countExistLines(string file)
        {
            if (!File.Exists(file))
            {
                file.TouchFile();
            }
            var lines = 0;
            using (StreamReader sr = File.OpenText(file))
            {
                // Peek returns -1 at end of file, so an empty file counts 0. "a\r\nb\r\n" counts
                // 2, because the final line break does not start an extra line.
                while (sr.Peek() >= 0)
                {
                    sr.ReadLine();
                    lines++;
                }
            }
            return lines;
        }
    }
}
