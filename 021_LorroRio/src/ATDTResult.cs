/*
 * Interprets the modem's reply lines after a dial command and reports Ok, Error or Continue to the
 * caller, using a different parser for each configured fax class. Each parser reads lines with
 * Systemcommon.GetOldestString and keeps looping while Systemcommon.CheckStringBuff returns true.
 * One call may therefore consume several lines, or it may stop at the first decisive one. Progress
 * flags are fields that survive between calls, so an expected sequence of lines can arrive over
 * several calls. Before returning Error, a failure line writes a code of the form "status_code"
 * into the job's ErrorMessage.
 */
#region

using System;
using System.Globalization;
using EvvaVel;

#endregion

namespace LorroRio
{
    internal class ATDTResult : ATReceiveCommand
    {
        /// <summary>
        /// Each prefix is matched against the start of a line, and each nRX length equals the
        /// length of its prefix. For example, "+FCSI:" has 6 characters and is compared through
        /// Substring(0, 6).
        /// </summary>
        private string RXstringFCON = "+FCON";
        private string RXstringFCSI = "+FCSI:";
        private int nRXstringFCSI = 6;
        private string RXstringFDIS = "+FDIS:";
        private int nRXstringFDIS = 6;
        private string RXstringFCO = "+FCO";
        private string RXstringFIS = "+FIS:";
        private int nRXstringFIS = 5;
        private string RXstringFHNG = "+FHNG:";

        /// <summary>
        /// These progress flags track the expected reply order. Nothing in this class clears
        /// blFCON, blFCSI, blFDIS, blCONN or blHDLC, so once set they stay set for later calls on
        /// the same instance.
        /// </summary>
        private bool blFCON;
        private bool blFCSI;
        private bool blFDIS;
        private bool blCONN;
        private bool blHDLC; //'FF'
        private bool blFCO;
        private bool blFIS;

