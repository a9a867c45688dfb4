/*
 * Parses the replies to AT+FDR for class Two or Twoz. It records page width and resolution from
 * +FDCS:, flags image reception on CONNECT, and turns hang-up codes into End, Loop or Error.
 * Receive picks Receive2 or Receive20, and any other class returns Ok without reading a line.
 * ClassTwo.resFlg, set by ATFDR.Send, gates the recording so at most one +FDCS: line is stored per
 * command. The code fields keep a hang-up value until the OK that follows it arrives, which may be
 * in a later call.
 */
#region

using System;
using System.Globalization;
using EvvaVel;

#endregion

namespace LorroRio
{
    internal class ATFDRResult : ATReceiveCommand
    {
        private string RXstringFCFR = "+FCFR";
        private string RXstringFDCS = "+FDCS:";
        private int nRXstringFDCS = 6; //'+FDCS:' 解析度  20070327
        /// <summary>
        /// A +FDCS: line is parsed only when it is exactly this long.
        /// </summary>
        private int FDCSLeng = 21;
        private string RXstringFHNG = "+FHNG:"; //'+FHNG:' 添加停機原因 20071101
        private int nRXstringFHNG = 7;
        private bool blFCFR;
        private bool blFHNG;
        private int nFHS;
        private int nFHNG;

        public AtResult Receive()
        {
            try
            {
                AtResult lResult = AtResult.Ok;
                if (parentClass.TopClass.faxsetting.ClassType == FaxClassType.Two)
                {
                    lResult = Receive2();
                }
                else if (parentClass.TopClass.faxsetting.ClassType == FaxClassType.Twoz)
                {
                    lResult = Receive20();
                }
                return lResult;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new MyException(ex.Message);
            }
        }

