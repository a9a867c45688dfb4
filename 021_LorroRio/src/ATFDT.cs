/*
 * Sends "AT+FDT\r" through the shared transmit string and returns ProcessWrite's result.
 */
#region


#endregion

namespace LorroRio
{
    internal class ATFDT : ATSendCommand
    {
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+FDT\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
    }
}
