/*
 * Sends either an AT+FDIS setting chosen from the configured page type or the "AT+FDIS=?" query.
 * Both go through the shared transmit string and the parent's ProcessWrite, whose result is
 * returned.
 */
#region


#endregion

namespace LorroRio
{
    internal class ATFDIS : ATSendCommand
    {
        public bool Send(int status)
        {
            string DisCommand = string.Empty;
            // A4, B4 and A3 differ only in the third value (0, 1 and 2), and any other page type
            // gets the A3 string.
            switch (parentClass.TopClass.faxsetting.PageType)
            {
                case FaxPageType.A4:
                    DisCommand = "AT+FDIS=1,5,0,2,0,0,0,2\r";
                    break;
                case FaxPageType.B4:
                    DisCommand = "AT+FDIS=1,5,1,2,0,0,0,2\r";
                    break;
                case FaxPageType.A3:
                    DisCommand = "AT+FDIS=1,5,2,2,0,0,0,2\r";
                    break;
                default:
                    DisCommand = "AT+FDIS=1,5,2,2,0,0,0,2\r";
                    break;
            }
            Systemcommon.SetTXString(DisCommand);
            return parentClass.sendComand.ProcessWrite(status);
        }

        public bool SendQuery(int status)
        {
            Systemcommon.SetTXString("AT+FDIS=?\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
    }
}
