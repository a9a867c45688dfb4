/*
 * Builds AT command strings for a fax device and writes them through a shared sender, with one
 * small class per command. Each Send first passes its text to a static Systemcommon setter, then
 * returns parentClass.sendComand.ProcessWrite(status). ProcessWrite receives only status, so any
 * link between the text and the write runs through Systemcommon, and the setter is always called
 * first. Most commands are fixed strings; others splice an integer argument, the page type or a
 * journal number into the text. The query, receive-off and start commands use a fixed form over
 * USB, and otherwise append the PC name with an explicit byte count in a chosen encoding.
 */
using System;
using System.Globalization;


namespace LorroRio
{
    /// <summary>
    /// Sends a fixed command with no argument. The result, like that of every fixed-string sender
    /// below, is ProcessWrite's boolean for the given status.
    /// </summary>
    internal class ATBR2015APLISUPPORT : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BR2015APLISUPPORT\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXCHARCODE : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRFAXCHARCODE\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXFROMNAMECHARCODE : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRFAXFROMNAMECHARCODE\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXFROMDATA : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRFAXFROMDATA\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion
    }

    internal class ATBRFAXJOURNALCHARCODE : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRFAXJOURNALCHARCODE\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXJOURNALDATA : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            string TXstring = "AT+BRFAXJOURNALDATA{0}\r";

            // RXJournalNumCord is placed straight after the command name with no separator, so a
            // value that formats as 3 gives "AT+BRFAXJOURNALDATA3\r".
            TXstring = string.Format(CultureInfo.CurrentCulture, TXstring, parentClass.TopClass.faxJobInfo.RXJournalNumCord);
            Systemcommon.SetTXString(TXstring);

            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXJOURNALFOOTER : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRFAXJOURNALFOOTER\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXJOURNALNUMOFRECORD : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRFAXJOURNALNUMOFRECORD\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXJOURNALTITLE : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRFAXJOURNALTITLE\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXQUERY_NOTSEND : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            // Unlike ATBRFAXQUERY, this variant always sends the fixed "000" form, whatever the
            // connection type.
            Systemcommon.SetTXString("AT+BRFAXQUERY_NOTSEND000\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion
    }

    internal class ATBRFAXQUERY : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            String TXstring = "AT+BRFAXQUERY000\r";


            // Only WinUsb and Usb take the fixed form without a PC name; every other connection
            // type takes the name branch.
            if (parentClass.TopClass.faxsetting.ConnectType == FaxConnectType.WinUsb ||
                parentClass.TopClass.faxsetting.ConnectType == FaxConnectType.Usb)
            {
                Systemcommon.SetTXString(TXstring);

            }
            else
            {
                String name = parentClass.TopClass.faxsetting.PcName;

                int byte_count = 0;
                // The count is measured in the encoding the text will be sent in: UTF-8 when
                // CharCode is Utf8, otherwise Encoding.Default. A two-character CJK name, for
                // example, counts 6 bytes in UTF-8. Only the name is counted, not the whole
                // command.
                if ((ZenreNia.CharRecode)ZenreNia.SnmpServer.CharCode == ZenreNia.CharRecode.Utf8)
                {
                    byte_count = System.Text.Encoding.UTF8.GetByteCount(name);
                }
                else
                {
                    byte_count = System.Text.Encoding.Default.GetByteCount(name);
                }

                // Convert.ToInt32("D", 16) is 13, the same value the sibling classes write as
                // 0x0D. A 13-byte name such as "ABCDEFGHIJKLM" therefore has its count sent as
                // 0x7D (125), while shorter or longer names keep their real count.
                int length = Convert.ToInt32("D", 16);
                if (byte_count == length)   //0D エラー回避用
                {
                    byte_count = 0x7D;
                }

                string TXstring2 = "AT+BRFAXQUERY1{0}\r";

                // The name follows the "1" flag, so "PC01" gives "AT+BRFAXQUERY1PC01\r", and the
                // count passed alongside it stays 4.
                TXstring2 = string.Format(CultureInfo.CurrentCulture, TXstring2, name);

                if ((ZenreNia.CharRecode)ZenreNia.SnmpServer.CharCode == ZenreNia.CharRecode.Utf8)
                {
                    // The UTF-8 path hands both the formatted text and the name's byte count to
                    // SetTXStringUTF8.
                    Systemcommon.SetTXStringUTF8(TXstring2, byte_count);
                }
                else
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(10);
                    // Reads the system default ANSI code page number from locale info into a
                    // 10-character buffer. int.Parse throws a FormatException if the buffer does
                    // not hold a plain integer.
                    Systemcommon.GetLocaleInfo(Systemcommon.GetSystemDefaultLCID(), Systemcommon.LOCALE_IDEFAULTANSICODEPAGE, sb, 10);
                    int nCode = int.Parse(sb.ToString());

                    // The count was measured with Encoding.Default, while the text is written with
                    // code page nCode. The two agree only when Encoding.Default matches that code
                    // page.
                    Systemcommon.SetTxCodeString(TXstring2, nCode, byte_count);
                }
            }

            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXRECEIVEDATEANDTIME : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRFAXRECEIVEDATEANDTIME\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXRECEIVEOFF : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            // The fixed form carries four zeros, one more than the query and start commands.
            String TXstring = "AT+BRFAXRECEIVEOFF0000\r";


            if (parentClass.TopClass.faxsetting.ConnectType == FaxConnectType.WinUsb ||
               parentClass.TopClass.faxsetting.ConnectType == FaxConnectType.Usb)
            {
                Systemcommon.SetTXString(TXstring);

            }
            else
            {
                // As with the query command, a count of 13 bytes is swapped for 0x7D so the
                // length field never holds 0x0D.
                String name = parentClass.TopClass.faxsetting.PcName;

                int byte_count = 0;
                if ((ZenreNia.CharRecode)ZenreNia.SnmpServer.CharCode == ZenreNia.CharRecode.Utf8)
                {

                    byte_count = System.Text.Encoding.UTF8.GetByteCount(name);
                }
                else
                {
                    byte_count = System.Text.Encoding.Default.GetByteCount(name);
                }

                // The same 13-byte check as in the query command, written here as a hex literal.
                if (byte_count == 0x0D)   //0D エラー回避用
                {
                    byte_count = 0x7D;
                }

                string TXstring2 = "AT+BRFAXRECEIVEOFF1{0}\r";

                // The PC name follows the "1" flag in the same layout as the query command. For
                // "PC01" the text is "AT+BRFAXRECEIVEOFF1PC01\r" with a count of 4.
                TXstring2 = string.Format(CultureInfo.CurrentCulture, TXstring2, name);
                if ((ZenreNia.CharRecode)ZenreNia.SnmpServer.CharCode == ZenreNia.CharRecode.Utf8)
                {
                    Systemcommon.SetTXStringUTF8(TXstring2, byte_count);
                }
                else
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(10);
                    // The same code-page lookup as the query command; it fails the same way on an
                    // unparsable buffer.
                    Systemcommon.GetLocaleInfo(Systemcommon.GetSystemDefaultLCID(), Systemcommon.LOCALE_IDEFAULTANSICODEPAGE, sb, 10);
                    int nCode = int.Parse(sb.ToString());

                    Systemcommon.SetTxCodeString(TXstring2, nCode, byte_count);
                }
            }

            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXSTART : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            string TXstring = "AT+BRFAXSTART000\r";
            // The connection test and the name encoding repeat the query command. Only the command
            // name and the "000" fixed form differ.
            if (parentClass.TopClass.faxsetting.ConnectType == FaxConnectType.WinUsb ||
               parentClass.TopClass.faxsetting.ConnectType == FaxConnectType.Usb)
            {
                Systemcommon.SetTXString(TXstring);

            }
            else
            {
                String name = parentClass.TopClass.faxsetting.PcName;

                int byte_count = 0;
                if ((ZenreNia.CharRecode)ZenreNia.SnmpServer.CharCode == ZenreNia.CharRecode.Utf8)
                {
                    byte_count = System.Text.Encoding.UTF8.GetByteCount(name);
                }
                else
                {
                    byte_count = System.Text.Encoding.Default.GetByteCount(name);
                }

                // As with the receive-off command, a 13-byte name's count is swapped for 0x7D.
                if (byte_count == 0x0D)   //0D エラー回避用
                {
                    byte_count = 0x7D;
                }
                string TXstring2 = "AT+BRFAXSTART1{0}\r";

                // For the name "PC01" this yields "AT+BRFAXSTART1PC01\r", sent with a count of 4
                // unless the name is exactly 13 bytes.
                TXstring2 = string.Format(CultureInfo.CurrentCulture, TXstring2, name);

                if ((ZenreNia.CharRecode)ZenreNia.SnmpServer.CharCode == ZenreNia.CharRecode.Utf8)
                {
                    Systemcommon.SetTXStringUTF8(TXstring2, byte_count);
                }
                else
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(10);
                    Systemcommon.GetLocaleInfo(Systemcommon.GetSystemDefaultLCID(), Systemcommon.LOCALE_IDEFAULTANSICODEPAGE, sb, 10);
                    int nCode = int.Parse(sb.ToString());

                    Systemcommon.SetTxCodeString(TXstring2, nCode, byte_count);
                }
            }

            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRFAXSTART_NOTSEND : ATSendCommand
    {
        #region publicメソッド

        public bool Send(int status)
        {
            // Always the fixed "000" form; it never reads the connection type or the PC name.
            Systemcommon.SetTXString("AT+BRFAXSTART_NOTSEND000\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRSTATIONIDFAXNUMBER : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRSTATIONIDFAXNUMBER\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRSTATIONIDNAMECHARCODE : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRSTATIONIDNAMECHARCODE\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRSTATIONIDNAMEDATA : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRSTATIONIDNAMEDATA\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATBRTIMEZONE : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            Systemcommon.SetTXString("AT+BRTIMEZONE\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATDC2 : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            // Sends the single byte 0x12 through the byte-array overload. Unlike every other
            // command here, it has no carriage return.
            Byte[] TXstring = { 0x12 };
            Systemcommon.SetTXString(TXstring);
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATE : ATSendCommand
    {
        #region フィールド
        /// <summary>
        /// The format template is kept in an instance field rather than a local. The argument fills
        /// the single placeholder after "ATE".
        /// </summary>
        String TXstringATE = "ATE{0}\r";
        #endregion

        #region publicメソッド
        public bool Send(int echo_keybord_input, int status)
        {
            // An argument of 0 gives "ATE0\r". The integer is formatted with CurrentCulture, as in
            // every parameterised command here.
            string TXstring = string.Format(CultureInfo.CurrentCulture, TXstringATE, echo_keybord_input);
            Systemcommon.SetTXString(TXstring);
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATF : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            // A fixed multi-setting string sent as one command; no argument alters it.
            Systemcommon.SetTXString("ATQ0V1E0&D2X4S0=0S7=55\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATFCR : ATSendCommand
    {
        #region publicメソッド
        public bool Send(Int32 flag, int status)
        {
           string TXstring = "AT+FCR={0}\r";

            // The flag follows "=", so 1 gives "AT+FCR=1\r".
            Systemcommon.SetTXString(string.Format(CultureInfo.CurrentCulture, TXstring, flag));
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATFIS : ATSendCommand
    {
        #region publicメソッド

        public bool Send(int status)
        {
            String TXstring = String.Empty;

            // Only the third parameter changes: 0 for A4, 1 for B4, 2 for A3. Any other page type
            // falls to default, which sends the A3 string.
            switch (parentClass.TopClass.faxsetting.PageType)
            {
                case FaxPageType.A4:
                    TXstring = "AT+FIS=1,5,0,2,0,0,0,2\r";
                    break;
                case FaxPageType.B4:
                    TXstring = "AT+FIS=1,5,1,2,0,0,0,2\r";
                    break;
                case FaxPageType.A3:
                    TXstring = "AT+FIS=1,5,2,2,0,0,0,2\r";
                    break;
                default:
                    TXstring = "AT+FIS=1,5,2,2,0,0,0,2\r";
                    break;
            }

            Systemcommon.SetTXString(TXstring);
            return parentClass.sendComand.ProcessWrite(status);
        }

        public bool SendQuery(int status)
        {
            // Sends the "=?" form of the same command, independent of the page type.
            Systemcommon.SetTXString("AT+FIS=?\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATFLO : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int flag, int status)
        {
            string TXstring = "AT+FLO={0}\r";

            // The flag follows "=", so 0 gives "AT+FLO=0\r".
            Systemcommon.SetTXString(string.Format(CultureInfo.CurrentCulture, TXstring, flag));
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATFMS : ATSendCommand
    {
        #region FAX命令送信
        public bool Send(int status)
        {
            // A fixed string with the value 0 built in, with no parameter as ATFRM has.
            Systemcommon.SetTXString("AT+FMS=0\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATFNR : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int status)
        {
            // A fixed string with all four values set to 1.
            Systemcommon.SetTXString("AT+FNR=1,1,1,1\r");
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion
    }

    internal class ATFRM : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int value, int status)
        {
            String TXstring = "AT+FRM={0}\r";

            // The value follows "=", so 96 gives "AT+FRM=96\r".
            Systemcommon.SetTXString(string.Format(CultureInfo.CurrentCulture, TXstring, value));
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATL : ATSendCommand
    {
        #region publicメソッド

        public bool Send(int atl_flag, int status)
        {
            String TXstring = "ATL{0}\r";
            // The flag is appended directly after "ATL", so 2 gives "ATL2\r".
            Systemcommon.SetTXString(string.Format(CultureInfo.CurrentCulture, TXstring, atl_flag));
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATM : ATSendCommand
    {
        #region publicメソッド
        public bool Send(int speaker_flag, int status)
        {
            String TXstring = "ATM{0}\r";

            // The flag is appended directly after "ATM", so 1 gives "ATM1\r".
            Systemcommon.SetTXString(string.Format(CultureInfo.CurrentCulture, TXstring, speaker_flag));
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }

    internal class ATZ : ATSendCommand
    {
        #region publicメソッド

        public bool Send(int echo_keybord_input, int status)
        {
            String TXstring = "ATZ{0}\r";
            // Same pattern as ATE with a different prefix: 0 gives "ATZ0\r".
            TXstring = string.Format(CultureInfo.CurrentCulture, TXstring, echo_keybord_input);
            Systemcommon.SetTXString(TXstring);
            return parentClass.sendComand.ProcessWrite(status);
        }
        #endregion

    }
}
