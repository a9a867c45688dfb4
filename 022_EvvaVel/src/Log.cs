/*
 * Writes a timestamped, UTF-16 text log for the fax-receive process under the common application
 * data folder. CreateLog must run first. It resolves the log file name from the startup arguments
 * and stores the full path in the shared fullPath field. It also creates the folder and file if
 * needed and, when logging is enabled, appends a header block. Write and ForceLogOut then append
 * one timestamped line per call to that path. Write also records the last message and the last
 * expected and received AT values in public fields. File operations sit in try blocks that discard
 * any exception.
 */
using System;
using System.Text;
using EvvaVel;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.InteropServices;

namespace EvvaVel
{
    public static class Log
    {
        #region "变量"
        /// <summary>
        /// Master switch. When false, Write does nothing, and CreateLog does nothing unless it is
        /// forced.
        /// </summary>
        public static bool LogEnable = false;
        public static string preLog = string.Empty;
        /// <summary>
        /// Holds the text of the last Write message tagged "ExpectAT" plus a tab, with the tag
        /// removed. recvValue does the same for "RecvAT".
        /// </summary>
        public static string expectValue = string.Empty;
        public static string recvValue = string.Empty;
        /// <summary>
        /// Only CreateLog sets this. Until then, Write and ForceLogOut fail inside their try blocks
        /// and the line is lost.
        /// </summary>
        private static string fullPath = string.Empty;
        /// <summary>
        /// CreateLog takes the folder name under the common application data directory from this
        /// string, via Substring(9, 8).
        /// </summary>
        public const string LOGENABLEPATH = @"Software\Rendatix\InstalledInformation\Rendatix\PCFaxReceive";
        private static string processName = Process.GetCurrentProcess().ProcessName;
        /// <summary>
        /// 当前软件版本
        /// </summary>
        public static string version = "1.9.1.0";
        #endregion



        [DllImport("kernel32")]
        private static extern Int64 WritePrivateProfileString(String section, String key, String val, String filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string lpDefault, StringBuilder lpReturnedString, int size, string filePath);

        #region "异常捕获"



        /// <summary>
        /// 捕获程序奔溃 追加日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public static void CreateDump(object sender, UnhandledExceptionEventArgs args)
        {
            // The handler casts the thrown object to Exception. Message and stack trace are joined
            // with no separator, and they reach the file only when LogEnable is true.
            Exception e = (Exception)args.ExceptionObject;
            Log.Write("UnhandledException=" + e.Message + e.StackTrace);
        }
        #endregion

        #region "Log"

        /// <summary>
        /// 日志写入
        /// </summary>
        /// <param name="args">启动参数</param>
        public static bool CreateLog(String[] args, bool forceOut = false)
        {
            try
            {
                // With logging off, forceOut still sets fullPath and creates the file so
                // ForceLogOut has a target, but no header is written.
                if (!LogEnable&&!forceOut)
                {
                    return true;
                }
                //在ProgramData下存放日志
                string assemblyPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), LOGENABLEPATH.Substring(9, 8) + @"\EvvaVel");

                //获取日志文件名

