/*
 * Handles the AT+FRM phase in two stages that share blCONN. ReceiveFirst takes the HDLC frame that
 * follows a CONNECT and finishes on NOCARRIER. ReceiveSecond waits for CONNECT and then hands data
 * to the owned PageDataResult, which Dispose releases. Once blCONN is set, each ReceiveSecond call
 * is forwarded straight to that object, and no CONNECT is looked for until ReceiveReset or
 * ReceiveFirst's NOCARRIER branch clears the flag.
 */
#region

using System;
using EvvaVel;

#endregion

namespace LorroRio
{
    internal class ATFRMResult : ATReceiveCommand, IDisposable
    {
        private string strFCERROR = "+FCERROR:";
        private bool blCONN;
        private bool blHDLC; //'FF'

        //'接收影像  
        public PageDataResult adc3result = new PageDataResult();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (adc3result != null)
                {
                    adc3result.Dispose();
                    adc3result = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clears only blCONN and leaves blHDLC as it is.
        /// </summary>
        public void ReceiveReset()
        {
            blCONN = false;
        }

        public AtResult ReceiveFirst()
        {
            try
            {
                do
                {
                    string tstate = Systemcommon.GetOldestString();

                    if ((tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                    {
                        blCONN = true;
                        Systemcommon.SleepTime = SleepTimeSpan.DataProcess;
                    }

                    if ((blCONN) && (!blHDLC) && tstate.Length > 4 && tstate.Substring(0, 2) == "FF")
                    {
                        //'取得HDLC資料並儲存到緩衝區, AT+FDR回傳的HDLC型態,及AT+DIS為不同型態
                        byte[] arrbyte = null;
                        // Decodes hex the same way as ATDTResult: "FF1380" gives len 3 and the
                        // bytes 0xFF, 0x13 and 0x80, copied to the front of mHDLCFrame before
                        // OnHDLCFrame runs. Afterwards blHDLC blocks any later "FF" line.
                        int len = tstate.Length % 2 == 0 ? tstate.Length / 2 : (tstate.Length / 2) + 1;
                        arrbyte = new byte[len];
                        for (int i = 0; i < len; i++)
                        {
                            arrbyte[i] = Convert.ToByte(tstate.Substring(i * 2, 2), 16);
                        }
                        if (arrbyte != null)
                        {
                            Array.Copy(arrbyte, parentClass.mHDLCFrame, arrbyte.Length);
                            parentClass.mHDLCFramePtr = arrbyte.Length;
                            parentClass.OnHDLCFrame();
                        }
                        blHDLC = true;
                    }

                    // NOCARRIER after CONNECT ends the stage with Ok and clears both flags, so a
                    // following ReceiveSecond starts by waiting for CONNECT.
                    if ((blCONN) && (tstate.Length == SystemState.RXstringNOCARRIER.Length) && (tstate == SystemState.RXstringNOCARRIER))
                    {
                        blCONN = false;
                        blHDLC = false;
                        return AtResult.Ok;
                    }

                    if ((tstate.Length == strFCERROR.Length) && (tstate == strFCERROR))
                    {
                        return AtResult.Error;
                    }
                } while (Systemcommon.CheckStringBuff());

                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new MyException(ex.Message);
            }
        }

        public AtResult ReceiveSecond(int status)
        {
            try
            {
                // After CONNECT, the result of adc3result.Receive is returned as is, and no lines
                // are read here.
                if (blCONN)
                {
                    return adc3result.Receive(status, "");
                }

                do
                {
                    string tstate = Systemcommon.GetOldestString();

                    // Only lines as long as CONNECT are examined. A different line of that length
                    // after CONNECT in the same call goes to adc3result.Receive, and its result is
                    // dropped.
                    if (tstate.Length == SystemState.RXstringCONNECT.Length)
                    {
                        if (tstate == SystemState.RXstringCONNECT)
                        {
                            // adc3result gets parentClass here, before any call to its Receive
                            // from this class, together with setting wImageRX and the data-phase
                            // timeout.
                            blCONN = true;
                            adc3result.parentClass = parentClass;
                            Systemcommon.wImageRX = true;
                            Systemcommon.TimeoutCount = TimeoutSpan.DataProcess;
                        }
                        else if (blCONN)
                        {
                            adc3result.Receive(status, "");
                        }
                    }
                } while (Systemcommon.CheckStringBuff());
                return AtResult.Continue;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new MyException(ex.Message);
            }
        }
    }
}
