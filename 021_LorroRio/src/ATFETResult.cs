/*
 * Reads the reply to AT+FET. For a multipage job, the first +FPTS: line returns Loop. Otherwise,
 * +FPTS: sets blFPTS, and a later +FHNG: line decides between Ok and Error. ERROR returns Error,
 * and an exhausted buffer returns Continue.
 */
#region

using System;
using System.Globalization;
using EvvaVel;

#endregion

namespace LorroRio
{
    internal class ATFETResult : ATReceiveCommand
    {
        /// <summary>
        /// This flag is not cleared in this class, so it stays set on later single-page calls.
        /// </summary>
        private bool blFPTS;

        public AtResult Receive(bool multipage)
        {
            string RXstringFPTS = "+FPTS:"; //'FET Response, Page transmit status for classes 1/2/2.0
            string RXstringFHNG = "+FHNG:";  //'+FHNG:' 添加停機原因碼
            int nRXstringFPTS = 6;
            try
            {
                do
                {
                    string tstate = Systemcommon.GetOldestString();

                    if ((tstate.Length >= RXstringFPTS.Length) && (tstate.Substring(0, nRXstringFPTS) == RXstringFPTS))
                    {
                        if (!multipage)
                        {
                            blFPTS = true;
                        }
                        else
                        {
                            return AtResult.Loop;
                        }
                    }

                    // The text after the first colon is read as a 16-bit integer. "+FHNG:0", or
                    // nothing after the colon, gives Ok; "+FHNG:50" gives Error; non-numeric text
                    // throws into the catch.
                    if (blFPTS && ((tstate.Length >= RXstringFHNG.Length) && (tstate.Substring(0, nRXstringFPTS) == RXstringFHNG)))
                    {
                        int iContent = tstate.IndexOf(":", StringComparison.CurrentCultureIgnoreCase);
                        string strFCerror = tstate.Substring(iContent + 1, tstate.Length - iContent - 1);
                        if (!string.IsNullOrEmpty(strFCerror) && Convert.ToInt16(strFCerror, CultureInfo.CurrentCulture) > 0)
                        {
                            return AtResult.Error;
                        }
                        return AtResult.Ok;
                    }

                    if ((tstate.Length == SystemState.RXstringERROR.Length) && (tstate == SystemState.RXstringERROR))
                    {
                        return AtResult.Error;
                    }
                } while
                (Systemcommon.CheckStringBuff());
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
