/*
 * Builds "AT+FET=<flag>\r" from a static format string, stores it with Systemcommon.SetTXString
 * and returns ProcessWrite(status)'s result.
 */
#region

using System.Globalization;

#endregion

namespace LorroRio
{
    internal class ATFET : ATSendCommand
    {
        private static string TXstringATFET = "AT+FET={0}\r";

        public bool Send(int flag, int status)
        {
            Systemcommon.SetTXString(string.Format(CultureInfo.CurrentCulture, TXstringATFET, flag));
            return parentClass.sendComand.ProcessWrite(status);
        }
    }
}
