/*
 * Declares two entry points of a native help registration library, both taking an ANSI string with
 * the cdecl convention and returning nothing, so callers get no success indication.
 */
using System.Runtime.InteropServices;

namespace FendaTix
{
    public class RemoveRendatixHelp
    {
        [DllImport(@"RendatixHelpReg\SetBrHelpReg.dll", EntryPoint = "RemoveReg", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public extern static void RemoveReg(string section);

        [DllImport(@"RendatixHelpReg\SetBrHelpReg.dll", EntryPoint = "RemoveAutorunReg", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public extern static void RemoveAutorunReg(string filePath);
    }
}
