/*
 * Checks how the fax history library copes with a damaged or locked history file. A truncated file
 * is reloaded from History_bk.xml in the same folder and then overwritten with that copy. A file
 * held open with no sharing loads as empty within five seconds. A record written while the file is
 * held raises IOException. Each test builds its own history in a fresh temp folder and deletes
 * that folder at the end.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using FaxHistoryManagerLib;
using Xunit;

namespace FaxHistoryManagerLib.Tests
{
    public class BackupTests
    {
        // A history file in a new temp folder, holding one received fax.
        static ModifyFaxHistory HistoryWithOneFax(out string dir, out string path)
        {
            dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            path = Path.Combine(dir, "History.xml");
            var modify = new ModifyFaxHistory(path);
            modify.WriteHistory(new FaxItem("2026/12/13 10:00", "0123", "PC", "fax1.tif", true, false,
                new List<string> { "p1.tif" }, 1, "TIFF", "12KB", dir, ""));
            return modify;
        }

        [Fact]
        public void CorruptHistoryLoadsFromTheBackupAndIsRestored()
        {
            var modify = HistoryWithOneFax(out string dir, out string path);
            // After the main file is damaged, the reload must still find two items, this one with
            // its flag true, so both records have to come from the backup file.
            modify.WriteHistory(new FaxItem("2026/12/13 11:00", "0456", "PC", "fax2.tif", true, true,
                new List<string> { "q1.tif" }, 1, "TIFF", "5KB", dir, ""));
            string backup = Path.Combine(dir, "History_bk.xml");
            // Cuts the main file off inside its root element so it no longer parses as XML.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><FaxHistorys");

            var loader = new FaxHistoryManager();

            Assert.Equal(2, loader.InitHistory(path));
            Assert.Equal("fax2.tif", loader.Manager.History[1].Filename);
            Assert.True(loader.Manager.History[1].Flag);
            // The main file ends with the same text as the backup, which shows the load rewrote it
            // from the copy.
            Assert.Equal(File.ReadAllText(backup), File.ReadAllText(path));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void LockedHistoryLoadsAsEmptyInsteadOfWaitingForever()
        {
            HistoryWithOneFax(out string dir, out string path);

            // FileShare.None makes every other open of the file fail until this block ends.
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                var load = Task.Run(() => new FaxHistoryManager().InitHistory(path));
                // The load runs on another task, so a hang shows up as a failed Wait after 5000 ms
                // instead of a stuck test run.
                Assert.True(load.Wait(5000));
                Assert.Equal(0, load.Result);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void NewRecordThatCannotBeWrittenToALockedHistoryThrows()
        {
            var modify = HistoryWithOneFax(out string dir, out string path);

            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.Throws<IOException>(() => modify.WriteHistory(new FaxItem("2026/12/13 11:00", "0456", "PC", "fax2.tif", true, false,
                    new List<string> { "q1.tif" }, 1, "TIFF", "5KB", dir, "")));
            }
            Directory.Delete(dir, true);
        }
    }
}
