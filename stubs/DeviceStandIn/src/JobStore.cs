// Stand-in for a network printer/MFP (see Program.cs): its "paper output". Every job received (raw port or
// LPR) is stored as files NNNN-<kind>... in the jobs folder; a file appears under its final name only when
// the job is complete.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace DeviceStandIn
{
    public class JobStore
    {
        readonly object sync = new object();
        int last;

        public string Folder { get; }

        public JobStore(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
            last = Directory.GetFiles(Folder).Select(f => Regex.Match(Path.GetFileName(f), @"^(\d+)-"))
                            .Where(m => m.Success).Select(m => int.Parse(m.Groups[1].Value)).DefaultIfEmpty(0).Max();
        }

        public int NextNumber()
        {
            lock (sync) return ++last;
        }

        /// <summary>Writes the job file under a temporary name, then renames it.</summary>
        public string Save(int number, string name, byte[] data)
        {
            var safe = Regex.Replace(name, @"[^A-Za-z0-9._-]", "_");
            var final = Path.Combine(Folder, $"{number:D4}-{safe}");
            var tmp = Path.Combine(Folder, $".{number:D4}-{safe}.part");
            File.WriteAllBytes(tmp, data);
            if (File.Exists(final)) File.Delete(final);
            File.Move(tmp, final);
            return final;
        }
    }
}
