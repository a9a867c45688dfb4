/*
 * Builds "AT+FBO=<flag>\r", stores it with Systemcommon.SetTXString and returns the bool from
 * parentClass.sendComand.ProcessWrite(status).
 */
#region

using System.Globalization;

#endregion

namespace LorroRio
{
    internal class ATFBO : ATSendCommand
    {
        public bool Send(int flag, int status)
        {
            string strTX;
            strTX = "AT+FBO={0}\r";
            Systemcommon.SetTXString(string.Format(CultureInfo.CurrentCulture, strTX, flag));
            return parentClass.sendComand.ProcessWrite(status);
        }
    }
}
