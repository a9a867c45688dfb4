/*
 * Each class waits for one kind of device reply by draining the reply lines that Systemcommon has
 * queued. A wait ends once a line decides the result; when the queue runs dry first, it returns
 * Continue and the caller must call Receive again. Lines read during a Continue pass are consumed
 * and not queued again. Some parsers also pass on what they read: the page width to CheckDIS, HDLC
 * bytes to mHDLCFrame with OnHDLCFrame, and the text encoding to SystemState.charrecode, which
 * GetOldestString uses to decode every later line. Any failure is logged and rethrown as
 * MyException.
 */
using System;
using System.Globalization;
using EvvaVel;
using ZenreNia;

namespace LorroRio
{
    /// <summary>
    /// Waits for the device to call: RING, or the OK a network device sends when it connects.
    /// </summary>
    internal class ATRINGResult : ATReceiveCommand
    {
        public AtResult Receive()
        {
            try
            {
                // The body runs once even when the queue is empty; GetOldestString then returns
                // "", which matches no reply, so the pass ends in Continue.
                do
                {
                    string RXString = Systemcommon.GetOldestString();
                    // Logs only when a line was actually read, so empty polls do not fill the log.
                    if (RXString != string.Empty)
                    {
                        Log.Write("ExpectAT\tRING/OK");
                    }
                    // A network device sends OK on connecting instead of RING, so either reply
                    // counts as the call.
                    if (RXString == SystemState.RXstringRING || RXString == SystemState.RXstringOK)
                    {
                        return AtResult.Ok;
                    }
                    if (RXString == SystemState.RXstringERROR)
                    {
                        return AtResult.Error;
                    }
                } while (Systemcommon.CheckStringBuff());
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                // Only the message survives; the original exception type and inner exception are
                // not kept.
                throw new MyException(ex.Message);
            }
        }
    }

    /// <summary>
    /// Reply to AT+FDIS (Class 2) / AT+FIS (Class 2.0): the page width field of "+FDIS:" goes to
    /// CheckDIS, OK ends.
    /// </summary>
    internal class ATFDISResult : ATReceiveCommand
    {
        /// <summary>
        /// Protected so that ATFISResult can swap in the Class 2.0 prefix; matching and logging
        /// both use this field.
        /// </summary>
        protected string prefix = "+FDIS:";

        public AtResult Receive()
        {
            try
            {
                do
                {
                    string RXString = Systemcommon.GetOldestString();
                    if (RXString != string.Empty)
                    {
                        Log.Write("ExpectAT\t" + prefix + "***/OK");
                    }
                    // The report line does not end the wait; the OK that follows it does.
                    if (RXString.StartsWith(prefix, StringComparison.Ordinal))
                    {
                        parentClass.CheckDIS(WidthField(RXString.Substring(prefix.Length)));
                    }
                    if (RXString == SystemState.RXstringOK)
                    {
                        return AtResult.Ok;
                    }
                    if (RXString == SystemState.RXstringERROR)
                    {
                        return AtResult.Error;
                    }
                } while (Systemcommon.CheckStringBuff());
                return AtResult.Continue;
            }
            catch (MyException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new MyException(ex.Message);
            }
        }

        /// <summary>
        /// Third field (WD): "(0-2)" of a range list, or the value of a setting list.
        /// </summary>
        internal static string WidthField(string value)
        {
            // Trim drops the space that usually follows the colon, e.g. "+FDIS: 1,5,0,2" leaves
            // "1,5,0,2".
            value = value.Trim();
            if (value.StartsWith("(", StringComparison.Ordinal))
            {
                // Splitting on '(' keeps the commas inside a range together:
                // "(0,1),(0-5),(0-2),(0-2)" gives "0,1),", "0-5),", "0-2),", "0-2)", and the third
                // group cut at ')' yields "0-2".
                string[] groups = value.Split(new[] { '(' }, StringSplitOptions.RemoveEmptyEntries);
                return groups.Length > 2 ? groups[2].Substring(0, groups[2].IndexOf(')')) : string.Empty;
            }
            // A setting list such as "1,5,0,2" yields "0"; fewer than three fields yield an empty
            // string.
            string[] fields = value.Split(',');
            return fields.Length > 2 ? fields[2] : string.Empty;
        }
    }

    /// <summary>
    /// Only the prefix differs; the parsing and the CheckDIS call are inherited unchanged.
    /// </summary>
    internal class ATFISResult : ATFDISResult
    {
        public ATFISResult()
        {
            prefix = "+FIS:";
        }
    }

    /// <summary>
    /// Class 1 HDLC frame after AT+FRH: CONNECT, the frame as hex text, then OK; NO CARRIER when
    /// no frame came.
    /// </summary>
    internal class ATFRHResult : ATReceiveCommand
    {
        /// <summary>
        /// Kept between calls, so frame lines that arrive after a Continue are still taken as part
        /// of the open frame; every final result clears it.
        /// </summary>
        private bool blCONN;

