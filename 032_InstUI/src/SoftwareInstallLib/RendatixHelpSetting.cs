/*
 * Passes help-registration calls through to the native SetBrHelpReg.dll, loaded from a relative
 * path, using ANSI strings and the cdecl convention; the public wrappers only forward their
 * arguments.
 */
using System.Runtime.InteropServices;

namespace SoftwareInstallLib
{
    public class RendatixHelpSetting
    {
        [DllImport("SupportModules\\BrHelp\\SetBrHelpReg.dll", EntryPoint = "WriteReg", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void WriteReg(string sectionName, string modelName, string modelPara);

        [DllImport("SupportModules\\BrHelp\\SetBrHelpReg.dll", EntryPoint = "WriteAutorunReg", SetLastError = true, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void WriteAutorunReg(string filePath);

        public static void WriteRendatixHelpReg(string modelIFKey, string modelName, string bscModelParam)
        {
            // The section name sent to the DLL is the model key, followed by the model name and
            // the BSC model parameter.
            WriteReg(modelIFKey, modelName, bscModelParam);
        }

        public static void SetAutorunReg(string filePath)
        {
            WriteAutorunReg(filePath);
        }
    }
}
