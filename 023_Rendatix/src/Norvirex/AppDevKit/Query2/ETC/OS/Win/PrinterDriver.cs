/*
 * Declares an internal class with no members, so it carries no state or behavior.
 */
using Microsoft.Win32;

namespace Norvirex.AppDevKit.Query2.ETC.OS.Win
{
    class PrinterDriver
    {
    }
}
