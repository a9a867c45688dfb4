/*
 * Waits for CONNECT after AT+FTM, sends training through the parent, and returns Ok on the OK that
 * follows. ERROR gives Error, and running out of lines gives Continue.
 */
#region

using System;
using EvvaVel;

#endregion

namespace LorroRio
{
    internal class ATFTMResult : ATReceiveCommand
    {
        private bool blCONN;

        public AtResult Receive(int flag)
        {
            try
            {
                do
                {
                    string tstate = Systemcommon.GetOldestString();

                    // With flag 146, the first CONNECT returns Ok directly and blCONN stays false,
                    // so SendTraining is not called. Any other flag sets blCONN and calls
                    // SendTraining, and Ok then waits for OK.
                    if (!blCONN && (tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                    {
                        //卡機模式時，AT+FTM=146為最後一頁不需要training
                        if (flag == 146)
                        {
                            blCONN = false;
                            return AtResult.Ok;
                        }

                        blCONN = true;
                        parentClass.SendTraining();
                    }

                    if ((blCONN) && (tstate.Length == SystemState.RXstringOK.Length) && (tstate == SystemState.RXstringOK))
                    {
                        blCONN = false;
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
