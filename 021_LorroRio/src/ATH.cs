/*
 * Builds "ATH<hangup_flag>\r", stores it with Systemcommon.SetTXString and returns the bool from
 * parentClass.sendComand.ProcessWrite(status).
 */
#region

using System.Globalization;

#endregion

namespace LorroRio
{
    internal class ATH : ATSendCommand
    {
        public bool Send(int hangup_flag, int status)
        {
            string strTX;
            strTX = "ATH{0}\r";
            Systemcommon.SetTXString(string.Format(CultureInfo.CurrentCulture, strTX, hangup_flag));
            return parentClass.sendComand.ProcessWrite(status);
        }
    }
}
