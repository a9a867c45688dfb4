/*
 * Holds two reply readers for the station ID name commands. Receive maps OK1, OK2 and OK3 to the
 * Utf8, Shitfjis and Latin1 values of the shared static SystemState.charrecode. Receive2 stores
 * the text after the OK prefix in faxJobInfo.RXStationIdName, or returns Ok on NODATA. Both take
 * lines from Systemcommon.GetOldestString and return Error with a status-prefixed M2024 or M2029
 * for ERROR1 or ERROR2. Both pass over unmatched lines while CheckStringBuff reports more, and
 * turn any exception into EvvaVel.MyException after logging it.
 */
using System;
using System.Globalization;
using EvvaVel;
using ZenreNia;
using BRUsb;

namespace LorroRio
{
    /// <summary>
    /// AT+BRSTATIONIDNAMEのEXPECT応答処理を記載したクラス
    /// </summary>
    /// <exception cref="BRUsb.USBCommunicationException">USBの通信エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetCommunicationException">ネットワークの通信エラー時に発生する例外クラス</exception>
    /// <exception cref="BRUsb.USBConnectException">USBの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetConnectException">ネットワークの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="EvvaVel.CommunicationTimeoutException">受信時にタイムアウトが発生したときに発生する例外クラス</exception>        
    /// <exception ref="EvvaVel.MyException">その他のエラー時に発生する例外クラス</exception>  
    internal class ATBRSTATIONIDNAMECHARCODEResult : ATReceiveCommand
    {
        /// <summary>
        /// Empty lines are not returned early here; they fail every length test and the loop moves
        /// on.
        /// </summary>
        public AtResult Receive(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    // The pattern is logged once for each non-empty line read.
                    if (RXString != string.Empty)
                    {
                        EvvaVel.Log.Write("ExpectAT\tOK1/OK2/OK3");
                    }

                    //「OK1」
                    if (RXString.Length == RXstringOK1.Length)
                    {
                        if (RXString == RXstringOK1)
                        {
                            // charrecode is static state in SystemState, so the encoding chosen
                            // here stays in effect for later readers of that field until something
                            // sets it again.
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
                    if (RXString.Length == RXstringOK3.Length)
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
                        // ERROR2 is tested inside this length check, so it can match only when
                        // SystemState.RXstringERROR2 has the same length as RXstringERROR1.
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
                } while (Systemcommon.CheckStringBuff());

                // charrecode keeps its previous value when nothing matched.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }

        /// <summary>
        /// Reads the station ID name reply and writes faxJobInfo.RXStationIdName.
        /// </summary>
        public AtResult Receive2(int status)
        {
            try
            {
                
                do
                {
                    string RXString = Systemcommon.GetOldestString();

                    // An empty or null line returns Continue at once.
                    if (string.IsNullOrEmpty(RXString))
                    {
                        return AtResult.Continue;
                    }
                    else
                    {
                        EvvaVel.Log.Write("ExpectAT\tOK***/NODATA");

                        // OK
                        if (RXString.Substring(0, 2).Length == SystemState.RXstringOK.Length)
                        {
                            if (RXString.Substring(0, 2) == SystemState.RXstringOK)
                            {
                                // For the OK prefix followed by a name, the name is stored exactly
                                // as received, including any spaces.
                                parentClass.TopClass.faxJobInfo.RXStationIdName = RXString.Substring(SystemState.RXstringOK.Length, RXString.Length - SystemState.RXstringOK.Length);
                                return AtResult.Ok;
                            }
                        }


                        // RXStationIdName is cleared for any remaining line of six or more
                        // characters, before the prefix test decides whether to return Ok.
                        if (RXString.Length >= RXstringNODATA.Length)
                        {
                            // NODATA
                            parentClass.TopClass.faxJobInfo.RXStationIdName = string.Empty;
                            // NODATA counts as success and returns Ok with the name left empty.
                            if (RXString.Substring(0, RXstringNODATA.Length) == RXstringNODATA)
                            {
                                return AtResult.Ok;
                            }
                        }

                        // ERROR1
                        if (RXString.Length == SystemState.RXstringERROR1.Length)
                        {
                            if (RXString == SystemState.RXstringERROR1)
                            {
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }
                        }

                        //ERROR2 
                        if (RXString.Length == SystemState.RXstringERROR2.Length)
                        {
                            // ERROR2 has its own length test here, unlike in Receive.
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

        // 「OK1」
        private string RXstringOK1 = "OK1";
        // 「OK2」
        private string RXstringOK2 = "OK2";
        // 「OK3」
        private string RXstringOK3 = "OK3";
        // NODATA
        private string RXstringNODATA = "NODATA";
    }
}
