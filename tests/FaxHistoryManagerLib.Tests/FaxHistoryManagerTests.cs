/*
 * Round-trips fax records through FaxHistoryManager. Records added after InitHistory and saved
 * with SaveFile come back from a fresh manager in the same order with the same fields. A save of
 * text that XML cannot hold throws InvalidOperationException. Each test works in its own temp
 * folder.
 */
using System.Collections.Generic;
using System.IO;
using FaxHistoryManagerLib;
using Xunit;

namespace FaxHistoryManagerLib.Tests
{
    public class FaxHistoryManagerTests
    {
        [Fact]
        public void SavedHistoryLoadsBackWithTheSameEntries()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "History.xml");
            var saver = new FaxHistoryManager();
            // InitHistory is called on a path where no file exists yet; only the later SaveFile
            // creates it.
            saver.InitHistory(path);
            saver.AddNewFaxItem(new FaxItem("2026/12/13 10:00", "0123", "PC", "fax1.tif", false, true,
                new List<string> { "p1.tif", "p2.tif" }, 2, "TIFF", "12KB", dir, "7"));
            saver.AddNewFaxItem(new FaxItem("2026/12/13 11:00", "0456", "PC", "fax2.tif", true, false,
                new List<string> { "q1.tif" }, 1, "TIFF", "5KB", dir, ""));
            saver.SaveFile(path);

            var loader = new FaxHistoryManager();
            Assert.Equal(2, loader.InitHistory(path));
            FaxItem first = loader.Manager.History[0];
            // Compares four fields at once as a tuple; the non-empty UploadStatusId "7" checks
            // that a set status survives the save.
            Assert.Equal(("fax1.tif", "0123", 2, "7"), (first.Filename, first.Sender, first.PageCount, first.UploadStatusId));
            Assert.Equal(new[] { "p1.tif", "p2.tif" }, first.ImageList);
            // The constructor's fifth and sixth arguments come back as UnRead and Flag: false and
            // true here, true and false on the second item.
            Assert.False(first.UnRead);
            Assert.True(first.Flag);
            FaxItem second = loader.Manager.History[1];
            Assert.Equal("fax2.tif", second.Filename);
            Assert.Equal(new[] { "q1.tif" }, second.ImageList);
            Assert.True(second.UnRead);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SaveThatCannotBeWrittenThrows()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "History.xml");
            var saver = new FaxHistoryManager();
            saver.InitHistory(path);
            // A sender name cut in the middle of a surrogate pair cannot be written as XML.
            saver.AddNewFaxItem(new FaxItem("2026/12/13 10:00", "Office \ud83d", "PC", "fax1.tif", true, false,
                new List<string> { "p1.tif" }, 1, "TIFF", "12KB", dir, ""));

            // SaveFile has to pass the writer's error out rather than finish quietly, and that is
            // what Throws checks.
            Assert.Throws<System.InvalidOperationException>(() => saver.SaveFile(path));
            Directory.Delete(dir, true);
        }
    }
}
