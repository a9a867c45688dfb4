/*
 * Sends SNMP Get and Set requests over the connection from GetConnection and turns the replies
 * into BrSnmpResult states. Each request method writes the encoded packet, reads a reply into a
 * 1024-byte buffer, decodes it with DecodeResponsePacket and retries up to trycount times.
 * Failures reach an outer catch that maps them to a cancel state, a communication failure, or a
 * state set earlier. Cancel sets a flag and shuts the connection down, so a blocked read or write
 * throws and the request ends as ErrorRequestCancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.Common.DeviceControl
{
    public abstract class BrSnmpClient : BrSocketClient
    {
        /// <summary>
        /// Kept in a field so Cancel can shut down the connection of the request in progress.
        /// </summary>
        private IBrConnection mConnection = null;
        private bool mCancel = false;

        public BrSnmpClient()
        {
        }

        /// <summary>
        /// Request Get Packet
        /// </summary>
        public virtual BrSnmpResult RequestGet(BrSnmpRequest request, int timeout, int trycount)
        {
            // Copy of the requested bindings, used later to check that a reply answers this
            // request.
            List<KeyValuePair<BrMIB, BrAsn1Node>> requestVarBind = request.GetVarBind();

            BrSnmpResult snmpResult = null;
            try
            {
                mConnection = GetConnection();
                if (mConnection == null)
                {
                    snmpResult = new BrSnmpResult();
                    snmpResult.State = BrSnmpResult.SnmpState.ErrorConnectionFailed;
                    throw new Exception();
                }

                byte[] reqeustPacket = request.makePacket();
                if (mConnection != null && reqeustPacket != null)
                {
                    mConnection.SetTimeout(timeout, BrConnectionDirection.Both);

                    // isInit decides whether the next pass resends the request or only reads
                    // again.
                    bool isInit = true;
                    for (int count = 0; count < trycount; count++)
                    {
                        try
                        {
                            if (isInit)
                                mConnection.Write(reqeustPacket, 0, reqeustPacket.Length);

                            byte[] resPacket = new byte[1024];
                            mConnection.Read(resPacket, 0, resPacket.Length);

                            snmpResult = DecodeResponsePacket(resPacket);

                            // A reply that cannot be decoded counts as a failed attempt, and the
                            // request is sent again.
                            if (snmpResult == null)
                            {
                                isInit = true;
                                continue;
                            }

                            // An error reply ends the loop at once with its mapped state.
                            if (snmpResult.State != BrSnmpResult.SnmpState.SuccessRequest)
                                break;

                            // A success reply is accepted only if every returned OID's dotted text
                            // appears among the requested ones. A reply with no bindings also
                            // passes, since All is true on an empty list.
                            if (snmpResult.Results.All(aResultKeyValue => requestVarBind.Any(aRequestKeyValue => aRequestKeyValue.Key.Original.Equals(aResultKeyValue.Key.Original))))
                                break;

                            // A reply for other OIDs is treated as stray. The next pass reads
                            // again without resending, and count-- keeps it from using up an
                            // attempt.
                            isInit = false;
                            count--;
                        }
                        catch
                        {
                            // Once Cancel has run, the exception is passed on so the outer catch
                            // reports ErrorRequestCancel; otherwise the next attempt resends.
                            if (mCancel)
                                throw;
                            isInit = true;
                        }
                    }
                }

                // No usable reply came after all attempts. This reports a timeout, or an invalid
                // request when makePacket returned null and nothing was sent.
                if (snmpResult == null)
                {
                    snmpResult = new BrSnmpResult();
                    snmpResult.State = BrSnmpResult.SnmpState.ErrorRequestTimeout;
                    if (reqeustPacket == null)
                        snmpResult.State = BrSnmpResult.SnmpState.ErrorRequestInvalid;
                }
            }
            catch (Exception )
            {
                // A cancel overrides any state. Otherwise a state already set, such as
                // ErrorConnectionFailed, is kept.
                if (mCancel)
                {
                    snmpResult = new BrSnmpResult();
                    snmpResult.State = BrSnmpResult.SnmpState.ErrorRequestCancel;
                }
                else if (snmpResult == null)
                {
                    snmpResult = new BrSnmpResult();
                    snmpResult.State = BrSnmpResult.SnmpState.ErrorCommunicationFailed;
                }
            }
            return snmpResult;
        }

        /// <summary>
        /// Request Set Packet
        /// </summary>
        public virtual BrSnmpResult RequestSet(BrSnmpRequest request, int timeout, int trycount)
        {
            BrSnmpResult snmpResult = null;

            try
            {
                mConnection = GetConnection();
                if (mConnection == null)
                {
                    snmpResult = new BrSnmpResult();
                    snmpResult.State = BrSnmpResult.SnmpState.ErrorConnectionFailed;
                    throw new Exception();
                }

                byte[] setRequestPacket = request.makePacket();
                if (mConnection != null && setRequestPacket != null)
                {
                    // Unlike RequestGet, every attempt resends the packet. Any decoded reply,
                    // error states included, ends the loop without checking the returned OIDs.
                    for (int count = 0; count < trycount; count++)
                    {
                        try
                        {
                            // Timeouts are set per direction: output for the write, input for the
                            // read.
                            mConnection.SetTimeout(timeout, BrConnectionDirection.Output);
                            mConnection.Write(setRequestPacket, 0, setRequestPacket.Length);

                            byte[] setResponsePacket = new byte[1024];
                            mConnection.SetTimeout(timeout, BrConnectionDirection.Input);
                            mConnection.Read(setResponsePacket, 0, setResponsePacket.Length);

                            snmpResult = DecodeResponsePacket(setResponsePacket);
                            if (snmpResult != null)
                                break;

                            // Reached only when the reply could not be decoded; the timeout is
                            // reset before the next attempt.
                            mConnection.SetTimeout(0, BrConnectionDirection.Both);
                        }
                        catch (Exception e)
                        {
                            // Except after Cancel, the error is dropped and the next attempt runs.
                            if (mCancel)
                                throw;
                            string message = e.Message;
                        }
                    }
                }

                if (snmpResult == null)
                {
                    snmpResult = new BrSnmpResult();
                    snmpResult.State = BrSnmpResult.SnmpState.ErrorRequestTimeout;
                    if (setRequestPacket == null)
                        snmpResult.State = BrSnmpResult.SnmpState.ErrorRequestInvalid;
                }
            }
            catch (Exception )
            {
                if (mCancel)
                {
                    snmpResult = new BrSnmpResult();
                    snmpResult.State = BrSnmpResult.SnmpState.ErrorRequestCancel;
                }
                else if (snmpResult == null)
                {
                    snmpResult = new BrSnmpResult();
                    snmpResult.State = BrSnmpResult.SnmpState.ErrorCommunicationFailed;
                }
            }

            return snmpResult;
        }

        /// <summary>
        /// Returns null when the bytes do not parse as a sequence or decoding throws; callers treat
        /// that as a failed attempt. Success needs NoError with error index 0. NoSuchName and
        /// DataTypeMismatch get their own states, and anything else, including NoError with a
        /// nonzero index, becomes ErrorRequestInvalid.
        /// </summary>
        private BrSnmpResult DecodeResponsePacket(byte[] resByte)
        {
            BrSnmpResult snmpResult = null;
            try
            {
                BrSnmpPacket snmpPacket = new BrSnmpPacket(resByte);
                if (snmpPacket.IsValidPacket())
                {
                    BrSnmpPacket.SnmpPacketError snmpError = snmpPacket.GetError();
                    int snmpErrorIndex = snmpPacket.GetErrorIndex();
                    if (snmpError == BrSnmpPacket.SnmpPacketError.NoError && snmpErrorIndex == 0)
                    {
                        snmpResult = new BrSnmpResult();
                        snmpResult.State = BrSnmpResult.SnmpState.SuccessRequest;
                        snmpResult.Results = snmpPacket.GetResults();
                    }
                    else if (snmpError == BrSnmpPacket.SnmpPacketError.NoSuchName)
                    {
                        snmpResult = new BrSnmpResult();
                        snmpResult.State = BrSnmpResult.SnmpState.ErrorRequestNoSuchName;
                    }
                    else if (snmpError == BrSnmpPacket.SnmpPacketError.DataTypeMismatch)
                    {
                        snmpResult = new BrSnmpResult();
                        snmpResult.State = BrSnmpResult.SnmpState.ErrorRequestFailed;
                    }
                    else
                    {
                        snmpResult = new BrSnmpResult();
                        snmpResult.State = BrSnmpResult.SnmpState.ErrorRequestInvalid;
                    }
                }
            }
            catch (Exception e)
            {
                string message = e.Message;
            }
            return snmpResult;
        }

        public override void Cancel(bool force = false)
        {
            // The flag is set before the shutdown, so the exceptions the shutdown causes are
            // already read as a cancel.
            mCancel = true;
            if (mConnection != null)
            {
                mConnection.Shutdown(BrConnectionDirection.Both);
            }  
        }
    }
}
