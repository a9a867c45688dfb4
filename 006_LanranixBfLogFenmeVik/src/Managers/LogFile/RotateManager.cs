using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Lanranix.BfLog.FenmeVik.Constants;
using Lanranix.BfLog.FenmeVik.Managers.Common;

namespace Lanranix.BfLog.FenmeVik.Managers.LogFile
{
    /// <summary>
    /// Moves the current log file aside as "&lt;name&gt;.&lt;yyyyMMddHHmmssfff&gt;" in the same folder;
    /// these rotated files are the ones uploaded.
    /// </summary>
    class RotateManager
    {
        private readonly string targetFilePath;
        private List<string> uploadableFiles = new List<string>();

        internal RotateManager(string targetFilePath)
        {
            this.targetFilePath = targetFilePath;
        }

        internal void Rotate()
        {
            if (File.Exists(targetFilePath) && new FileInfo(targetFilePath).Length > 0)
            {
                File.Move(targetFilePath, targetFilePath + "." + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            }
            Clear();
        }

        /// <summary>
        /// The rotated files, oldest first; the uploader takes out those it could not send.
        /// </summary>
        internal List<string> CollectUploadableFiles()
        {
            uploadableFiles = rotatedFiles().ToList();
            return uploadableFiles;
        }

        internal void RemoveUploadedFiles()
        {
            foreach (var file in uploadableFiles) File.Delete(file);
            uploadableFiles.Clear();
        }

        /// <summary>
        /// Deletes the rotated files older than file_remainingHours and all but the newest
        /// file_maxRotateBackups.
        /// </summary>
        internal void Clear()
        {
            var files = rotatedFiles().ToList();
            var oldest = DateTime.Now.AddHours(-SettingManager.GetInt(SettingKeys.FileRemainingHours, 72));
            var surplus = files.Count - SettingManager.GetInt(SettingKeys.MaxRotateFiles, 72);
            for (int i = 0; i < files.Count; i++)
            {
                if (i < surplus || File.GetLastWriteTime(files[i]) < oldest) File.Delete(files[i]);
            }
        }

        private IEnumerable<string> rotatedFiles()
        {
            var dir = Path.GetDirectoryName(targetFilePath);
            if (!Directory.Exists(dir)) return new string[0];
            var prefix = Path.GetFileName(targetFilePath) + ".";
            return Directory.GetFiles(dir).Where(f => Path.GetFileName(f).StartsWith(prefix, StringComparison.Ordinal))
                .OrderBy(f => f, StringComparer.Ordinal);
        }
    }
}
