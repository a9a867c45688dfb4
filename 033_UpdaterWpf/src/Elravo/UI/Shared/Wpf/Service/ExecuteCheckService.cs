/*
 * Decides whether the program should stop, returning true unless the running assembly lies inside
 * the IpsFolder directory under the 32-bit Program Files folder.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Elravo.UI.Shared.Wpf.Service
{
    public static class ExecuteCheckService
    {
        private const string IpsFolder = @"Rendatix\iPrint&Scan\";

        public static bool HaveToAbort()
        {
            var testPath
                = System.IO.Path.Combine(Environment.GetFolderPath(
                    Environment.SpecialFolder.ProgramFilesX86), IpsFolder);

            // Both strings are uppercased, so this substring test ignores case.
            return !Assembly.GetExecutingAssembly().Location.ToUpper().Contains(testPath.ToUpper());
        }

    }
}
