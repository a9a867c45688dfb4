using System.Globalization;

namespace LorroRio
{
    /// <summary>
    /// AT+FCLASS: puts the modem in the fax class of the settings.
    /// </summary>
    internal class ATCLASS : ATSendCommand
    {
        public bool Send(int status)
        {
            string cls = "2";
            switch (parentClass.TopClass.faxsetting.ClassType)
            {
                case FaxClassType.One:
                    cls = "1";
                    break;
                case FaxClassType.Twoz:
                    cls = "2.0";
                    break;
            }
            Systemcommon.SetTXString("AT+FCLASS=" + cls + "\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
    }

    /// <summary>
    /// ATDT: dials the fax number of the settings.
    /// </summary>
    internal class ATDT : ATSendCommand
    {
        public bool Send(int status)
        {
            Systemcommon.SetTXString(string.Format(CultureInfo.InvariantCulture, "ATDT{0}\r", parentClass.TopClass.faxsetting.FaxNumber));
            return parentClass.sendComand.ProcessWrite(status);
        }
    }

    /// <summary>
    /// ATA: answers the call.
    /// </summary>
    internal class ATA : ATSendCommand
    {
        public bool Send(int status)
        {
            Systemcommon.SetTXString("ATA\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
    }
}
