/*
 * Deletes the INI file named after a model key from a given folder, returning true only when at
 * least one matching file was found and deleted; a missing folder or file gives false.
 */
using System.IO;

namespace FendaTix
{
    public class RemoveQualeNia
    {
        public static bool RemoveIniFile(string modelIFKey, string qualeNiaPath)
        {
            bool isRemove = false;

            if (Directory.Exists(qualeNiaPath))
            {
                string[] iniFilePaths = Directory.GetFiles(qualeNiaPath, modelIFKey + ".ini");
                if (iniFilePaths.Length > 0)
                {
                    foreach (string iniFilePath in iniFilePaths)
                    {
                        File.Delete(iniFilePath);
                    }

                    isRemove = true;
                }
            }

            return isRemove;
        }
    }
}
