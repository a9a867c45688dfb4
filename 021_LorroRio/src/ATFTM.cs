/*
 * Builds "AT+FTM=<value>\r", stores it with Systemcommon.SetTXString and returns the bool from
 * parentClass.sendComand.ProcessWrite(status).
 */
#region

using System.Globalization;

#endregion

namespace LorroRio
{
    internal class ATFTM : ATSendCommand
    {
        private string TXstringATFTM = "AT+FTM={0}\r";

        public bool Send(int value, int status)
        {
            Systemcommon.SetTXString(string.Format(CultureInfo.CurrentCulture, TXstringATFTM, value));
            return parentClass.sendComand.ProcessWrite(status);
        }
    }
}
