/*
 * Interprets the reply to AT+BRFAXQUERY. It reads lines from Systemcommon until one equals OK1,
 * OK2 or SystemState.RXstringERROR, and returns Ok1, Ok2 or Error to match. Nothing is written to
 * faxJobInfo, so the returned value is the only output. Unrecognised lines are passed over, and
 * Continue is returned once CheckStringBuff reports no more.
 */
using System;


using EvvaVel;
using BRUsb;

namespace LorroRio
{
    /// <summary>
    /// AT+BRFAXQUERYのEXPECT応答処理を記載したクラス
    /// </summary>
    /// <exception cref="BRUsb.USBCommunicationException">USBの通信エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetCommunicationException">ネットワークの通信エラー時に発生する例外クラス</exception>
    /// <exception cref="BRUsb.USBConnectException">USBの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetConnectException">ネットワークの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="EvvaVel.CommunicationTimeoutException">受信時にタイムアウトが発生したときに発生する例外クラス</exception>        
    /// <exception ref="EvvaVel.MyException">その他のエラー時に発生する例外クラス</exception>  
    internal class ATBRFAXQUERYResult : ATReceiveCommand
    {
        /// <summary>
        /// Takes no status because this reader never builds an error message.
        /// </summary>
        public AtResult Receive()
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    // The pattern is logged for every non-empty line, including lines that later
                    // match nothing.
                    if (RXString != string.Empty)
                    {
                        EvvaVel.Log.Write("ExpectAT\tOK1/OK2");
                    }

                    // OK1 
                    if (RXString.Length == RXstringOK1.Length)
                    {
                        if (RXString == RXstringOK1)
                        {
                            // OK1 and OK2 produce distinct results, Ok1 and Ok2, so the caller can
                            // tell the two replies apart.
                            return AtResult.Ok1;
                        }
                    }
                    //OK2 
                    if (RXString.Length == RXstringOK2.Length)
                    {
                        if (RXString == RXstringOK2)
                        {
                            return AtResult.Ok2;
                        }
                    }
                    //ERROR
                    if (RXString.Length == SystemState.RXstringERROR.Length)
                    {
                        if (RXString == SystemState.RXstringERROR)
                        {
                            // ErrorMessage is left unchanged here; the caller gets only Error.
                            return AtResult.Error;
                        }
                    }

                } while (Systemcommon.CheckStringBuff());

                // No line matched before the buffer ran out.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }

        //「OK1」
        string RXstringOK1 = "OK1";
        //「OK2」
        string RXstringOK2 = "OK2";
    }
}
