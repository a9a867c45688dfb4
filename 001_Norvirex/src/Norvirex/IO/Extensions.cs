/*
 * Adds a lookup to IBrDirectoryInfo that scans GetFiles for the first exact, case-sensitive
 * filename match, returning null when none exists.
 */
namespace Norvirex.IO
{
    static class Extensions
    {
        public static IBrFileInfo GetFile(this IBrDirectoryInfo dir, string filename)
        {
            foreach (var file in dir.GetFiles())
            {
                if (file.GetFileName().Equals(filename))
                {
                    return file;
                }
            }
            return null;
        }
    }
}
