/*
 * Reads and writes an INI file kept under the common application data folder, through the Win32
 * wide-character profile functions, and manages its access rights. The instance constructor fills
 * in the static file path, so the static helpers that read it only work once an instance exists.
 * Add, Del and Update each first convert an existing file without an FF FE byte-order mark to
 * UTF-16 so that the wide functions write Unicode text. Add records a Model entry and, when the
 * ImagePath section is empty, creates an ImagePath entry through Update. The two rename methods
 * read a whole section, rewrite matching keys or values and write every pair back. Access-control
 * helpers grant Everyone and Users rights on the folder and file, and grant delete rights when a
 * delete is refused.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace PCFAXRX
{
    public class IniFileOperator
    {
        /// <summary>
        /// Takes UTF-16 byte arrays rather than strings so that a null array can be passed through,
        /// which the API treats as "delete": a null value removes the key and a null key removes
        /// the section.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileStringW", CharSet = CharSet.Unicode)]
        public static extern bool WritePrivateProfileString(byte[] section, byte[] key, byte[] val, string filePath);

        /// <summary>
        /// Fills the buffer with "key=value" entries, each ended by a NUL, with an extra NUL after
        /// the last one; nsize counts characters, not bytes.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileSectionW", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileSection(string section, byte[] returnedString, int nsize, string filePath);

        [DllImport("shell32.dll")]
        private static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] System.Text.StringBuilder lpszPath, int nFolder, bool fCreate);

        private const string MODEL = "Model";
        private const string IMAGEPATH = "ImagePath";
        /// <summary>
        /// Static but assigned in the instance constructor, so it stays null until the first
        /// IniFileOperator is created.
        /// </summary>
        static string FaxiniPath;
        string ProgramDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
        
        public IniFileOperator()
        {
            FaxiniPath = ProgramDataPath + "\\PCFaxRx\\FaxRx.ini";            
        }

        /// <summary>
        /// A null string stays null, which keeps the API's delete behaviour; for example "Model"
        /// becomes its UTF-16LE bytes followed by two zero bytes.
        /// </summary>
        private static byte[] getBytes(string s)
        {
            // The W functions read up to a terminating NUL character.
            if (s != null)
                return Encoding.Unicode.GetBytes(s + "\0");
            return null;
        }

        //文件写入
        public static long WriteString(string section, string key, string value, string fileName)
        {
            // The API's return value is discarded and 1 is returned in every case.
            WritePrivateProfileString(getBytes(section), getBytes(key), getBytes(value), fileName);
            return 1;
        }

        /// <summary>
        /// Returns true only when the first two bytes are FF FE, the UTF-16LE mark that
        /// ConvertANSITOUNICODE writes. Throws if FaxiniPath is null or the file is missing, so
        /// callers check File.Exists first.
        /// </summary>
        public static bool IsUnicodeFile()
        {

            FileStream fsTest = new FileStream(FaxiniPath, FileMode.Open, FileAccess.Read);

            BinaryReader brTest = new BinaryReader(fsTest);

            // ReadBytes returns fewer than two bytes for a short file, which the Length check
            // below handles.
            byte[] bomTest = brTest.ReadBytes(2);
            brTest.Close();

            brTest.Dispose();

            fsTest.Close();

            fsTest.Dispose();

            if (bomTest.Length >= 2 && bomTest[0] == 0xff && bomTest[1] == 0xfe)
            {
                return true;

            }
            return false;
        }

        /// <summary>
        /// Re-encodes the file from the system default code page to UTF-16LE with a BOM, writing a
        /// ".tmp" file first and then replacing the original with it. Every exception is swallowed,
        /// so a failure leaves the file as it was or only partly converted.
        /// </summary>
        public static void ConvertANSITOUNICODE(string path)
        {
            try
            {
                List<string> originalLines = new List<string>();
                if (File.Exists(path))
                {
                    #region 先读取再 所有文件

                    FileStream fsRead = new FileStream(path, FileMode.Open, FileAccess.Read);

                    // Encoding.Default decodes each line using the machine's ANSI code page.
                    StreamReader sr = new StreamReader(fsRead, Encoding.Default);

                    while (!sr.EndOfStream)
                    {
                        originalLines.Add(sr.ReadLine());
                    }
                    sr.Close();
                    fsRead.Close();
                    fsRead.Dispose();

                    #endregion

                    FileStream fsWrite = new FileStream(path + ".tmp", FileMode.Create, FileAccess.ReadWrite);
                    // A StreamWriter using Encoding.Unicode writes the FF FE preamble that
                    // IsUnicodeFile looks for.
                    StreamWriter sw = new StreamWriter(fsWrite, Encoding.Unicode);
                    foreach (string line in originalLines)
                    {
                        sw.WriteLine(line);
                    }
                    sw.Close();
                    fsWrite.Close();
                    fsWrite.Dispose();

                    File.Delete(path);
                    File.Move(path + ".tmp", path);


                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Whatever CompanyName is passed in gets replaced: it becomes "Path", or the key of the
        /// first ImagePath entry if there is one. That name is then stored as the value of
        /// SectionName in Model. The directory and rights steps run before the empty-name check, so
        /// they happen even when false is returned.
        /// </summary>
        public bool Add(string SectionName, string CompanyName)
        {
            
            if (!Directory.Exists(ProgramDataPath + "\\PCFaxRx"))
            {
                Directory.CreateDirectory(ProgramDataPath + "\\PCFaxRx");
            }
            SetDirEveryone(ProgramDataPath + "\\PCFaxRx");
            if (SectionName.Equals(""))
            {
                return false;
            }

            if (File.Exists(FaxiniPath) && IsUnicodeFile() == false)
            {
                IniFileOperator.ConvertANSITOUNICODE(FaxiniPath);
                SetEveryone(FaxiniPath);
            }
            CompanyName = "Path";
            StringCollection ImagePathValues = IniFileOperator.GetINISection(FaxiniPath, IMAGEPATH);
            if (ImagePathValues.Count != 0)
            {
                // For an entry "X=D:\Images", Split('=')[0] gives "X", so the new Model entry
                // becomes SectionName=X.
                CompanyName = ImagePathValues[0].Split('=')[0];
            }
            if (IniFileOperator.WriteString(MODEL, SectionName, CompanyName, FaxiniPath) == 0)
            {
                return false;
            }
            SetEveryone(FaxiniPath);
            // An ImagePath entry is only created when the section is empty or missing, and it is
            // keyed by the name chosen above.
            if (!checkImagePathSectionExist())
            {
                System.Text.StringBuilder builder = new StringBuilder(260);
                if (SHGetSpecialFolderPath(IntPtr.Zero, builder, 46, false))
                {
                    // Appends a fixed subfolder to the special folder's path; the trailing
                    // backslash is stored as part of the value.
                    string path = builder.ToString() + "\\VelneZa\\PC-FAX Rx\\";
                    return this.Update(CompanyName, path);
                }
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Renames ImagePath keys that equal currentValue, ignoring case, and keeps their values.
        /// Each pass deletes any key named currentValue and then writes one pair back, so the old
        /// key is gone and every entry is written again.
        /// </summary>
        public void ChangeImagePathCompanyName(string filePath, string currentValue, string destValue)
        {
            string Section = IMAGEPATH;
            StringCollection imagepathValues = GetINISection(filePath, Section);
            List<string> Keys = new List<string>();
            List<string> Values = new List<string>();

            for (int i = 0; i < imagepathValues.Count; i++)
            {
                string[] values = imagepathValues[i].Split('=');
                if (values[0].ToLower() == currentValue.ToLower())
                    values[0] = destValue;
                Keys.Add(values[0]);
                Values.Add(values[1]);
            }

            for (int i = 0; i < Keys.Count; i++)
            {
                WriteString(Section, currentValue, null, filePath);
                WriteString(Section, Keys[i], Values[i], filePath);
            }
        }

        /// <summary>
        /// Works like the ImagePath rename, but it matches and replaces values instead of keys. For
        /// example, with currentValue "X" and destValue "Y", an entry "A=x" is written back as
        /// "A=Y".
        /// </summary>
        public void ChangeModelCompanyName(string filePath, string currentValue, string destValue)
        {
            string Section = MODEL;
            StringCollection modelValues = GetINISection(filePath, Section);
            List<string> Keys = new List<string>();
            List<string> Values = new List<string>();

            for (int i = 0; i < modelValues.Count; i++)
            {
                string[] values = modelValues[i].Split('=');
                if (values[1].ToLower() == currentValue.ToLower())
                    values[1] = destValue;
                Keys.Add(values[0]);
                Values.Add(values[1]);
            }

            for (int i = 0; i < Keys.Count; i++)
            {
                WriteString(Section, currentValue, null, filePath);
                WriteString(Section, Keys[i], Values[i], filePath);
            }
        }

        /// <summary>
        /// Deletes the listed files only when the Model section has no entries. Each delete failure
        /// is ignored.
        /// </summary>
        public void DeleteConfigFile(string filePath, List<string> FileNames)
        {
            StringCollection modelValues = GetINISection(filePath, MODEL);
            if (modelValues.Count == 0)
            {
                FileNames.ForEach(n => IgnoreAuthDelete(n));
            }
        }

        /// <summary>
        /// If a delete is refused, an allow-Delete rule for the World SID is added and the delete
        /// is retried once. Returns false when the retry or any other delete attempt fails, and
        /// true when the file is gone or was never there.
        /// </summary>
        private bool IgnoreAuthDelete(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch (UnauthorizedAccessException)
            {
                SecurityIdentifier account = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                AddFileSecurity(fileName, account, FileSystemRights.Delete, AccessControlType.Allow);
                try
                {
                    File.Delete(fileName);
                }
                catch
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Reads the file's ACL, adds the rule and writes the ACL back. Does nothing if the file
        /// does not exist.
        /// </summary>
        private void AddFileSecurity(string fileName, SecurityIdentifier account,
            FileSystemRights rights, AccessControlType controlType)
        {
            if (!File.Exists(fileName))
            {
                return;
            }
            FileSecurity fileSecurity = File.GetAccessControl(fileName);
            fileSecurity.AddAccessRule(new FileSystemAccessRule(account, rights, controlType));
            File.SetAccessControl(fileName, fileSecurity);
        }

        public static StringCollection GetINISection(string filename, string section)
        {
            StringCollection sectionValues = new StringCollection();
            // 32768 bytes hold 16384 UTF-16 characters, which is why half the length is passed as
            // the size.
            byte[] returnedString = new byte[32768];
            GetPrivateProfileSection(section, returnedString, returnedString.Length / 2, filename);
            // For a buffer holding "A=1\0B=2\0\0", the trailing NULs are trimmed and splitting on
            // NUL gives "A=1" and "B=2". A missing section yields an empty collection.
            string[] values = Encoding.Unicode.GetString(returnedString).ToString().TrimEnd('\0').Split(new string[] { "\0" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string value in values)
            {
                sectionValues.Add(value);
            }
            return sectionValues;
        }

        /// <summary>
        /// Passing a null value removes the SectionName key from Model; the rest of the section is
        /// left alone.
        /// </summary>
        public bool Del(string SectionName)
        {
            if (SectionName.Equals(""))
            {
                return false;
            }

            if (File.Exists(FaxiniPath) && IsUnicodeFile() == false)
            {
                IniFileOperator.ConvertANSITOUNICODE(FaxiniPath);
                SetEveryone(FaxiniPath);
            }

            if (IniFileOperator.WriteString(MODEL, SectionName, null, FaxiniPath) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Writes or overwrites the ImagePath entry CompanyName=ImagePath, and rejects an empty
        /// name.
        /// </summary>
        public bool Update(string CompanyName, string ImagePath)
        {

            if (CompanyName.Equals(""))
            {
                return false;
            }

            if (File.Exists(FaxiniPath) && IsUnicodeFile() == false)
            {
                IniFileOperator.ConvertANSITOUNICODE(FaxiniPath);
                SetEveryone(FaxiniPath);
            }

            if (IniFileOperator.WriteString(IMAGEPATH, CompanyName, ImagePath, FaxiniPath) == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool checkImagePathSectionExist()
        {
            byte[] returnedString = new byte[32768];
            GetPrivateProfileSection(IMAGEPATH, returnedString, returnedString.Length / 2, FaxiniPath);
            // The buffer starts zeroed and the API leaves it empty when the section has no
            // entries, so a non-zero first byte means at least one entry exists.
            if (returnedString[0] != 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Adds FullControl allow rules for Everyone and for Users to the file's ACL. Any failure,
        /// including a missing file, is silently ignored.
        /// </summary>
        private void SetEveryone(string path)
        {
            try
            {
                FileInfo theFileInfo = new FileInfo(path);
                FileSecurity fileSecurity = theFileInfo.GetAccessControl();
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                SecurityIdentifier users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                fileSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
                fileSecurity.AddAccessRule(new FileSystemAccessRule(users, FileSystemRights.FullControl, AccessControlType.Allow));
                theFileInfo.SetAccessControl(fileSecurity);
            }
            catch
            { }
        }

        /// <summary>
        /// These rules have no inheritance flags, so they apply only to the directory itself; the
        /// INI file gets its own rules through SetEveryone.
        /// </summary>
        private void SetDirEveryone(string path)
        {
            try
            {
                DirectoryInfo theDirInfo = new DirectoryInfo(path);
                DirectorySecurity dirSecurity = theDirInfo.GetAccessControl();
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                SecurityIdentifier users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                dirSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
                dirSecurity.AddAccessRule(new FileSystemAccessRule(users, FileSystemRights.FullControl, AccessControlType.Allow));
                theDirInfo.SetAccessControl(dirSecurity);
            }
            catch
            { }
        }

    }
}
