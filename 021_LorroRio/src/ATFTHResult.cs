/*
 * Drives the exchanges after AT+FTH. Each stage waits for CONNECT, sends a frame through a parent
 * method, and returns Ok on the OK that follows. ReceiveFirst picks a receive or send path by
 * FaxMethod, ReceiveSecond sends MCF or EOP, and ReceiveThird sends a frame through
 * SendSimpleHDLCFrame(250). blCONN and blCONN2 are shared by all stages and cleared only on the Ok
 * path. An ERROR returns Error and leaves them as they are, so a later stage then finds blCONN
 * already set.
 */
#region

using System;
using EvvaVel;

#endregion

namespace LorroRio
{
    internal class ATFTHResult : ATReceiveCommand
    {
        private bool blCONN;
        private bool blCONN2;

        public AtResult ReceiveFirst()
        {
            if (parentClass.TopClass.faxsetting.FaxMethod == FaxMethodType.Receive)
            {
                return ReceiveFirstRx();
            }
            else
            {
                return ReceiveFirstTx();
            }
        }

        private AtResult ReceiveFirstTx()
        {
            try
            {
                do
                {
                    string tstate = Systemcommon.GetOldestString();

                    // With the BlackWhite colour type, the first CONNECT calls SendID(0x42) and
                    // returns Continue at once, so the DCS waits for a second CONNECT. For any
                    // other colour type, control falls through, and the same CONNECT also passes
                    // the next test, so SendDCS runs in the same pass.
                    if (!blCONN && (tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                    {
                        blCONN = true;

                        if (parentClass.TopClass.faxsetting.ColorType == FaxColorType.BlackWhite)
                        {
                            parentClass.SendID(0x42);
                            return AtResult.Continue;
                        }
                    }

                    if ((blCONN) && (tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                    {
                        blCONN2 = true;
                        parentClass.SendDCS();
                    }

                    // Ok needs both CONNECT steps done, and both flags are then cleared for the
                    // next stage.
                    if ((blCONN) && (blCONN2) && (tstate.Length == SystemState.RXstringOK.Length) && (tstate == SystemState.RXstringOK))
                    {
                        blCONN = false;
                        blCONN2 = false;
                        return AtResult.Ok;
                    }

                    if ((tstate.Length == SystemState.RXstringERROR.Length) && (tstate == SystemState.RXstringERROR))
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

        private AtResult ReceiveFirstRx()
        {
            try
            {
                do
                {
                    string tstate = Systemcommon.GetOldestString();

                    if (!blCONN && (tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                    {
                        blCONN = true;

                        // A count above 70 sends CFR and anything else sends FTT, so 71 gives CFR
                        // and 70 gives FTT.
                        if (parentClass.mTrainCorrectCounts > 70)
                        {
                            parentClass.SendCFR();
                        }
                        else
                        {
                            parentClass.SendFTT();
                        }
                    }

                    // This path needs only one CONNECT, and blCONN2 is cleared as well because it
                    // is shared with the send path.
                    if ((blCONN) && (tstate.Length == SystemState.RXstringOK.Length) && (tstate == SystemState.RXstringOK))
                    {
                        blCONN = false;
                        blCONN2 = false;
                        return AtResult.Ok;
                    }

                    if ((tstate.Length == SystemState.RXstringERROR.Length) && (tstate == SystemState.RXstringERROR))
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

        /// <summary>
        /// The first CONNECT sends MCF when the job is receiving and EOP otherwise, and the
        /// following OK returns Ok.
        /// </summary>
        public AtResult ReceiveSecond()
        {
            try
            {
                do
                {
                    string tstate = Systemcommon.GetOldestString();

                    if (!blCONN && (tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                    {
                        blCONN = true;

                        if (parentClass.TopClass.faxsetting.FaxMethod == FaxMethodType.Receive)
                        {
                            parentClass.SendMCF();
                        }
                        else
                        {
                            parentClass.SendEOP();
                        }
                    }

                    if ((blCONN) && (tstate.Length == SystemState.RXstringOK.Length) && (tstate == SystemState.RXstringOK))
                    {
                        blCONN = false;
                        blCONN2 = false;
                        return AtResult.Ok;
                    }

                    if ((tstate.Length == SystemState.RXstringERROR.Length) && (tstate == SystemState.RXstringERROR))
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

        /// <summary>
        /// The first CONNECT calls SendSimpleHDLCFrame(250), and the following OK returns Ok.
        /// </summary>
        public AtResult ReceiveThird()
        {
            try
            {
                do
                {
                    string tstate = Systemcommon.GetOldestString();

                    if (!blCONN && (tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                    {
                        blCONN = true;

                        parentClass.SendSimpleHDLCFrame(250);
                    }

                    if ((blCONN) && (tstate.Length == SystemState.RXstringOK.Length) && (tstate == SystemState.RXstringOK))
                    {
                        blCONN = false;
                        blCONN2 = false;
                        return AtResult.Ok;
                    }

                    if ((tstate.Length == SystemState.RXstringERROR.Length) && (tstate == SystemState.RXstringERROR))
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
    }
}