        public AtResult Receive(int status)
        {
            try
            {
                do
                {
                    string tstate = Systemcommon.GetOldestString();
                    if (tstate == SystemState.RXstringCONNECT)
                    {
                        blCONN = true;
                    }
                    else if (blCONN && tstate.Length > 4 && tstate.Substring(0, 2) == "FF")
                    {
                        // Rounds up for an odd count of hex digits: "FF1380" gives 3 bytes, and
                        // "FF13800" gives 4.
                        int len = (tstate.Length + 1) / 2;
                        // Copying stops at the end of mHDLCFrame, so the bytes past its length are
                        // dropped.
                        for (int i = 0; i < len && i < parentClass.mHDLCFrame.Length; i++)
                        {
                            // Math.Min takes a trailing odd digit alone: in "FF13800", the last
                            // byte is parsed from "0".
                            parentClass.mHDLCFrame[i] = Convert.ToByte(tstate.Substring(i * 2, Math.Min(2, tstate.Length - i * 2)), 16);
                        }
                        parentClass.mHDLCFramePtr = len;
                        // Called once for each frame line before the closing OK, so one wait can
                        // hand over several frames.
                        parentClass.OnHDLCFrame();
                    }
                    else if (blCONN && tstate == SystemState.RXstringOK)
                    {
                        blCONN = false;
                        return AtResult.Ok;
                    }
                    else if (tstate == SystemState.RXstringNOCARRIER)
                    {
                        blCONN = false;
                        return AtResult.Nocarrier;
                    }
                    else if (tstate == SystemState.RXstringERROR)
                    {
                        blCONN = false;
                        return AtResult.Error;
                    }
                } while (Systemcommon.CheckStringBuff());
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new MyException(ex.Message);
            }
        }
    }

    /// <summary>
    /// Class 2.0 page sent: "+FPS:" then OK; Loop while pages remain, Ok after the last, Error on
    /// ERROR or a hang-up code other than 0.
    /// </summary>
    internal class DataSendResult : ATReceiveCommand
    {
        public AtResult Receive(bool multipage)
        {
            try
            {
                do
                {
                    string tstate = Systemcommon.GetOldestString();
                    // The hang-up code is read as hex: "+FHS:00" is 0, so the wait goes on to OK,
                    // while any other value ends it at once. A value that is not hex throws, and
                    // the catch rethrows it as MyException.
                    if (tstate.StartsWith("+FHS:", StringComparison.Ordinal) && int.Parse(tstate.Substring(5).Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture) != 0)
                    {
                        return AtResult.Error;
                    }
                    if (tstate == SystemState.RXstringOK)
                    {
                        // Loop tells the caller that another page follows, and Ok tells it that
                        // the last page is done.
                        return multipage ? AtResult.Loop : AtResult.Ok;
                    }
                    if (tstate == SystemState.RXstringERROR)
                    {
                        return AtResult.Error;
                    }
                } while (Systemcommon.CheckStringBuff());
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new MyException(ex.Message);
            }
        }
    }

    /// <summary>
    /// Reply to AT+BRFAXCHARCODE: OK.
    /// </summary>
    internal class ATBRFAXCHARCODEResult : ATReceiveCommand
    {
        public AtResult Receive()
        {
            try
            {
                do
                {
                    string RXString = Systemcommon.GetOldestString();
                    if (RXString != string.Empty)
                    {
                        Log.Write("ExpectAT\tOK");
                    }
                    if (RXString == SystemState.RXstringOK)
                    {
                        return AtResult.Ok;
                    }
                    // A prefix match, so ERROR1, ERROR2 and the other numbered errors end this
                    // wait as well.
                    if (RXString.StartsWith(SystemState.RXstringERROR, StringComparison.Ordinal))
                    {
                        return AtResult.Error;
                    }
                } while (Systemcommon.CheckStringBuff());
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new MyException(ex.Message);
            }
        }
    }

    /// <summary>
    /// Reply to AT+BR2015APLISUPPORT: OK1 when the device supports this receive chain.
    /// </summary>
    internal class ATBR2015APLISUPPORTResult : ATReceiveCommand
    {
        public AtResult Receive()
        {
            try
            {
                do
                {
                    string RXString = Systemcommon.GetOldestString();
                    if (RXString != string.Empty)
                    {
                        Log.Write("ExpectAT\tOK1");
                    }
                    if (RXString == "OK1")
                    {
                        // OK1 means the device supports the receive chain; a plain OK means it
                        // answered without that support.
                        return AtResult.Ok1;
                    }
                    if (RXString == SystemState.RXstringOK)
                    {
                        return AtResult.Ok;
                    }
                    if (RXString.StartsWith(SystemState.RXstringERROR, StringComparison.Ordinal))
                    {
                        return AtResult.Error;
                    }
                } while (Systemcommon.CheckStringBuff());
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new MyException(ex.Message);
            }
        }
    }

    /// <summary>
    /// Reply to AT+BRFAXFROMNAMECHARCODE: OK1/OK2/OK3 give the character code of the sender.
    /// </summary>
    internal class ATBRFAXFROMNAMECHARCODEResult : ATReceiveCommand
    {
        public AtResult Receive(int status)
        {
            try
            {
                do
                {
                    string RXString = Systemcommon.GetOldestString();
                    if (RXString != string.Empty)
                    {
                        Log.Write("ExpectAT\tOK1/OK2/OK3");
                    }
                    switch (RXString)
                    {
                        case "OK1":
                            // The setting is shared and static: from the next call on,
                            // GetOldestString decodes every line with it, e.g. OK2 switches to
                            // code page 932.
                            SystemState.charrecode = CharRecode.Utf8;
                            return AtResult.Ok;
                        case "OK2":
                            SystemState.charrecode = CharRecode.Shitfjis;
                            return AtResult.Ok;
                        case "OK3":
                            SystemState.charrecode = CharRecode.Latin1;
                            return AtResult.Ok;
                    }
                    // Only the exact texts ERROR1 and ERROR2 count here; a plain ERROR matches
                    // nothing and the wait continues.
                    if (RXString == SystemState.RXstringERROR1)
                    {
                        // The message joins the caller's status and the message id with an
                        // underscore, so the log shows which step failed.
                        parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                        return AtResult.Error;
                    }
                    if (RXString == SystemState.RXstringERROR2)
                    {
                        parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2029.ToString(CultureInfo.CurrentCulture);
                        return AtResult.Error;
                    }
                } while (Systemcommon.CheckStringBuff());
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new MyException(ex.Message);
            }
        }
    }
}