                string fileName = string.Empty;
                // With no arguments a fixed default file name is used. Otherwise the name is built
                // from the connection arguments by GetFileName.
                if (args == null)
                {
                    fileName = "BrFaxRx.Log";
                }
                else
                {
                    fileName = GetFileName(args);
                }
                // The log folder is CommonApplicationData, then the eight-character slice of
                // LOGENABLEPATH starting at index 9, then EvvaVel. Later Write calls depend on the
                // path stored here.
                fullPath = Path.Combine(assemblyPath, fileName);
                //判断日志是否存在
                if (File.Exists(fullPath))
                {
                    // For an existing log the header is appended, so repeated runs accumulate in
                    // the same file.
                    using (FileStream fs = new FileStream(fullPath, FileMode.Append, FileAccess.Write))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.Unicode))
                        {
                            if (LogEnable)
                            {
                                sw.WriteLine("*************************************************");
                                sw.WriteLine(string.Format("{0}{1}", "Debug Write Start ", GetTime()));
                                sw.WriteLine(string.Format("{0}{1}", "PC-FAX Receive Version : ", version));
                                sw.WriteLine("*************************************************");
                            }

                            sw.Flush();
                            sw.Close();
                        }
                        fs.Close();
                    }
                }
                //不存在则创建
                else
                {
                    // For a new log, the folder is created and granted full control for Everyone
                    // and Users before the file is made, so other accounts can append to it too.
                    if (!Directory.Exists(assemblyPath))
                    {
                        Directory.CreateDirectory(assemblyPath);
                    }
                    SetEveryone(assemblyPath);
                    // CreateNew throws if the file appeared after the Exists check. The outer
                    // catch then skips the header, but fullPath is already set.
                    using (FileStream fs = new FileStream(fullPath, FileMode.CreateNew))
                    {
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.Unicode))
                        {
                            if (LogEnable)
                            {
                                sw.WriteLine("*************************************************");
                                sw.WriteLine(string.Format("{0}{1}", "Debug Write Start ", GetTime()));
                                sw.WriteLine(string.Format("{0}{1}", "PC-FAX Receive Version : ", version));
                                sw.WriteLine("*************************************************");
                            }

                            sw.Flush();
                            sw.Close();
                        }
                        fs.Close();
                    }
                }
            }
            catch
            {
            }
            // Reports success even when creation failed or threw.
            return true;
        }
        /// <summary>
        /// 用EveryOne权限访问文件
        /// </summary>
        /// <param name="path"></param>
        private static void SetEveryone(string path)
        {
            // Adds Allow FullControl rules for the world SID and built-in Users to the ACL of
            // path, then writes the ACL back. Any failure is ignored and leaves permissions as
            // they were.
            try
            {
                FileInfo FileInfo = new FileInfo(path);
                FileSecurity FileAccess = FileInfo.GetAccessControl();
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                SecurityIdentifier users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                FileAccess.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
                FileAccess.AddAccessRule(new FileSystemAccessRule(users, FileSystemRights.FullControl, AccessControlType.Allow));

                FileInfo.SetAccessControl(FileAccess);

            }
            catch
            { }

        }

        /// <summary>
        /// 由不同的参数获取日志名
        /// </summary>
        /// <param name="args">参数</param>
        /// <returns></returns>
        private static string GetFileName(string[] args)
        {
            // Needs at least four arguments, and six for LAN. args[2] picks the connection type
            // case-insensitively. Example: "LAN", "M1", node "null", MAC "AA" gives
            // BrFaxRx_M1_AA.Log, while node "N1" gives BrFaxRx_M1_N1.Log. Any other type gives
            // BrFaxRx_M1_USB.Log. Too few arguments throw, which CreateLog's catch absorbs,
            // leaving fullPath unset.
            string modelName, macAddr, nodeName;
            //LAN
            if (args[2].ToLower() == "lan")
            {
                modelName = args[3];
                macAddr = args[5];
                nodeName = args[4];
                if (string.IsNullOrEmpty(nodeName) || nodeName == "null")
                {
                    return string.Format("BrFaxRx_{0}_{1}.Log", modelName, macAddr);
                }
                else
                {
                    return string.Format("BrFaxRx_{0}_{1}.Log", modelName, nodeName);
                }

            }
            else
            {
                modelName = args[3];
                return string.Format("BrFaxRx_{0}_{1}.Log", modelName, "USB");
            }
        }

        /// <summary>
        /// 用于获取INI文件中的字符串
        /// </summary>
        private static string ReadString(string section, string key, string filePath)
        {
            // The buffer and the size argument both cap the value at 1024 characters including the
            // terminator. A missing key yields the empty default.
            StringBuilder result = new StringBuilder(1024);
            try
            {
                GetPrivateProfileString(section, key, "", result, 1024, filePath);
            }
            catch
            {
            }

            return result.ToString();
        }
        /// <summary>
        /// 写文件，不使用类函数，为了减少代码量
        /// </summary>
        /// <param name="strlogtxt">要写入的日志</param>
        public static void Write(string strlogtxt)
        {
            if (!LogEnable)
            {
                return;
            }
            // preLog and the AT fields change before the append is tried, so they are updated even
            // if writing the file fails.
            preLog = strlogtxt;
            if (strlogtxt.StartsWith("ExpectAT\t"))
            {
                // Replace removes every occurrence of the tag, not only the leading one.
                expectValue = strlogtxt.Replace("ExpectAT\t", "");
            }

            if (strlogtxt.StartsWith("RecvAT\t"))
            {
                recvValue = strlogtxt.Replace("RecvAT\t", "");
            }
            try
            {
                // A line not starting with a space gets a tab after the bracketed timestamp, so
                // "abc" becomes "[time]\tabc", while space-led text keeps its own spacing.
                if (!strlogtxt.StartsWith(" "))
                {
                    strlogtxt = "\t" + strlogtxt;
                }

                // The file is opened, appended and closed on each call, so no handle stays open
                // between calls.
                using (StreamWriter sw1 = new StreamWriter(fullPath, true, Encoding.Unicode))
                {
                    sw1.WriteLine("[{0}]{1}", GetTime(), strlogtxt);
                    sw1.Flush();
                    sw1.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Unlike Write, this ignores LogEnable, adds no tab, and leaves preLog and the AT fields
        /// unchanged. It still needs fullPath from CreateLog.
        /// </summary>
        public static void ForceLogOut(string log)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(fullPath, true, Encoding.Unicode))
                {
                    sw.WriteLine("[{0}]{1}", GetTime(), log);
                    sw.Flush();
                    sw.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取当前时间并以string返回
        /// </summary>
        /// <returns></returns>
        public static string GetTime()
        {
            // The year is not padded, and every other part is padded to two digits. For example,
            // month 3, day 7 at 9:05:02 becomes "/03/07 09:05:02" after the year.
            DateTime dt = DateTime.Now;

            string year = dt.Year.ToString();
            string month = dt.Month.ToString();
            string day = dt.Day.ToString();
            string hour = dt.Hour.ToString();
            string minute = dt.Minute.ToString();
            string second = dt.Second.ToString();


            return string.Format("{0}/{1}/{2} {3}:{4}:{5}", year, month.PadLeft(2, '0'), day.PadLeft(2, '0'), hour.PadLeft(2, '0'), minute.PadLeft(2, '0'), second.PadLeft(2, '0'));
        }




        #endregion


    }
}
