/*
 * Waits for the CONNECT that follows AT+FDT and returns Ok on it, Error on ERROR, and Continue
 * when buffered lines run out. Classes One and Two share Receive2, which needs a +FDCS: line
 * first. Any other class uses Receive20, which accepts CONNECT alone. Exceptions are logged and
 * rethrown as MyException.
 */
#region

using System;
using EvvaVel;

#endregion

namespace LorroRio
{
    internal class ATFDTResult : ATReceiveCommand
    {
        private string RXstringFDCS = "+FDCS:";
        private int nRXstringFDCS = 6; //'+FDCS:' 解析度  20070327
        private string RXstringFCS = "+FCS:"; //'+FCS:'  調變方式  20070327
        private int nRXstringFCS = 5;
        /// <summary>
        /// This flag is set by any line starting "+FDCS:" and is not cleared in this class, so
        /// after one such line, later calls accept CONNECT without another.
        /// </summary>
        private bool blFDCS;

        public AtResult Receive()
        {
            try
            {
                if (parentClass.TopClass.faxsetting.ClassType == FaxClassType.One)
                {
                    return Receive2();
                }
                else if (parentClass.TopClass.faxsetting.ClassType == FaxClassType.Two)
                {
                    return Receive2();
                }
                else
                {
                    return Receive20();
                }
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

                if ((tstate.Length >= RXstringFDCS.Length) && (tstate.Substring(0, nRXstringFDCS) == RXstringFDCS))
                {
                    blFDCS = true;
                }

                // A CONNECT that arrives before any +FDCS: line is skipped rather than treated as
                // success.
                if ((blFDCS) && ((tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT)))
                {
                    return AtResult.Ok;
                }

                if ((tstate.Length == SystemState.RXstringERROR.Length) && (tstate == SystemState.RXstringERROR))
                {
                    return AtResult.Error;
                }
            } while (Systemcommon.CheckStringBuff());

            return AtResult.Continue;
        }

        private AtResult Receive20()
        {
            do
            {
                string tstate = Systemcommon.GetOldestString();

                if ((tstate.Length == SystemState.RXstringCONNECT.Length) && (tstate == SystemState.RXstringCONNECT))
                {
                    return AtResult.Ok;
                }

                if ((tstate.Length == SystemState.RXstringERROR.Length) && (tstate == SystemState.RXstringERROR))
                {
                    return AtResult.Error;
                }
            } while (Systemcommon.CheckStringBuff());

            return AtResult.Continue;
        }
    }
}
