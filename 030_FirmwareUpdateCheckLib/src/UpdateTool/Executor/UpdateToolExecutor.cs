/*
 * Starts the tool directly, without the shell, and blocks the calling thread until the process
 * exits, returning its exit code.
 */
using System.Diagnostics;

namespace FirmwareUpdateCheckLib.UpdateTool.Executor
{
    /// <summary>
    /// アップデートツールのプロセスを起動して終了を待つ
    /// </summary>
    internal static class UpdateToolExecutor
    {
        public static int Execute(string path, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(path, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
