/*
 * Decides where log output goes and appends timestamped lines there. Both the instance path and
 * the per-MSI path are produced only for one exact brand string, and only when the target folder
 * already exists under the common application data folder; otherwise they stay empty.
 */
using System;
using System.IO;
using System.Text;

namespace FendaTix
{
    public class LogManager
    {
        private string outputFilePath = "";

        private static readonly string ParentFolderName = @"Rendatix\EvvaVel";
        private static readonly string MsiLogFolderName = "MsiLog";
        private static readonly string PrefixMsiLogFileName = "MSI_INST_";

        /// <summary>
        /// The log path stays empty unless the brand is exactly "Rendatix" and the EvvaVel folder
        /// already exists; the folder is never created.
        /// </summary>
        public LogManager(string logFileName, string oemBrand)
        {
            if (IsWriteEnable(oemBrand))
            {
                string logFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + ParentFolderName + "\\";
                if (Directory.Exists(logFolderPath))
                {
                    this.outputFilePath = logFolderPath + "\\" + logFileName + ".log";
                }
            }
        }

        public static string GetLogFilePathPerMsi(string msiName, string oemBrand)
        {
            // The per-MSI folder sits one level below the instance log folder, so it needs its own
            // existence check; a missing folder gives "" instead of a path.
            if (IsWriteEnable(oemBrand))
            {
                string logFolderPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ParentFolderName), MsiLogFolderName);
                if (Directory.Exists(logFolderPath))
                {
                    return Path.Combine(logFolderPath, PrefixMsiLogFileName + msiName + ".log");
                }
            }

            return "";
        }

        public void WriteLog(string logText)
        {
            try
            {
                // The file is opened in append mode and closed after every line. With an empty
                // path the writer constructor throws and the empty catch drops the line, so a
                // disabled log writes nothing.
                using (StreamWriter sw = new StreamWriter(this.outputFilePath, true, Encoding.GetEncoding("utf-8")))
                {
                    // The timestamp uses a 12-hour clock with milliseconds and an AM/PM marker.
                    sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss.fff tt") + logText);
                }
            }
            catch
            {
            }
        }
        
        private static bool IsWriteEnable(string oemBrand)
        {
            return (oemBrand == "Rendatix");
        }
    }
}
