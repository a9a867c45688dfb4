/*
 * Holds four reply readers for the fax journal commands, all built on one loop. Each takes lines
 * from Systemcommon.GetOldestString until one is recognised or CheckStringBuff reports nothing
 * more, then returns an AtResult. Receive stores a record count in faxJobInfo.RXJournalNumCord.
 * Receive1 stores journal data in RXJournalData and also understands NODATA and BREAK, Receive2
 * stores RXJournalTitle and Receive3 stores RXJournalFooter. In all four, ERROR1 and ERROR2 write
 * a status-prefixed message id to faxJobInfo.ErrorMessage and return Error, and any exception is
 * logged and rethrown as EvvaVel.MyException.
 */
using System;
using System.Globalization;
using EvvaVel;
using BRUsb;

namespace LorroRio
{
    /// <summary>
    /// AT+BRFAXJOURNALNUMOFRECORDのEXPECT応答処理を記載したクラス
    /// </summary>
    /// <exception cref="BRUsb.USBCommunicationException">USBの通信エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetCommunicationException">ネットワークの通信エラー時に発生する例外クラス</exception>
    /// <exception cref="BRUsb.USBConnectException">USBの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetConnectException">ネットワークの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="EvvaVel.CommunicationTimeoutException">受信時にタイムアウトが発生したときに発生する例外クラス</exception>        
    /// <exception ref="EvvaVel.MyException">その他のエラー時に発生する例外クラス</exception>  
    class ATBRFAXJOURNALNUMOFRECORDResult : ATReceiveCommand
    {
        /// <summary>
        /// Reads the record count reply. A line that matches nothing is passed over, and Continue
        /// is returned once the buffer holds no further line.
        /// </summary>
        public AtResult Receive(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    // Taking at most two characters keeps Substring in range for short lines: "O"
                    // stays "O", and "OK25" becomes "OK".
                    string chkstr = RXString.Length >= 2 ? RXString.Substring(0, 2) : RXString;

                    //正常受信
                    if (chkstr.Length == SystemState.RXstringOK.Length)
                    {
                        if (chkstr == SystemState.RXstringOK)
                        {
                            // The count is stored as text and not parsed; for "OK25" with a
                            // two-character OK string, RXJournalNumCord becomes "25".
                            parentClass.TopClass.faxJobInfo.RXJournalNumCord = RXString.Substring(SystemState.RXstringOK.Length, RXString.Length - SystemState.RXstringOK.Length);
                            return AtResult.Ok;
                        }
                    }

                    //ERROR1
                    if (RXString.Length == SystemState.RXstringERROR1.Length)
                    {
                        if (RXString == SystemState.RXstringERROR1)
                        {
                            // ERROR1 sets "status_" plus M2024, so with status 2 the message
                            // starts with "2_".
                            parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                            return AtResult.Error;
                        }
                    }
                        //ERROR2
                        if (RXString.Length == RXstringERROR2.Length)
                        {
                            // This test uses the class's own RXstringERROR2 field, while Receive1
                            // to Receive3 compare against SystemState.RXstringERROR2.
                            if (RXString == RXstringERROR2)
                            {
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2029.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }
                        }
                } while (Systemcommon.CheckStringBuff());

                // Reached only when CheckStringBuff reports no more lines and none of the lines
                // read matched.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                // The original exception type and stack trace are kept only in the log; callers
                // receive MyException with the message text.
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }

