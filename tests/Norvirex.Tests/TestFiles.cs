/*
 * Creates throwaway inputs for tests. Folder makes a new, uniquely named temp folder, and its
 * result is the dir that Page and Cache take. Page draws a white image with a black strip along
 * the top and a black bar in the middle. Cache creates a "cache" subfolder through
 * Current.FileSystem. Read drains a read stream into a byte array, and NoCallback ignores progress
 * and alive notices.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Norvirex.Common;
using Norvirex.Environment;
using Norvirex.IO;

namespace Norvirex.Tests
{
    /// <summary>
    /// Page images made for a test: a black frame and a black bar on white, in a temp folder.
    /// </summary>
    public static class TestFiles
    {
        public static string Folder()
        {
            // The GUID in "N" form (32 hex digits, no dashes) keeps folders of repeated or
            // parallel runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "norvirex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Page(string dir, string name, ImageFormat format, int width = 400, int height = 300)
        {
            string file = Path.Combine(dir, name);
            using (var bmp = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 0, 0, width, 20);
                // The bar starts a quarter of the way across and halfway down, spans half the
                // width and is 40 high. At the default 400x300 it covers x 100 to 300 and y 150 to
                // 190, under a top strip 20 high.
                g.FillRectangle(Brushes.Black, width / 4, height / 2, width / 2, 40);
                bmp.Save(file, format);
            }
            return file;
        }

        public static IBrDirectoryInfo Cache(string dir)
        {
            IBrDirectoryInfo cache = Current.FileSystem.CreateBrDirectoryInfo(Path.Combine(dir, "cache"));
            cache.Create();
            return cache;
        }

        public static byte[] Read(IBrReadStream stream)
        {
            var output = new MemoryStream();
            var buffer = new byte[8192];
            int read;
            // Loops until Read returns 0. A read may fill less than the buffer, so only the count
            // read is copied each time.
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, read);
            }
            return output.ToArray();
        }
    }

    internal sealed class NoCallback : IBrProcessCallback
    {
        public void OnUpdateProcessProgress(int progress, int page = 0) { }
        public void OnNotifyProcessAlive() { }
    }
}
