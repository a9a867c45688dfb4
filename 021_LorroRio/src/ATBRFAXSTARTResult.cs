/*
 * Interprets the reply to AT+BRFAXSTART. An exact SystemState.RXstringOK line returns Ok. For
 * longer lines, the character at index 5, just past the length of "ERROR", picks one of the error
 * cases, and each case writes "status_" plus a MessageId to faxJobInfo.ErrorMessage and returns
 * Error. The ERROR2 case also updates the object returned by FaxSettingInfo(), setting ReadOnly to
 * false and PcName to any text after the code. Characters without a case leave the switch
 * silently, and the loop reads the next line until CheckStringBuff reports none, then returns
 * Continue.
 */
using System;
using System.Globalization;
using EvvaVel;
using BRUsb;

namespace LorroRio
{
    /// <summary>
    /// AT+BRFAXSTARTのEXPECT応答処理を記載したクラス
    /// </summary>
    /// <exception cref="BRUsb.USBCommunicationException">USBの通信エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetCommunicationException">ネットワークの通信エラー時に発生する例外クラス</exception>
    /// <exception cref="BRUsb.USBConnectException">USBの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="ZenreNia.NetConnectException">ネットワークの接続エラー時に発生する例外クラス</exception>
    /// <exception ref="EvvaVel.CommunicationTimeoutException">受信時にタイムアウトが発生したときに発生する例外クラス</exception>        
    /// <exception ref="EvvaVel.MyException">その他のエラー時に発生する例外クラス</exception>  
    class ATBRFAXSTARTResult : ATReceiveCommand
    {
        /// <summary>
        /// No case here returns Jump; every recognised error comes back to the caller as Error.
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
                        // The received line is logged in full, so the error code and any trailing
                        // name appear in the log.
                        EvvaVel.Log.Write("ExpectAT\t" + RXString);
                    }

                    //正常受信
                    if (RXString.Length == SystemState.RXstringOK.Length)
                    {
                        if (RXString == SystemState.RXstringOK)
                        {
                            return AtResult.Ok;
                        }
                    }
                    // Index 5 exists only when the line is longer than five characters, so shorter
                    // lines skip the switch.
                    if (RXString.Length > RXstringERROR.Length)
                    {
                        // The prefix is not compared, only the sixth character; "ERROR6" has '6'
                        // at index 5, which is (char)0x36 and maps to M2019.
                        switch (RXString[RXstringERROR.Length])
                        {
                            // 1 service not set
                            case (char)0x31:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2015.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                } 
                        
                            // ERROR2 is:位置情報
                            // ERROR2 もしあれば: パソコン名（直接或いは間接にファクス接続しているパソコンのコンピュータ名）
                            // ERROR2 どちらも無い場合は

                            //受信禁止
                            case (char)0x32:
                                {
                                    // PcName starts at index 7, skipping the six characters of the
                                    // code and one separator; for "ERROR2:HOST" it becomes "HOST".
                                    // A line of exactly seven characters takes the else branch.
                                    if (RXString.Length > 7)
                                    {
                                        //位置情報受信
                                        parentClass.TopClass.FaxSettingInfo().ReadOnly = false;
                                        // FaxSettingInfo() is called separately for each
                                        // assignment.
                                        parentClass.TopClass.FaxSettingInfo().PcName = RXString.Substring(7, RXString.Length - 7);
                                    }
                                    else
                                    {
                                        parentClass.TopClass.FaxSettingInfo().ReadOnly = false;
                                        // With no text after the code, PcName is cleared so that a
                                        // name from an earlier reply does not remain.
                                        parentClass.TopClass.FaxSettingInfo().PcName = string.Empty;
                                    }
                                    // ErrorMessage is set after both branches, so ERROR2 always
                                    // returns Error with M2016.
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2016.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }

                            // 4 Polling mode receive
                            case (char)0x34:
                                {
                                    // The codes from 4 to 9 map in order to M2017 through M2022;
                                    // code 4 gives M2017 and code 9 gives M2022.
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2017.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                } 

                            // ERROR5 is: No transmit data
                            case (char)0x35: {
                                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2018.ToString(CultureInfo.CurrentCulture);
                                return AtResult.Error;
                            }

                            // 6 Dial tone not heard
                            case (char)0x36:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2019.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }

                            // 7 Not engaged telephone telephone
                            case (char)0x37:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2020.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }

                            // 8 Not heard busy tone
                            case (char)0x38:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2021.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }

                            // 9 Transmit time over
                            case (char)0x39:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2022.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }

                            // 11 Receive protocol error
                            case (char)0x3B:
                                {
                                    // The last four cases map to M2023, M2024, M2041 and M2042 in
                                    // the order listed.
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2023.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }

                            // 12 FCS error
                            case (char)0x3C:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2024.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }

                            // 14 receive file name error or too large file specified
                            case (char)0x3E:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2041.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }

                            // 15 receive file upper bound
                            case (char)0x3F:
                                {
                                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + MessageId.M2042.ToString(CultureInfo.CurrentCulture);
                                    return AtResult.Error;
                                }
                             }
                        }
                    
                    } while (Systemcommon.CheckStringBuff());

                // Reached when the buffer is exhausted without OK or a handled error character.
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
                throw new EvvaVel.MyException(ex.Message);
            }
        }
        // 「ERROR」
        string RXstringERROR = "ERROR";
    }
}
