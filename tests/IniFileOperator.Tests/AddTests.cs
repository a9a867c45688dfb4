using System;
using System.IO;
using System.Text;
using Xunit;

namespace IniFileOperator.Tests
{
    public class AddTests
    {
        /// <summary>
        /// As the installer calls it: the model goes into [Model] of
        /// %ProgramData%\PCFaxRx\FaxRx.ini with the image path key, and [ImagePath] gets the
        /// default folder; the file is kept in UTF-16, also when a second model is added.
        /// </summary>
        [Fact]
        public void AddRegistersTheModelAndTheDefaultImagePath()
        {
            string ini = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "PCFaxRx", "FaxRx.ini");
            byte[] saved = File.Exists(ini) ? File.ReadAllBytes(ini) : null;
            try
            {
                File.Delete(ini);
                var op = new PCFAXRX.IniFileOperator();
                Assert.True(op.Add("MFC-FIRST", "Company"));
                Assert.True(op.Add("MFC-SECOND", "Company"));

                byte[] bytes = File.ReadAllBytes(ini);
                Assert.Equal(0xFF, bytes[0]);
                Assert.Equal(0xFE, bytes[1]);
                string text = Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2);
                Assert.Contains("MFC-FIRST=Path", text);
                Assert.Contains("MFC-SECOND=Path", text);
                Assert.Contains("[ImagePath]", text);
                Assert.Contains("Documents\\VelneZa\\PC-FAX Rx\\", text);
            }
            finally
            {
                if (saved != null)
                {
                    File.WriteAllBytes(ini, saved);
                }
            }
        }
    }
}