        /// <summary>
        /// Class One goes to Receive1, class Two goes to Receive2, and every other class type goes
        /// to Receive20. Any exception is logged with its stack trace and rethrown as MyException
        /// carrying only the message.
        /// </summary>
        public AtResult Receive(int status)
        {
            try
            {
                if (parentClass.TopClass.faxsetting.ClassType == FaxClassType.One)
                {
                    return Receive1(status);
                }
                else if (parentClass.TopClass.faxsetting.ClassType == FaxClassType.Two)
                {
                    return Receive2(status);
                }
                else
                {
                    return Receive20(status);
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new MyException(ex.Message);
            }
        }

        /// <summary>
        /// Waits for CONNECT, then treats the first following line that begins with "FF" as an HDLC
        /// frame, and returns Ok on an OK after both. An empty line returns Continue at once. Any
        /// line not handled here goes to Receive11, whose result ends the call, so an unrecognised
        /// non-error line stops reading and yields Continue.
        /// </summary>
        private AtResult Receive1(int status)
        {
            do
            {
                string tstate = Systemcommon.GetOldestString();

                if (string.IsNullOrEmpty(tstate))
                {
                    return AtResult.Continue;
                }

                if ((tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                {
                    blCONN = true;
                }
                else if (blCONN && !blHDLC && tstate.Length > 4 && tstate.Substring(0, 2) == "FF")
                {
                    //'取得HDLC資料並儲存到緩衝區, AT+FDR回傳的HDLC型態,及AT+DIS為不同型態
                    byte[] arrbyte = null;
                    // Two hex digits make one byte, so the byte count is the line length halved
                    // and rounded up. For "FF1380" (6 characters), len is 3 and the bytes are
                    // 0xFF, 0x13 and 0x80.
                    int len = tstate.Length % 2 == 0 ? tstate.Length / 2 : (tstate.Length / 2) + 1;
                    arrbyte = new byte[len];
                    for (int i = 0; i < len; i++)
                    {
                        arrbyte[i] = Convert.ToByte(tstate.Substring(i * 2, 2), 16);
                    }
                    if (arrbyte != null)
                    {
                        // The bytes go to the start of the parent's mHDLCFrame, and mHDLCFramePtr
                        // is set to their count before OnHDLCFrame is called.
                        Array.Copy(arrbyte, parentClass.mHDLCFrame, arrbyte.Length);
                        parentClass.mHDLCFramePtr = arrbyte.Length;
                        parentClass.OnHDLCFrame();
                    }
                    // Only the first "FF" line after CONNECT is decoded; later ones fall through
                    // to Receive11.
                    blHDLC = true;
                }
                else if (blCONN && blHDLC && tstate.Length == SystemState.RXstringOK.Length && tstate == SystemState.RXstringOK)
                {
                    return AtResult.Ok;
                }
                else
                {
                    return Receive11(tstate, status);
                }


            } while (Systemcommon.CheckStringBuff());
            return AtResult.Continue;
        }

        /// <summary>
        /// Maps the SystemState ERROR, BUSY, NOCARRIER, NODIALTONE and NOANSWER lines to Error, and
        /// each writes the same code; with status 5 the ErrorMessage becomes "5_2029". Any other
        /// line returns Continue.
        /// </summary>
        private AtResult Receive11(string oldest, int status)
        {
            if ((oldest.Length == SystemState.RXstringERROR.Length) && (oldest == SystemState.RXstringERROR))
            {
                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                return AtResult.Error;
            }

            if ((oldest.Length == SystemState.RXstringBUSY.Length) && (oldest == SystemState.RXstringBUSY))
            {
                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                return AtResult.Error;
            }

            if ((oldest.Length == SystemState.RXstringNOCARRIER.Length) && (oldest == SystemState.RXstringNOCARRIER))
            {
                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                return AtResult.Error;
            }

            if ((oldest.Length == SystemState.RXstringNODIALTONE.Length) && (oldest == SystemState.RXstringNODIALTONE))
            {
                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                return AtResult.Error;
            }

            if ((oldest.Length == SystemState.RXstringNOANSWER.Length) && (oldest == SystemState.RXstringNOANSWER))
            {
                parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                return AtResult.Error;
            }

            return AtResult.Continue;
        }

        /// <summary>
        /// Returns Ok only after +FCON, a line starting "+FCSI:", a line starting "+FDIS:" and then
        /// OK have arrived in that order, possibly across several calls. Each step tests the
        /// earlier flags, so, for example, a +FDIS: line seen before +FCSI: is ignored. Unlike
        /// Receive1, it keeps reading past unrecognised lines until the buffer check fails.
        /// </summary>
        private AtResult Receive2(int status)
        {
            do
            {
                string tstate = Systemcommon.GetOldestString();

                if ((tstate.Length == RXstringFCON.Length) && (tstate == RXstringFCON))
                {
                    blFCON = true;
                }

                if (((blFCON)) && ((tstate.Length >= RXstringFCSI.Length) && (tstate.Substring(0, nRXstringFCSI) == RXstringFCSI)))
                {
                    blFCSI = true;
                }

                if (((blFCON) && (blFCSI)) && ((tstate.Length >= nRXstringFDIS) && (tstate.Substring(0, nRXstringFDIS) == RXstringFDIS)))
                {
                    blFDIS = true;
                }

                if (((blFCON) && (blFCSI) && (blFDIS)) && ((tstate.Length == SystemState.RXstringOK.Length) && (tstate == SystemState.RXstringOK)))
                {
                    return AtResult.Ok;
                }

                if ((tstate.Length == SystemState.RXstringERROR.Length) && (tstate == SystemState.RXstringERROR))
                {
                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                    return AtResult.Error;
                }

                if ((tstate == SystemState.RXstringBUSY))
                {
                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                    return AtResult.Error;
                }

                // A +FHNG: line counts only when something follows the prefix, because the length
                // must exceed its six characters.
                if ((tstate.Length > RXstringFHNG.Length) && (tstate.Substring(0, RXstringFHNG.Length) == RXstringFHNG))
                {
                    //'+FHNG:' 添加停機原因碼錯誤
                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                    return AtResult.Error;
                }

                if ((tstate == SystemState.RXstringNODIALTONE))
                {
                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                    return AtResult.Error;
                }

                if ((tstate == SystemState.RXstringNOANSWER))
                {
                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2029.ToString(CultureInfo.CurrentCulture);
                    return AtResult.Error;
                }
            } while
            (Systemcommon.CheckStringBuff());

            return AtResult.Continue;
        }


        /// <summary>
        /// This path handles every class other than One or Two. The sequence +FCO, then a line
        /// starting "+FIS:", then OK returns Ok and clears both flags, so the next call must see
        /// the whole sequence again. Failure lines set distinct codes after "status_": ERROR 2008,
        /// BUSY 3001, +FHNG: 3002, and both NODIALTONE and NOANSWER 3003.
        /// </summary>
        private AtResult Receive20(int status)
        {
            do
            {
                string tstate = Systemcommon.GetOldestString();

                if ((tstate.Length == RXstringFCO.Length) && (tstate == RXstringFCO))
                {
                    blFCO = true;
                }

                if (blFCO && tstate.Length >= RXstringFIS.Length && tstate.Substring(0, nRXstringFIS) == RXstringFIS)
                {
                    blFIS = true;
                }

                if (blFCO && blFIS && tstate.Length == SystemState.RXstringOK.Length && tstate == SystemState.RXstringOK)
                {
                    blFCO = false;
                    blFIS = false;
                    return AtResult.Ok;
                }

                if (tstate.Length == SystemState.RXstringERROR.Length && tstate == SystemState.RXstringERROR)
                {
                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 2008.ToString(CultureInfo.CurrentCulture);
                    return AtResult.Error;
                }

                if ((tstate.Length == SystemState.RXstringBUSY.Length) && (tstate == SystemState.RXstringBUSY))
                {
                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 3001.ToString(CultureInfo.CurrentCulture);
                    return AtResult.Error;
                }

                if ((tstate.Length > RXstringFHNG.Length) && (tstate.Substring(0, RXstringFHNG.Length) == RXstringFHNG))
                {
                    //'+FHNG:' 添加停機原因碼錯誤 20071101
                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 3002.ToString(CultureInfo.CurrentCulture);
                    return AtResult.Error;
                }

                if ((tstate.Length == SystemState.RXstringNODIALTONE.Length) && (tstate == SystemState.RXstringNODIALTONE))
                {
                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 3003.ToString(CultureInfo.CurrentCulture);
                    return AtResult.Error;
                }

                if ((tstate.Length == SystemState.RXstringNOANSWER.Length) && (tstate == SystemState.RXstringNOANSWER))
                {
                    parentClass.TopClass.faxJobInfo.ErrorMessage = status + "_" + 3003.ToString(CultureInfo.CurrentCulture);
                    return AtResult.Error;
                }
            } while (Systemcommon.CheckStringBuff());

            return AtResult.Continue;
        }


    }


}
