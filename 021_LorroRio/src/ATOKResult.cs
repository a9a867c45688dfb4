/*
 * Reads buffered reply lines until OK returns Ok or ERROR returns Error. It skips all other lines
 * and returns Continue once CheckStringBuff reports none left. Each non-empty line logs the same
 * expectation message, and exceptions are logged and rethrown as MyException.
 */
#region

using System;
using EvvaVel;

#endregion

namespace LorroRio
{
    internal class ATOKResult : ATReceiveCommand
    {
        /// <summary>
        /// Holds the last line read, and keeps it between calls.
        /// </summary>
        private string oldest = string.Empty;

        public AtResult Receive()
        {
            try
            {
                do
                {
                    oldest = Systemcommon.GetOldestString();
                    if (oldest != string.Empty)
                    {
                        Log.Write("ExpectAT\tOK");
                    }

                    if (oldest.Length == SystemState.RXstringOK.Length && oldest == SystemState.RXstringOK)
                    {
                        return AtResult.Ok;
                    }

                    if (oldest.Length == SystemState.RXstringERROR.Length && oldest == SystemState.RXstringERROR)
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
