/*
 * Interprets the reply to AT+BRFAXJOURNALCHARCODE, mapping OK1, OK2 and OK3 to the Utf8, Shitfjis
 * and Latin1 values of SystemState.charrecode. That static setting is shared state, so the choice
 * made here is visible to any later code that reads SystemState.charrecode. ERROR1 and ERROR2
 * write a status-prefixed message to faxJobInfo.ErrorMessage and return Error, and any other line
 * makes the loop read the next buffered line.
 */
using System;
using System.Globalization;
using EvvaVel;
using ZenreNia;
using BRUsb;


namespace LorroRio
{
    /// <summary>
    /// AT+BRFAXJOURNALCHARCODEのEXPECT応答処理を記載したクラス
    /// </summary>
    /// <exception cref="BRUsb.USBCommunicationException">USBの通信エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetCommunicationException">ネットワークの通信エラー時に発生する例外クラス</exception>
    /// <exception cref="BRUsb.USBConnectException">USBの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetConnectException">ネットワークの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="EvvaVel.CommunicationTimeoutException">受信時にタイムアウトが発生したときに発生する例外クラス</exception>        
    /// <exception ref="EvvaVel.MyException">その他のエラー時に発生する例外クラス</exception>  
    internal class ATBRFAXJOURNALCHARCODEResult : ATReceiveCommand
    {
        public AtResult Receive(int status)
        {
            try
            {
                
                do
                {
                   // There is no empty check here; an empty line matches none of the tests below
                   // and the loop moves on.
                   string RXString = Systemcommon.GetOldestString();

                        //「OK1」
                        if (RXString.Length == RXstringOK1.Length)
                        {
                            // The length test only short-cuts the compare; a match needs the exact
                            // text, so "OK1 " with a trailing space is not accepted.
                            if (RXString == RXstringOK1)
                            {
                                // Each return ends the loop at the first recognised line, and only
                                // the matched case writes charrecode.
                                SystemState.charrecode = CharRecode.Utf8;
                                return AtResult.Ok;
                            }
                        }

                        //「OK2」
                        if (RXString.Length == RXstringOK2.Length)
                        {
                            if (RXString == RXstringOK2)
                            {
                                SystemState.charrecode = CharRecode.Shitfjis;
                                return AtResult.Ok;
                            }
                        }

                        //「OK3」
                        if(RXString.Length == RXstringOK3.Length)
                        {
                             if (RXString == RXstringOK3)
                            {
                                SystemState.charrecode = CharRecode.Latin1;
                                return AtResult.Ok;
                            }
                        }

                        //ERROR1
                        if (RXString.Length == SystemState.RXstringERROR1.Length)
                        {
                            if (RXString == SystemState.RXstringERROR1)
                            {
                                // ERROR1 maps to M2024 and ERROR2 to M2029, each written after
                                // "status_".
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }
                        }
                        //ERROR2
                        if (RXString.Length == SystemState.RXstringERROR2.Length)
                        {
                            if (RXString == SystemState.RXstringERROR2)
                            {
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2029.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }
                        }
                } while (Systemcommon.CheckStringBuff());

                // No recognised reply among the available lines, so charrecode keeps its previous
                // value.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                // Callers receive only MyException with the message text; the stack trace is kept
                // in the log.
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }

        // 「OK1」
        private string RXstringOK1 = "OK1";
        // 「OK2」
        private string RXstringOK2 = "OK2";
        // 「OK3」
        private string RXstringOK3 = "OK3";
    }
}
