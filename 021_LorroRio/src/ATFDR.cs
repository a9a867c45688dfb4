/*
 * Sends "AT+FDR\r" and sets ClassTwo.resFlg, which lets ATFDRResult record one following +FDCS:
 * line.
 */
#region


#endregion

namespace LorroRio
{
    internal class ATFDR : ATSendCommand
    {
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+FDR\r");
            ClassTwo.resFlg = true;
            return parentClass.sendComand.ProcessWrite(status);
        }
    }
}
