/*
 * A scope object that turns off WOW64 file-system redirection for the calling thread on a 64-bit
 * OS. Dispose turns it back on, so use it in a using block.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace QualeNia.Model
{
    public class Wow64Redirection : IDisposable
    {
        /// <summary>
        /// Holds the value that Wow64Disable returns, which Wow64Revert needs to restore
        /// redirection.
        /// </summary>
        private IntPtr ptr;

        [DllImport("kernel32.dll")]
        public static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

        [DllImport("kernel32.dll")]
        public static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);

        public Wow64Redirection()
        {
            //Only 64bit OS
            if (Environment.Is64BitOperatingSystem)
            {
                this.ptr = new IntPtr();
                Wow64DisableWow64FsRedirection(ref ptr);
            }
        }

        public void Dispose()
        {
            if (ptr != null)
            {
                Wow64RevertWow64FsRedirection(this.ptr);
            }
        }
    }
}
