/*
 * Starts BREngineProcess.exe for one fax device named on the command line, copies each line the
 * engine sends to the console until the stream ends, and returns the engine's exit code. First, it
 * asks IniFileOperator to add the model when FaxRx.ini's Model section lacks it. It then picks the
 * save folder from the folder= option, then UserSetting.xml, then the first ImagePath entry. On
 * Mono, the engine's standard output is read; elsewhere, an anonymous pipe is read, and its client
 * handle is passed as the engine's first argument.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Xml;

namespace PCFAXRX
{
    /// <summary>
    /// Shortest start of the PC-FAX receive front end: takes the device from its command line and
    /// the save folder from %ProgramData%\PCFaxRx (UserSetting.xml, else FaxRx.ini's [ImagePath]),
    /// starts one BREngineProcess with the pipe to read from, and prints each line the engine sends.
    /// No window and no settings dialog.
    ///
    /// PCFAXRX lan MODEL IP [NODE] [off] [log] [type=N] [folder=PATH]
    /// PCFAXRX usb MODEL VID|COMx PID|COMx [off] [log] [type=N] [folder=PATH]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Exit code 2 means the connection type is wrong or there are fewer than three
            // arguments.
            if (args.Length < 3 || (args[0] != "lan" && args[0] != "usb"))
            {
                Console.Error.WriteLine("usage: PCFAXRX lan MODEL IP [NODE] | usb MODEL VID PID  [off] [log] [type=N] [folder=PATH]");
                return 2;
            }
            bool lan = args[0] == "lan";
            string model = args[1];
            string first = args[2];
            string second = args.Length > 3 && !IsOption(args[3]) ? args[3] : null;
            // The off and log flags are matched at any position in args.
            bool off = Array.IndexOf(args, "off") >= 0;
            bool log = Array.IndexOf(args, "log") >= 0;
            // Option returns the text after the first argument that starts with the prefix, so
            // type=3 gives "3"; without it, the type is "2".
            string type = Option(args, "type=") ?? "2";
            string folder = Option(args, "folder=");

            string dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "PCFaxRx");
            IniFileOperator ini = new IniFileOperator();
            string faxIni = Path.Combine(dataDir, "FaxRx.ini");
            if (!Registered(IniFileOperator.GetINISection(faxIni, "Model"), model))
            {
                // The model is registered as the installer does it.
                ini.Add(model, string.Empty);
            }
            if (folder == null)
            {
                folder = SaveFolder(Path.Combine(dataDir, "UserSetting.xml"));
            }
            if (folder == null)
            {
                StringCollection imagePath = IniFileOperator.GetINISection(faxIni, "ImagePath");
                // The ImagePath entry has key=value form, and the part after the first '=' is the
                // folder; with no entry, the folder is empty.
                folder = imagePath.Count > 0 ? imagePath[0].Substring(imagePath[0].IndexOf('=') + 1) : string.Empty;
            }

            string engine = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BREngineProcess.exe");
            // Argument order passed to the engine: pipe (set below), log flag, connection, model;
            // then for lan, NODE or "null" followed by the IP, and for usb, VID followed by PID
            // (VID again when PID is missing); then folder, type, two zeros, machine name, "true"
            // unless off, and a final zero.
            string[] engineArgs =
            {
                null, log ? "1" : "0", args[0], model,
                lan ? (second ?? "null") : first, lan ? first : (second ?? first),
                folder, type, "0", "0", Environment.MachineName, off ? "false" : "true", "0"
            };

            if (Type.GetType("Mono.Runtime") != null)
            {
                // Mono: the child cannot open an inherited pipe handle; it writes to its standard
                // output ("1"), which is redirected to this process.
                engineArgs[0] = "1";
                ProcessStartInfo info = new ProcessStartInfo("mono", Quote(engine) + " " + Join(engineArgs))
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                };
                using (Process process = Process.Start(info))
                {
                    Print(process.StandardOutput);
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }

            using (AnonymousPipeServerStream pipe = new AnonymousPipeServerStream(PipeDirection.In, HandleInheritability.Inheritable))
            {
                engineArgs[0] = pipe.GetClientHandleAsString();
                ProcessStartInfo info = new ProcessStartInfo(engine, Join(engineArgs)) { UseShellExecute = false };
                using (Process process = Process.Start(info))
                {
                    // The parent's copy of the client handle is released after the child has
                    // inherited it, so the pipe reports end of stream once the engine closes its
                    // end, and Print returns.
                    pipe.DisposeLocalCopyOfClientHandle();
                    Print(new StreamReader(pipe));
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }
        }

        private static void Print(StreamReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                Console.WriteLine(line);
            }
        }

        private static bool IsOption(string arg)
        {
            return arg == "off" || arg == "log" || arg.StartsWith("type=") || arg.StartsWith("folder=");
        }

        private static string Option(string[] args, string name)
        {
            foreach (string arg in args)
            {
                if (arg.StartsWith(name))
                {
                    return arg.Substring(name.Length);
                }
            }
            return null;
        }

        private static bool Registered(StringCollection models, string model)
        {
            foreach (string entry in models)
            {
                // Entries are key=value lines; only the key is compared, case-sensitively.
                if (entry.Split('=')[0] == model)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// SaveFolder of UserSetting/Share/User in UserSetting.xml, as the engine reads it.
        /// </summary>
        private static string SaveFolder(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement user = doc.SelectSingleNode("UserSetting/Share/User") as XmlElement;
            string folder = user == null ? null : user.GetAttribute("SaveFolder");
            // A missing file, a missing element, or an empty or absent attribute yields null, so
            // the caller falls back to FaxRx.ini.
            return string.IsNullOrEmpty(folder) ? null : folder;
        }

        private static string Quote(string arg)
        {
            return "\"" + arg + "\"";
        }

        /// <summary>
        /// Each argument is wrapped in quotes so that empty ones keep their position; a null entry
        /// becomes an empty quoted argument.
        /// </summary>
        private static string Join(string[] args)
        {
            string[] quoted = new string[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                quoted[i] = Quote(args[i]);
            }
            return string.Join(" ", quoted);
        }
    }
}
