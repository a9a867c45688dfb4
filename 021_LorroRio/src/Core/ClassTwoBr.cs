/*
 * Drives the device-specific AT+BR part of the receive side as a state machine whose state lives
 * in the parent's status field. ParseARx2 is called for each reply. It lets the result object for
 * the current state parse the reply, and when that succeeds it sends the next command and moves
 * status to the state that waits for its answer. The station id name and fax number come first.
 * Then, depending on inFax, either the fax query is sent, or the sender's details and the journal
 * are read: char code, record count, title, records and footer. States this class does not handle
 * are returned as success without change.
 */
using System;
using EvvaVel;
using RX = LorroRio.ClassTwo.RXstatus;

namespace LorroRio
{
    /// <summary>
    /// The device's own AT+BR... states of ClassTwo's receive: station id (name, fax number), then
    /// when receive is being set up the fax query; when a fax comes in, the sender and the journal,
    /// up to the journal footer that ClassTwo's Hungup answers.
    /// </summary>
    internal class ClassTwoBr : IDisposable
    {
        /// <summary>
        /// The ClassTwo whose status this class reads and advances; Dispose clears it.
        /// </summary>
        private ClassTwo parent;

        /// <summary>
        /// True from the time zone of a received fax on; false while receive is being set up.
        /// </summary>
        private bool inFax;

        /// <summary>
        /// One parser object per reply kind. stationIdNameResult serves two states and
        /// journalResult serves three, through Receive, Receive1 and Receive2.
        /// </summary>
        private ATBRSTATIONIDNAMECHARCODEResult stationIdNameResult = new ATBRSTATIONIDNAMECHARCODEResult();
        private ATBRSTATIONIDFAXNUMBERResult stationIdFaxNumberResult = new ATBRSTATIONIDFAXNUMBERResult();
        private ATBRFAXFROMNAMECHARCODEResult fromNameCharCodeResult = new ATBRFAXFROMNAMECHARCODEResult();
        private ATBRFAXFROMDATAResult fromDataResult = new ATBRFAXFROMDATAResult();
        private ATBRFAXJOURNALCHARCODEResult journalCharCodeResult = new ATBRFAXJOURNALCHARCODEResult();
        private ATBRFAXJOURNALNUMOFRECORDResult journalResult = new ATBRFAXJOURNALNUMOFRECORDResult();

        /// <summary>
        /// One command object per command this class can send. The constructor hands each of them
        /// the parent.
        /// </summary>
        private ATBRSTATIONIDNAMEDATA atBRSTATIONIDNAMEDATA = new ATBRSTATIONIDNAMEDATA();
        private ATBRSTATIONIDFAXNUMBER atBRSTATIONIDFAXNUMBER = new ATBRSTATIONIDFAXNUMBER();
        private ATBRFAXQUERY atBRFAXQUERY = new ATBRFAXQUERY();
        private ATBRFAXQUERY_NOTSEND atBRFAXQUERY_NOTSEND = new ATBRFAXQUERY_NOTSEND();
        private ATBRFAXFROMNAMECHARCODE atBRFAXFROMNAMECHARCODE = new ATBRFAXFROMNAMECHARCODE();
        private ATBRFAXFROMDATA atBRFAXFROMDATA = new ATBRFAXFROMDATA();
        private ATBRFAXJOURNALCHARCODE atBRFAXJOURNALCHARCODE = new ATBRFAXJOURNALCHARCODE();
        private ATBRFAXJOURNALNUMOFRECORD atBRFAXJOURNALNUMOFRECORD = new ATBRFAXJOURNALNUMOFRECORD();
        private ATBRFAXJOURNALTITLE atBRFAXJOURNALTITLE = new ATBRFAXJOURNALTITLE();
        private ATBRFAXJOURNALDATA atBRFAXJOURNALDATA = new ATBRFAXJOURNALDATA();
        private ATBRFAXJOURNALFOOTER atBRFAXJOURNALFOOTER = new ATBRFAXJOURNALFOOTER();

        public ClassTwoBr(ClassTwo parentClass)
        {
            parent = parentClass;
            // Reflection over the private instance fields finds every command and parser object
            // and sets its parentClass, so a new field of either base type needs no extra line
            // here. This works because field initializers have already run before the constructor
            // body.
            foreach (System.Reflection.FieldInfo f in typeof(ClassTwoBr).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                object value = f.GetValue(this);
                if (value is ATSendCommand)
                {
                    ((ATSendCommand)value).parentClass = parent;
                }
                else if (value is ATReceiveCommand)
                {
                    ((ATReceiveCommand)value).parentClass = parent;
                }
            }
        }

