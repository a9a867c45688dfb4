/*
 * Interprets the reply to AT+BRFAXRECEIVEOFF. An exact SystemState.RXstringOK line returns Ok. For
 * longer lines, the single character after the five-letter "ERROR" prefix selects the outcome, and
 * most codes write a status-prefixed MessageId to faxJobInfo.ErrorMessage and return Error. The
 * ERROR1 case depends on faxsetting.ConnectType: over a network connection it returns Jump instead
 * of failing. Lines that match nothing, and the codes grouped under the plain break, send the loop
 * on to the next buffered line.
 */
using System;
using System.Globalization;
using EvvaVel;
using BRUsb;

namespace LorroRio
{
    /// <summary>
    /// AT+BRFAXRECEIVEOFFのEXPECT応答処理を記載したクラス
    /// </summary>
    /// <exception cref="BRUsb.USBCommunicationException">USBの通信エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetCommunicationException">ネットワークの通信エラー時に発生する例外クラス</exception>
    /// <exception cref="BRUsb.USBConnectException">USBの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetConnectException">ネットワークの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="EvvaVel.CommunicationTimeoutException">受信時にタイムアウトが発生したときに発生する例外クラス</exception>        
    /// <exception ref="EvvaVel.MyException">その他のエラー時に発生する例外クラス</exception> 
    class ATBRFAXRECEIVEOFFResult : ATReceiveCommand
    {
        /// <summary>
        /// Each error case writes "status_" plus its own MessageId; with status 7 and '2' at index
        /// 5, ErrorMessage becomes "7_" followed by M2026's text.
        /// </summary>
        public AtResult Receive(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    // The received text itself is logged here, not a pattern.
                    if (RXString != string.Empty)
                    {
                        EvvaVel.Log.Write("ExpectAT\t" + RXString);
                    }

                    //正常受信
                    if (RXString.Length == SystemState.RXstringOK.Length)
                    {
                        // OK must match exactly; text after it makes the line fall through to the
                        // error test.
                        if (RXString == SystemState.RXstringOK)
                        {
                            return AtResult.Ok;
                        }
                    }
                    // A line must be longer than five characters before index 5 is read, so
                    // "ERROR" alone, or any other five-character line, is passed over.
                    if (RXString.Length > RXstringERROR.Length)
                    {
                        // Only the character at index 5 is tested and the first five characters
                        // are not compared; for "ERROR2", index 5 holds '2', which is (char)0x32.
                        switch (RXString[RXstringERROR.Length])
                        {
                            // ERROR3
                            // ERROR4 
                            // ERROR5 
                            // ERROR13 
                            case (char)0x33:
                            case (char)0x34:
                            case (char)0x35:
                            case (char)0x3D:
                                // These codes return nothing; the break leaves the switch and the
                                // do-while reads the next line, so they end in Continue if no
                                // other line matches.
                                break;

                            // ERROR1
                            case (char)0x31:
                                {
                                    //NetWork
                                    if (parentClass.TopClass.faxsetting.ConnectType == FaxConnectType.NetWork)
                                    {
                                        // Jump is returned without setting ErrorMessage.
                                        return AtResult.Jump;
                                    }
                                    else
                                    {
                                        // On any connection type other than NetWork, ERROR1 maps
                                        // to M2025.
                                        parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2025.ToString(CultureInfo.CurrentCulture);
                                        return AtResult.Error;
                                    }
                                }

                            //ERROR2 受信中
                            case (char)0x32:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2026.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }
                            //ERROR6 印刷中
                            case (char)0x36:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2028.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }


                            //ERROR7 ファイル受信不可
                            case (char)0x37:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2027.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }
                            //ERROR16
                            case (char)0x40:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2029.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }
                            //ERROR12 PC通知自動受信中
                            case (char)0x3C:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }

                            //ERROR14 受信中のみ使用
                            case (char)0x3E:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2041.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }


                            //ERROR15 Memory full of no temporary image file(自動受信中のみ)
                            case (char)0x3F:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2042.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }
                        }
                    }
                } while (Systemcommon.CheckStringBuff());

                // A character with no case, such as '0', also ends here once the buffer is
                // exhausted.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                // Callers see only MyException with the message; the stack trace is kept in the
                // log.
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }

        // 「ERROR」
        string RXstringERROR = "ERROR";
    }
}
