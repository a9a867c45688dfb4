/*
 * Reads reply lines for AT+BRFAXFROMDATA one at a time from Systemcommon.GetOldestString and turns
 * the first one it recognises into an AtResult. A reply that starts with the OK string has the
 * rest of its text stored in faxJobInfo.RXFromInfo, and NODATA stores an empty string there; both
 * return Ok. ERROR1 and ERROR3 write a status-prefixed message id to faxJobInfo.ErrorMessage and
 * return Error, while ERROR2 returns Jump with no message. Any exception is logged and rethrown as
 * EvvaVel.MyException.
 */
using System;

using System.Globalization;

using EvvaVel;
using BRUsb;

namespace LorroRio
{
    /// <summary>
    /// AT+BRFAXFROMDATAのEXPECT応答処理を記載したクラス
    /// </summary>
    /// <exception cref="BRUsb.USBCommunicationException">USBの通信エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetCommunicationException">ネットワークの通信エラー時に発生する例外クラス</exception>
    /// <exception cref="BRUsb.USBConnectException">USBの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetConnectException">ネットワークの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="EvvaVel.CommunicationTimeoutException">受信時にタイムアウトが発生したときに発生する例外クラス</exception>        
    /// <exception ref="EvvaVel.MyException">その他のエラー時に発生する例外クラス</exception>  
    internal class ATBRFAXFROMDATAResult : ATReceiveCommand
    {
        /// <summary>
        /// status is used only as the prefix of ErrorMessage; with status 4, ERROR1 yields "4_"
        /// followed by the string form of MessageId.M2024.
        /// </summary>
        public AtResult Receive(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    // An empty or null line ends the call at once with Continue, without
                    // consulting CheckStringBuff, so the caller has to call again to read further
                    // lines.
                    if (string.IsNullOrEmpty(RXString))
                    {
                        return AtResult.Continue;
                    }
                    else
                    {
                        // The expected reply pattern is logged for each non-empty line, not the
                        // received text.
                        EvvaVel.Log.Write("ExpectAT\tOK***/NODATA");

                        // NODATA
                        if (RXString.Length >= RXstringNODATA.Length &&
                                            RXString.Substring(0, RXstringNODATA.Length) == RXstringNODATA)
                        {
                            // NODATA is matched by prefix, so any line beginning with those six
                            // letters counts as no data and clears RXFromInfo.
                            parentClass.TopClass.faxJobInfo.RXFromInfo = string.Empty;
                            return AtResult.Ok;
                        }

                        // OK
                        if (RXString.Substring(0, 2).Length == SystemState.RXstringOK.Length &&
                        
                            RXString.Substring(0, 2) == SystemState.RXstringOK)
                        {
                            // Everything after the OK prefix is kept as it is; a reply that is
                            // exactly the OK string stores an empty string, the same as NODATA.
                            parentClass.TopClass.faxJobInfo.RXFromInfo = RXString.Substring(SystemState.RXstringOK.Length, RXString.Length - SystemState.RXstringOK.Length);
                            return AtResult.Ok;
                        }

                        // ERROR1
                        if (RXString.Length == SystemState.RXstringERROR1.Length && RXString == SystemState.RXstringERROR1)
                        {
                            parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                            return AtResult.Error;
                        }

                        // ERROR2
                        if (RXString.Length == SystemState.RXstringERROR2.Length && RXString == SystemState.RXstringERROR2)
                        {
                            // ERROR2 leaves ErrorMessage unchanged; what follows a Jump is decided
                            // by the caller.
                            return AtResult.Jump;
                        }

                        // ERROR3
                        if (RXString.Length == SystemState.RXstringERROR3.Length && RXString == SystemState.RXstringERROR3)
                        {
                            parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2029.ToString(CultureInfo.CurrentCulture);
                            return AtResult.Error;
                        }
                    }
                } while (Systemcommon.CheckStringBuff());

                // Reached when CheckStringBuff reports no further line and none of the lines read
                // in this call matched.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                // The new MyException carries only the message, so the original exception type and
                // stack trace survive only in this log entry.
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }

        // NODATA
        private string RXstringNODATA = "NODATA";
    }
}
