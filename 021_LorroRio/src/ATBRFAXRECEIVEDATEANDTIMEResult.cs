/*
 * Interprets the reply to AT+BRFAXRECEIVEDATEANDTIME. A line whose first two characters equal
 * SystemState.RXstringOK has the rest stored as text in faxJobInfo.RXDatatime and returns Ok.
 * ERROR1 and ERROR3 write a status-prefixed message and return Error, and ERROR2 returns Jump
 * without a message. Other lines are passed over until CheckStringBuff reports no more, which
 * gives Continue.
 */
using System;
using System.Globalization;
using EvvaVel;
using BRUsb;

namespace LorroRio
{
    /// <summary>
    /// AT+BRFAXRECEIVEDATEANDTIMEのEXPECT応答処理を記載したクラス
    /// </summary>
    /// <exception cref="BRUsb.USBCommunicationException">USBの通信エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetCommunicationException">ネットワークの通信エラー時に発生する例外クラス</exception>
    /// <exception cref="BRUsb.USBConnectException">USBの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetConnectException">ネットワークの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="EvvaVel.CommunicationTimeoutException">受信時にタイムアウトが発生したときに発生する例外クラス</exception>        
    /// <exception ref="EvvaVel.MyException">その他のエラー時に発生する例外クラス</exception>  
    class ATBRFAXRECEIVEDATEANDTIMEResult : ATReceiveCommand
    {
        /// <summary>
        /// status only prefixes the ErrorMessage text for ERROR1 and ERROR3.
        /// </summary>
        public AtResult Receive(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    if (RXString != string.Empty)
                    {
                        EvvaVel.Log.Write("ExpectAT\tOK[YYYYMMDDHHmm]");
                    }

                    // Limiting the check to two characters keeps Substring in range for short
                    // lines, including an empty one.
                    string chkstr = RXString.Length >= 2 ? RXString.Substring(0, 2) : RXString;

                    //正常受信
                    if (chkstr.Length == SystemState.RXstringOK.Length)
                    {
                        if (chkstr == SystemState.RXstringOK)
                        {
                            // The date and time are kept as the raw text after the OK prefix; no
                            // parsing or length check is done here.
                            parentClass.TopClass.faxJobInfo.RXDatatime = RXString.Substring(SystemState.RXstringOK.Length, RXString.Length - SystemState.RXstringOK.Length);
                            return AtResult.Ok;
                        }
                    }
                    // ERROR1,ERROR2,ERROR3
                    if (RXString.Length == SystemState.RXstringERROR1.Length)
                    {
                        //ERROR1 
                        if (RXString == SystemState.RXstringERROR1)
                        {
                            parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                            return AtResult.Error;
                        }

                        //ERROR2
                        if (RXString == SystemState.RXstringERROR2)
                        {
                            // Jump is returned with ErrorMessage left unchanged.
                            return AtResult.Jump;
                        }

                        //ERROR3 
                        if (RXString == RXstringERROR3)
                        {
                            // ERROR3 uses the class's own field, and it is reached only when its
                            // length equals that of SystemState.RXstringERROR1, because all three
                            // codes share the enclosing length test.
                            parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2029.ToString(CultureInfo.CurrentCulture);
                            return AtResult.Error;
                        }
                    }
                } while (Systemcommon.CheckStringBuff());

                // No recognised reply in the available lines.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }
        //ERROR3 
        private string RXstringERROR3 = "ERROR3";
    }
}
