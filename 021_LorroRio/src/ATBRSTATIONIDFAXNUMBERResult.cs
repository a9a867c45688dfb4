/*
 * Interprets the reply to AT+BRSTATIONIDFAXNUMBER. A line starting with the OK string stores the
 * remaining text in faxJobInfo.RXStationIdFaxNum, and NODATA stores an empty string there. Both
 * also set ErrorMessage to "status_" plus MessageId.M4000 and return Ok. ERROR1 and ERROR2 set
 * M2024 or M2029 instead and return Error, and unmatched lines are passed over until
 * CheckStringBuff reports none.
 */
using System;

using System.Globalization;

using EvvaVel;
using BRUsb;

namespace LorroRio
{
    /// <summary>
    /// AT+BRSTATIONIDFAXNUMBERのEXPECT応答処理を記載したクラス
    /// </summary>
    /// <exception cref="BRUsb.USBCommunicationException">USBの通信エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetCommunicationException">ネットワークの通信エラー時に発生する例外クラス</exception>
    /// <exception cref="BRUsb.USBConnectException">USBの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetConnectException">ネットワークの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="EvvaVel.CommunicationTimeoutException">受信時にタイムアウトが発生したときに発生する例外クラス</exception>        
    /// <exception ref="EvvaVel.MyException">その他のエラー時に発生する例外クラス</exception>  
    internal class ATBRSTATIONIDFAXNUMBERResult : ATReceiveCommand
    {
        public AtResult Receive(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    //受信データなし
                    if (string.IsNullOrEmpty(RXString))
                    {
                        // An empty or null line returns Continue immediately, without checking the
                        // buffer for more lines.
                        return AtResult.Continue;
                    }

                    else
                    {
                        // The expected pattern is logged, not the received text.
                        EvvaVel.Log.Write("ExpectAT\tOK[STATIONID]/NODATA");

                        // OK
                        if (RXString.Substring(0, 2).Length == SystemState.RXstringOK.Length)
                        {
                            if (RXString.Substring(0, 2) == SystemState.RXstringOK)
                            {
                                // Everything after the OK prefix is stored; a bare OK stores an
                                // empty string.
                                parentClass.TopClass.faxJobInfo.RXStationIdFaxNum = RXString.Substring(SystemState.RXstringOK.Length, RXString.Length - SystemState.RXstringOK.Length);
                                // ErrorMessage is written on success too, so after Ok it holds the
                                // M4000 text instead of any earlier error.
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M4000.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Ok;
                            }
                        }

                        // NODATA
                        if (RXString.Length >= RXstringNODATA.Length &&
                            RXString.Substring(0, RXstringNODATA.Length) == RXstringNODATA)
                        {
                            // データなし
                            parentClass.TopClass.faxJobInfo.RXStationIdFaxNum = string.Empty;
                            // NODATA is matched by prefix, so anything after the six letters is
                            // ignored, and the number is cleared.
                            parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M4000.ToString(CultureInfo.CurrentCulture);
                            return AtResult.Ok;
                        }

                        //ERROR1
                        if (RXString.Length == SystemState.RXstringERROR1.Length)
                        {
                            if (RXString == SystemState.RXstringERROR1)
                            {
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }
                        }

                        // ERROR2 has its own length test here, so it matches regardless of the
                        // length of ERROR1.
                        if (RXString.Length == SystemState.RXstringERROR2.Length)
                        {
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
    }
}