        private AtResult Receive2()
        {
            do
            {
                string tstate = Systemcommon.GetOldestString();
                // Every non-empty line logs the same list of expected replies before it is tested.
                if (tstate != string.Empty)
                {
                    Log.Write("ExpectAT\t+FCFR/FDCS:***/CONNECT/+FHNG:***");
                }
                if ((tstate.Length == RXstringFCFR.Length) && (tstate == RXstringFCFR))
                {
                    blFCFR = true;
                }

                // Character 10 picks the width, and character 6 (the first after the prefix) is
                // stored as the resolution. For "+FDCS:1,3,1,2,0,0,0,0", index 10 is '1', so 2048
                // is added to ListPageWidth and "1" to ListReslution. Clearing resFlg stops the
                // block below from adding the same line again.
                if ((blFCFR) && (tstate.Length == FDCSLeng) && (tstate.Substring(0, nRXstringFDCS) == RXstringFDCS)
                    && ClassTwo.resFlg)
                {
                    string pageWidth = tstate.Substring(10, 1);
                    switch (pageWidth)
                    {
                        case "1":
                            parentClass.TopClass.faxsetting.ListPageWidth.Add(2048);
                            break;
                        case "2":
                            parentClass.TopClass.faxsetting.ListPageWidth.Add(2432);
                            break;
                        default:
                            parentClass.TopClass.faxsetting.ListPageWidth.Add(1728);
                            break;
                    }
                    parentClass.TopClass.faxsetting.ListReslution.Add(tstate.Substring(nRXstringFDCS, 1));
                    ClassTwo.resFlg = false;
                }

                // A CONNECT after +FCFR logs the start, sets wImageRX and clears blFCFR. A CONNECT
                // without +FCFR is caught by the later test, which also sets wImageRX and returns
                // Ok.
                if ((blFCFR) && (tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                {
                    Log.Write("Start receving fax data");
                    Systemcommon.wImageRX = true;
                    blFCFR = false;
                    return AtResult.Ok;
                }

                // Records the same values without needing +FCFR, for a +FDCS: line that arrives
                // first or alone.
                if ((tstate.Length == FDCSLeng) && (tstate.Substring(0, nRXstringFDCS) == RXstringFDCS) && ClassTwo.resFlg)
                {
                    string pageWidth = tstate.Substring(10, 1);
                    switch (pageWidth)
                    {
                        case "1":
                            parentClass.TopClass.faxsetting.ListPageWidth.Add(2048);
                            break;
                        case "2":
                            parentClass.TopClass.faxsetting.ListPageWidth.Add(2432);
                            break;
                        default:
                            parentClass.TopClass.faxsetting.ListPageWidth.Add(1728);
                            break;
                    }
                    parentClass.TopClass.faxsetting.ListReslution.Add(tstate.Substring(nRXstringFDCS, 1));
                    ClassTwo.resFlg = false;
                }

                if ((tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                {
                    Systemcommon.wImageRX = true;
                    return AtResult.Ok;
                }

                // The length check needs at least one character after "+FHNG:". The rest is
                // trimmed and parsed as a decimal, so "+FHNG: 0" gives 0, and non-numeric text
                // throws into Receive's handler.
                if ((tstate.Length >= nRXstringFHNG) && (tstate.Substring(0, RXstringFHNG.Length) == RXstringFHNG))
                {
                    //'+FHNG:' 添加停機原因碼錯誤
                    nFHNG = int.Parse(tstate.Substring(RXstringFHNG.Length).Trim(), CultureInfo.CurrentCulture);
                    blFHNG = true;
                }

                // On OK after a hang-up code, 0 returns End and clears blFHNG, while any other
                // value returns Loop with blFHNG left set.
                if ((blFHNG) && ((tstate.Length >= SystemState.RXstringOK.Length) && (tstate == SystemState.RXstringOK)))
                {
                    if (nFHNG == 0)
                    {
                        blFHNG = false;
                        return AtResult.End;
                    }
                    return AtResult.Loop;
                }

                // ERROR clears both flags so the next command starts from the beginning.
                if ((tstate.Length == SystemState.RXstringERROR.Length) && (tstate == SystemState.RXstringERROR))
                {
                    blFCFR = false;
                    blFHNG = false;
                    return AtResult.Error;
                }
            } while (Systemcommon.CheckStringBuff());

            return AtResult.Continue;
        }

        /// <summary>
        /// CONNECT sets wImageRX and returns Ok at once. A +FHS: line carries a hexadecimal code,
        /// so "+FHS:4A" parses to 74, and on the following OK, 0 returns End and anything else
        /// returns Error. nRXstringFHS is 6, one more than the five-character prefix, so a value
        /// must follow it. ERROR clears blFHNG, but the End path does not.
        /// </summary>
        private AtResult Receive20()
        {
            string RXstringFHS = "+FHS:"; //'+FHS:' 添加停機原因碼
            int nRXstringFHS = 6;
            do
            {
                string tstate = Systemcommon.GetOldestString();

                if ((tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                {
                    Systemcommon.wImageRX = true;
                    return AtResult.Ok;
                }

                if ((tstate.Length >= nRXstringFHS) && (tstate.Substring(0, RXstringFHS.Length) == RXstringFHS))
                {
                    //'+FHS:' 添加停機原因碼錯誤
                    nFHS = int.Parse(tstate.Substring(RXstringFHS.Length).Trim(), NumberStyles.HexNumber, CultureInfo.CurrentCulture);
                    blFHNG = true;
                }

                if ((blFHNG) && ((tstate.Length >= SystemState.RXstringOK.Length) && (tstate == SystemState.RXstringOK)))
                {
                    if (nFHS == 0)
                    {
                        return AtResult.End;
                    }
                    return AtResult.Error;
                }

                if ((tstate.Length == SystemState.RXstringERROR.Length) && (tstate == SystemState.RXstringERROR))
                {
                    blFHNG = false;
                    return AtResult.Error;
                }
            } while (Systemcommon.CheckStringBuff());

            return AtResult.Continue;
        }
    }
}