        /// <summary>
        /// Reads one journal data reply. Besides OK and the errors it accepts NODATA, which returns
        /// Ok, and BREAK, which returns Break; what Break means is decided by the caller.
        /// </summary>
        public AtResult Receive1(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    // An empty or null line returns Continue at once, without asking
                    // CheckStringBuff for more.
                    if (string.IsNullOrEmpty(RXString))
                    {
                        return AtResult.Continue;
                    }
                    else
                    {
                        // OK
                        if (RXString.Substring(0, 2).Length == SystemState.RXstringOK.Length)
                        {
                            if (RXString.Substring(0, 2) == SystemState.RXstringOK)
                            {
                                // Everything after the OK prefix goes into RXJournalData
                                // unchanged, so an empty payload stores an empty string.
                                parentClass.TopClass.faxJobInfo.RXJournalData = RXString.Substring(SystemState.RXstringOK.Length, RXString.Length - SystemState.RXstringOK.Length);
                                return AtResult.Ok;
                            }
                        }
                        // NODATA
                        if (RXString.Length >= RXstrNODATA.Length &&
                                             RXString.Substring(0, RXstrNODATA.Length) == RXstrNODATA)
                        {
                            parentClass.TopClass.faxJobInfo.RXJournalData = RXString.Substring(SystemState.RXstringOK.Length, RXString.Length - SystemState.RXstringOK.Length);

                            return AtResult.Ok;
                        }

                        // BREAK
                        if (RXString.Length >= RXstrBREAK.Length &&
                                             RXString.Substring(0, RXstrBREAK.Length) == RXstrBREAK)
                        {
                            // BREAK is matched by prefix, so text after it is ignored, and nothing
                            // is written to faxJobInfo.
                            return AtResult.Break;
                        }

                        //ERROR1 
                        if (RXString.Length == RXstrerror1.Length)
                        {
                            // The enclosing length check uses the local six-character "ERROR1"
                            // field, so both SystemState error strings are compared only when the
                            // line has that length.
                            if (RXString == SystemState.RXstringERROR1)
                            {
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }

                            //ERROR2
                            if (RXString == SystemState.RXstringERROR2)
                            {
                                // ERROR2 maps to M2029 while ERROR1 maps to M2024; both set
                                // ErrorMessage before returning Error.
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2029.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }
                        }
                    }
                } while (Systemcommon.CheckStringBuff());

                // None of the lines read matched and the buffer reports no more.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }
        /// <summary>
        /// Reads the journal title reply; it works like Receive1 except that there is no NODATA or
        /// BREAK case and the payload goes to RXJournalTitle.
        /// </summary>
        public AtResult Receive2(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    if (string.IsNullOrEmpty(RXString))
                    {
                        return AtResult.Continue;
                    }
                    else
                    {
                        // OK
                        if (RXString.Substring(0, 2).Length == SystemState.RXstringOK.Length)
                        {
                            if (RXString.Substring(0, 2) == SystemState.RXstringOK)
                            {
                                // The title text after the OK prefix is stored as received.
                                parentClass.TopClass.faxJobInfo.RXJournalTitle = RXString.Substring(SystemState.RXstringOK.Length, RXString.Length - SystemState.RXstringOK.Length);
                                return AtResult.Ok;
                            }
                        }

                        //ERROR1
                        if (RXString.Length == RXstrerror1.Length)
                        {
                            // Same error handling as Receive1: the two SystemState strings are
                            // compared only for six-character lines.
                            if (RXString == SystemState.RXstringERROR1)
                            {
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }

                            //ERROR2
                            if (RXString == SystemState.RXstringERROR2)
                            {
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2029.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }
                        }
                    }
                } while (Systemcommon.CheckStringBuff());

                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }

        /// <summary>
        /// Reads the journal footer reply and stores the payload in RXJournalFooter; of the four
        /// readers, it is the only one that logs the expected pattern.
        /// </summary>
        public AtResult Receive3(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    if (string.IsNullOrEmpty(RXString))
                    {
                        return AtResult.Continue;
                    }
                    else
                    {
                        // Logged once for each non-empty line, before any comparison.
                        EvvaVel.Log.Write("ExpectAT\tOK***");

                        // OK
                        if (RXString.Substring(0, 2).Length == SystemState.RXstringOK.Length)
                        {
                            if (RXString.Substring(0, 2) == SystemState.RXstringOK)
                            {
                                // The footer text after the OK prefix is stored unchanged.
                                parentClass.TopClass.faxJobInfo.RXJournalFooter = RXString.Substring(SystemState.RXstringOK.Length, RXString.Length - SystemState.RXstringOK.Length);
                                return AtResult.Ok;
                            }
                        }

                        // ERROR1
                        if (RXString.Length == RXstrerror1.Length)
                        {
                            if (RXString == SystemState.RXstringERROR1)
                            {
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }

                            //ERROR2
                            if (RXString == SystemState.RXstringERROR2)
                            {
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2029.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }
                        }
                     }
                } while (Systemcommon.CheckStringBuff());

                // Continue tells the caller that no footer reply has been recognised yet.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }

        //NODATA
        string RXstrNODATA = "NODATA";
        //BREAK
        string RXstrBREAK = "BREAK";
        //ERROR1
        string RXstrerror1 = "ERROR1";
        //ERROR2
        string RXstringERROR2 = "ERROR2";
    }
}
