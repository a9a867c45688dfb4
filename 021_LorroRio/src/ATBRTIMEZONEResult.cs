/*
 * Interprets the reply to AT+BRTIMEZONE. A line beginning with OKUTC has its offset copied into
 * faxJobInfo.RXTimeZone, and an exact NODATA returns Ok without touching RXTimeZone. ERROR1 and
 * ERROR2 write a status-prefixed M2024 or M2029 message and return Error. Other lines are passed
 * over until CheckStringBuff reports none, and any exception is logged and rethrown as
 * EvvaVel.MyException.
 */
using System;

using System.Globalization;

using EvvaVel;
using BRUsb;

namespace LorroRio
{
    /// <summary>
    /// AT+BRTIMEZONEのEXPECT応答処理を記載したクラス
    /// </summary>
    /// <exception cref="BRUsb.USBCommunicationException">USBの通信エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetCommunicationException">ネットワークの通信エラー時に発生する例外クラス</exception>
    /// <exception cref="BRUsb.USBConnectException">USBの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetConnectException">ネットワークの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="EvvaVel.CommunicationTimeoutException">受信時にタイムアウトが発生したときに発生する例外クラス</exception>        
    /// <exception ref="EvvaVel.MyException">その他のエラー時に発生する例外クラス</exception>  
    internal class ATBRTIMEZONEResult : ATReceiveCommand
    {
        public AtResult Receive(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    if (string.IsNullOrEmpty(RXString))
                    {
                        // An empty or null line returns Continue immediately, without asking
                        // CheckStringBuff.
                        return AtResult.Continue;
                    }
                    
                    else
                    {
                        // The expected pattern is logged, not the received text.
                        EvvaVel.Log.Write("ExpectAT\tOKUTC***/NODATA");

                        // OKUTC
                        if (RXString.Length >= RXstringOKUTC.Length &&

                            RXString.Substring(0, RXstringOKUTC.Length) == RXstringOKUTC)
                        {
                            // Skips six characters, one past "OKUTC"; for "OKUTC+0900" this stores
                            // "0900", assuming a one-character separator; a minus sign is kept.
                            if (RXString.Length >= 6)
                            {
                                parentClass.TopClass.faxJobInfo.RXTimeZone = (RXString[5] == '-' ? "-" : string.Empty) + RXString.Substring(6, RXString.Length - 6);
                            }
                            // A bare "OKUTC" of five characters still returns Ok but leaves
                            // RXTimeZone at whatever it held before.
                            return AtResult.Ok;
                        }

                        //NODATA
                        if (RXString.Length == RXstringNODATA.Length)
                        {
                            // Unlike OKUTC, NODATA needs an exact match, and RXTimeZone keeps its
                            // previous value.
                            if (RXString == RXstringNODATA)
                            {
                                return AtResult.Ok;
                            }
                        }

                        //ERROR1
                        if (RXString.Length == SystemState.RXstringERROR1.Length)
                        {
                            if (RXString == SystemState.RXstringERROR1)
                            {
                                // ERROR2 is compared only inside the ERROR1 length check, so it
                                // needs the same length as ERROR1 to match.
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

                // No recognised reply before the buffer ran out.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }

        //NODATA
        private string RXstringNODATA = "NODATA";
        /// <summary>
        /// The offset code uses the fixed indexes 5 and 6, which rely on this prefix being five
        /// characters long.
        /// </summary>
        private string RXstringOKUTC = "OKUTC";
    }
}
