/*
 * Exercises the log collector's JSON entry and rotate manager in-process, with the App.config
 * limits of this project. xUnit builds a new instance for each test, so each test gets its own
 * temp directory, which Dispose deletes with its contents. Malformed JSON must become an error
 * entry instead of an exception. Clear is checked against the count and age limits. The last test
 * calls rotate, collect, upload and remove in that order, and expects the rotated file to remain
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using Lanranix.BfLog.FenmeVik.Managers.LogFile;
using Lanranix.BfLog.FenmeVik.Models.Log;
using Xunit;

namespace Lanranix.BfLog.FenmeVik.Tests
{
    // In-process rules of the collector, with the settings of this project's App.config.
    public class LogFileTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so concurrent runs never share a
        /// directory.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "bflogtest_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // The guard matters because the JSON test never creates the directory but still gets
            // Dispose.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void BadJsonBecomesTheLoggersErrorEntry()
        {
            var log = new JsonLog("{not json");

            Assert.Equal("JsonParseError", log["error.subCategory"]);
            Assert.Equal("99", log["error.code"]);
            Assert.Equal("BfLogProducer", log["common.appId"]);
            // The category is checked only in the serialized form, as the indexer is not asked for
            // it.
            Assert.Contains("\"error.category\":\"LibError\"", log.ToJson());
        }

        [Fact]
        public void ClearKeepsTheNewestBackupsAndDropsOldOnes()
        {
            Directory.CreateDirectory(dir);
            var target = Path.Combine(dir, "bflog.log");
            File.WriteAllText(target, "current\r\n");
            string[] names = { "bflog.log.1", "bflog.log.2", "bflog.log.3", "bflog.log.4" };
            // Every backup is written now with a fresh timestamp, so only the one set back below
            // is old enough for the age rule.
            foreach (var name in names) File.WriteAllText(Path.Combine(dir, name), "x\r\n");
            // file_remainingHours is 1: the newest file is two hours old.
            File.SetLastWriteTime(Path.Combine(dir, "bflog.log.4"), DateTime.Now.AddHours(-2));

            // Expected outcome: of .1 to .4, the two newest by count are .3 and .4, and .4 then
            // falls to the one-hour age limit.
            new RotateManager(target).Clear();

            // file_maxRotateBackups is 2: .1 and .2 go by count, .4 by age; the current file stays.
            Assert.Equal(new[] { "bflog.log", "bflog.log.3" },
                Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void RotatedFilesStayWhenTheUploadFails()
        {
            Directory.CreateDirectory(dir);
            var target = Path.Combine(dir, "bflog.log");
            File.WriteAllText(target, "{\"a\":\"1\"}\r\n");
            var rotate = new RotateManager(target);
            // The target is renamed with a numeric suffix; no new current file is created, as the
            // assertions below show.
            rotate.Rotate();

            var files = rotate.CollectUploadableFiles();
            new Lanranix.BfLog.FenmeVik.Managers.Common.UploadManager(files).Upload("client");
            // The assertions expect this call to leave the rotated file in place after the upload
            // call.
            rotate.RemoveUploadedFiles();

            Assert.False(File.Exists(target));
            // Assert.Single both checks that exactly one file remains and returns its path.
            var rotated = Assert.Single(Directory.GetFiles(dir));
            Assert.StartsWith(target + ".", rotated);
            // The content must survive rotation byte for byte, CRLF included.
            Assert.Equal("{\"a\":\"1\"}\r\n", File.ReadAllText(rotated));
        }
    }
}