        public bool ParseARx2()
        {
            // status is an int shared with ClassTwo, and here it is read as a receive state.
            RX state = (RX)parent.status;
            // inFax is taken from states that belong to one path only. The time zone state marks
            // an incoming fax, while the API support and receive-off states mark receive setup.
            // None of them is handled in the switch, so they reach default and only change the
            // flag.
            if (state == RX.RXstatusWaitBRTIMEZONE)
            {
                inFax = true;
            }
            else if (state == RX.RXstatusWaitBR2015APLISUPPORT || state == RX.RXstatusWaitBRFAXRECEVIEOFF1)
            {
                inFax = false;
            }

            AtResult result;
            switch (state)
            {
                case RX.RXstatusWaitBRSTATIONIDNAMECHARCODE:
                    result = stationIdNameResult.Receive((int)state);
                    if (result == AtResult.Ok)
                    {
                        // Next gets the send result and the state to wait in. status moves on even
                        // if the send failed.
                        Next(atBRSTATIONIDNAMEDATA.Send((int)state), RX.RXstatusWaitBRSTATIONIDNAMEDATA);
                    }
                    break;

                case RX.RXstatusWaitBRSTATIONIDNAMEDATA:
                    // The name data reply goes to the same result object as the char code reply,
                    // through Receive2.
                    result = stationIdNameResult.Receive2((int)state);
                    if (result == AtResult.Ok)
                    {
                        Next(atBRSTATIONIDFAXNUMBER.Send((int)state), RX.RXstatusWaitBRSTATIONIDFAXNUMBER);
                    }
                    break;

                case RX.RXstatusWaitBRSTATIONIDFAXNUMBER:
                    result = stationIdFaxNumberResult.Receive((int)state);
                    if (result == AtResult.Ok)
                    {
                        // The two paths part here: for a received fax the sender's details follow,
                        // and during setup the fax query is sent.
                        if (inFax)
                        {
                            Next(atBRFAXFROMNAMECHARCODE.Send((int)state), RX.RXstatusWaitBRFAXFROMNAMECHARCODE);
                        }
                        else
                        {
                            FaxSetting setting = parent.TopClass.faxsetting;
                            bool usb = setting.ConnectType == FaxConnectType.WinUsb || setting.ConnectType == FaxConnectType.Usb;
                            // Over WinUsb or Usb with SettingDlgApplyFlg set, the NOTSEND query
                            // object is used instead. Either way the next state is the same.
                            bool sent = usb && setting.SettingDlgApplyFlg ? atBRFAXQUERY_NOTSEND.Send((int)state) : atBRFAXQUERY.Send((int)state);
                            Next(sent, RX.RXstatusWaitBRFAXQUERY);
                        }
                    }
                    break;

                case RX.RXstatusWaitBRFAXFROMNAMECHARCODE:
                    result = fromNameCharCodeResult.Receive((int)state);
                    if (result == AtResult.Ok)
                    {
                        Next(atBRFAXFROMDATA.Send((int)state), RX.RXstatusWaitBRFAXFROMDATA);
                    }
                    break;

                case RX.RXstatusWaitBRFAXFROMDATA:
                    result = fromDataResult.Receive((int)state);
                    // Jump: the device has no sender for this fax; the journal follows all the same.
                    if (result == AtResult.Ok || result == AtResult.Jump)
                    {
                        Next(atBRFAXJOURNALCHARCODE.Send((int)state), RX.RXstatusWaitBRFAXJOURNALCHARCODE);
                    }
                    break;

                case RX.RXstatusWaitBRFAXJOURNALCHARCODE:
                    result = journalCharCodeResult.Receive((int)state);
                    if (result == AtResult.Ok)
                    {
                        Next(atBRFAXJOURNALNUMOFRECORD.Send((int)state), RX.RXstatusWaitBRFAXJOURNALNUMOFRECORD);
                    }
                    break;

                case RX.RXstatusWaitBRFAXJOURNALNUMOFRECORD:
                    result = journalResult.Receive((int)state);
                    if (result == AtResult.Ok)
                    {
                        Next(atBRFAXJOURNALTITLE.Send((int)state), RX.RXstatusWaitBRFAXJOURNALTITLE);
                    }
                    break;

                case RX.RXstatusWaitBRFAXJOURNALTITLE:
                    // The title reply is parsed by Receive2 of the object that read the record
                    // count.
                    result = journalResult.Receive2((int)state);
                    if (result == AtResult.Ok)
                    {
                        int records;
                        // RXJournalNumCord is text. If it does not parse, TryParse leaves records
                        // at 0. For example, "3" sends the data command, while "0" or "" goes
                        // straight to the footer.
                        int.TryParse(parent.TopClass.faxJobInfo.RXJournalNumCord, out records);
                        if (records > 0)
                        {
                            Next(atBRFAXJOURNALDATA.Send((int)state), RX.RXstatusWaitBRFAXJOURNALDATA);
                        }
                        else
                        {
                            Next(atBRFAXJOURNALFOOTER.Send((int)state), RX.RXstatusWaitBRFAXJOURNALFOOTER);
                        }
                    }
                    break;

                case RX.RXstatusWaitBRFAXJOURNALDATA:
                    result = journalResult.Receive1((int)state);
                    // Break also ends the records and moves on to the footer.
                    if (result == AtResult.Ok || result == AtResult.Break)
                    {
                        Next(atBRFAXJOURNALFOOTER.Send((int)state), RX.RXstatusWaitBRFAXJOURNALFOOTER);
                    }
                    break;

                default:
                    // Any other state, including RXstatusWaitBRFAXJOURNALFOOTER, is not handled
                    // here and counts as success.
                    return true;
            }

            // Only Error is reported as failure. Any other result that failed its check above
            // leaves status unchanged, so the same state waits for the next reply.
            if (result == AtResult.Error)
            {
                return false;
            }
            return true;
        }

        private void Next(bool sent, RX next)
        {
            if (!sent)
            {
                // A failed send is only logged, and the state change below still happens.
                Log.Write("Send failed\t" + next);
            }
            // Writing status is what advances the machine, because the next call of ParseARx2
            // dispatches on it.
            parent.status = (int)next;
        }

        public void Dispose()
        {
            // Only drops this object's parent reference. The command and parser objects keep their
            // own parentClass.
            parent = null;
        }
    }
}
