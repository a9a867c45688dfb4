/*
 * Reads /ModelIFKey= and /CompanyName= from the command line, checks that the key names one of the
 * device records RemoveBrMfInfo enumerates, and then removes what the product registered for that
 * device, printing each step's result and the records left. Uninstall reads the model name,
 * launcher folder and brand from the device record first, because the record itself is deleted at
 * the end. The driver and help steps run through Step, which reports and skips them when a native
 * module or program cannot be found, and any other exception ends the run. Main exits with 0 when
 * done, 1 on missing arguments and 2 for an unknown key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FendaTix;

namespace UninstallExample
{
    /// <summary>
    /// Does the part of the uninstaller that is not in the repo: started with the command line that
    /// the installer writes into the launcher file ([TOOL] Uninstall:
    /// /ModelIFKey="key" /CompanyName="company"), it runs 012's removal steps for that device,
    /// after the product packages themselves were removed, and prints what is left.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string modelIFKey = GetArgument(args, "/ModelIFKey=");
            string companyName = GetArgument(args, "/CompanyName=");
            if (string.IsNullOrEmpty(modelIFKey) || string.IsNullOrEmpty(companyName))
            {
                Console.WriteLine("usage: Uninstall.exe /ModelIFKey=\"<key>\" /CompanyName=\"<company>\"");
                return 1;
            }
            List<string> records = RemoveBrMfInfo.EnumrateModelIFKey() ?? new List<string>();
            // The key is matched without regard to case, so /ModelIFKey="abc" finds a record
            // stored as ABC. A null enumeration counts as no records and gives exit code 2.
            if (!records.Exists(record => string.Equals(record, modelIFKey, StringComparison.OrdinalIgnoreCase)))
            {
                Console.WriteLine("No device record " + modelIFKey);
                return 2;
            }
            Uninstall(modelIFKey, companyName, Console.Out);
            Console.WriteLine("Device records left: " + string.Join(", ", RemoveBrMfInfo.EnumrateModelIFKey() ?? new List<string>()));
            return 0;
        }

        public static void Uninstall(string modelIFKey, string companyName, TextWriter output)
        {
            RemoveBrMfInfo brMfInfo = new RemoveBrMfInfo(modelIFKey);
            string modelName = brMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.MODEL_NAME);
            string qualeNiaPath = brMfInfo.GetBrMfInfoStringValue(RemoveBrMfInfo.OpenConstants.QUALENIA_PATH);
            LogManager log = new LogManager("Uninstall", brMfInfo.GetBrMfInfoStringValue("OEM_Brand"));
            log.WriteLog("Uninstall " + modelIFKey + " (" + modelName + ", " + companyName + ")");

            // The launcher file is removed only when the record holds a folder for it.
            if (!string.IsNullOrEmpty(qualeNiaPath))
            {
                output.WriteLine("Launcher file " + Path.Combine(qualeNiaPath, modelIFKey + ".ini") + " removed: " + RemoveQualeNia.RemoveIniFile(modelIFKey, qualeNiaPath));
            }
            output.WriteLine("Control center entry removed: " + RemoveControlCenter4.RemoveModelIFRegistry(modelIFKey));
            Step(output, "Driver", () => output.WriteLine("Driver removed: " + RemoveDriver.RemovePnPDriver(modelIFKey)));
            Step(output, "Help registration", () => { RemoveRendatixHelp.RemoveReg(modelIFKey); output.WriteLine("Help registration removed"); });

            // Before the device record goes: the model's versions stay while another record has the same model.
            RemoveAppUpdate.RemoveInfo(companyName, modelName);
            output.WriteLine("Application versions of " + modelName + " updated");

            output.WriteLine("Installed features of the device removed: " + RemoveInstalledInformation.RemoveModelIFKey(companyName, modelIFKey));
            // When this company has no model keys left, its key is removed. When no company keys
            // remain either, the model list key goes too. A null list counts as empty.
            List<string> models = RemoveInstalledInformation.EnumrateModelIFKey(companyName);
            if (models == null || models.Count == 0)
            {
                RemoveInstalledInformation.RemoveCompanyKey(companyName);
                List<string> companies = RemoveInstalledInformation.EnumrateCompanyKey();
                if (companies == null || companies.Count == 0)
                {
                    RemoveInstalledInformation.RemoveModelListKey();
                }
            }
            // This comes last, so if an earlier step throws, the record stays, the key still
            // passes Main's check, and the uninstall can be run again.
            output.WriteLine("Device record removed: " + brMfInfo.RemoveModelIFKey());
            log.WriteLog("Uninstall " + modelIFKey + " done");
        }

        /// <summary>Steps that need a program or native module of the product: reported and skipped when it is missing.</summary>
        private static void Step(TextWriter output, string name, Action step)
        {
            try
            {
                step();
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException || e is System.ComponentModel.Win32Exception)
            {
                output.WriteLine(name + " skipped: " + e.Message);
            }
        }

        /// <summary>
        /// Returns the rest of the first argument that starts with key, ignoring case, with double
        /// quotes trimmed from both ends. For example, /modelifkey="K1" gives K1. Later duplicates
        /// are ignored, and null means the key is absent.
        /// </summary>
        private static string GetArgument(string[] args, string key)
        {
            foreach (string arg in args)
            {
                if (arg.StartsWith(key, StringComparison.OrdinalIgnoreCase))
                {
                    return arg.Substring(key.Length).Trim('"');
                }
            }
            return null;
        }
    }
}
