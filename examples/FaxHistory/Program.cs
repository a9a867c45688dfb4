using System;
using System.Collections.Generic;
using System.IO;
using FaxHistoryManagerLib;

namespace FaxHistoryExample
{
    /// <summary>
    /// The missing caller of FaxHistoryManager (the PC-FAX receive front end).
    /// FaxHistoryExample.exe &lt;history.xml&gt; add : adds the entries of two received faxes, saves,
    ///   reloads and lists them, then marks the first one read (which also writes &lt;name&gt;_bk.xml).
    /// FaxHistoryExample.exe &lt;history.xml&gt; : loads and lists the history.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string path = Path.GetFullPath(args[0]);
            if (args.Length > 1 && args[1] == "add")
            {
                string folder = Path.GetDirectoryName(path);
                var manager = new FaxHistoryManager();
                manager.InitHistory(path);
                manager.AddNewFaxItem(new FaxItem("2026/12/13 09:41:07", "0312345678", "PC-FAX", "FAX_20261213094107.tif", true, false,
                    new List<string> { "FAX_20261213094107_1.tif", "FAX_20261213094107_2.tif" }, 2, "TIFF", "48KB", folder, ""));
                manager.AddNewFaxItem(new FaxItem("2026/12/13 10:02:55", "0598765432", "PC-FAX", "FAX_20261213100255.tif", true, true,
                    new List<string> { "FAX_20261213100255_1.tif" }, 1, "TIFF", "21KB", folder, ""));
                manager.SaveFile(path);
                Console.WriteLine("saved {0}", path);
                list(path);

                var modify = new ModifyFaxHistory(path);
                modify.ModifyAttribute(string.Format("FaxHistorys/HistoryManager/FaxItem[@Filename='FAX_20261213094107.tif']/User[@Name='{0}']",
                    Environment.UserName), XMLNodeConst.UnRead, bool.FalseString);
                Console.WriteLine("marked FAX_20261213094107.tif read");
            }
            list(path);
        }

        private static void list(string path)
        {
            var manager = new FaxHistoryManager();
            Console.WriteLine("{0} entries in {1}", manager.InitHistory(path), path);
            foreach (var item in manager.Manager.History)
            {
                Console.WriteLine("  {0} from {1} to {2}: {3}, {4} page(s) {5} {6} in {7}, {8}{9}, images {10}",
                    item.ReceiveTime, item.Sender, item.Receiver, item.Filename, item.PageCount, item.FileType, item.DataSize,
                    item.Savefolder, item.UnRead ? "unread" : "read", item.Flag ? ", flagged" : "", string.Join(" ", item.ImageList));
            }
        }
    }
}
