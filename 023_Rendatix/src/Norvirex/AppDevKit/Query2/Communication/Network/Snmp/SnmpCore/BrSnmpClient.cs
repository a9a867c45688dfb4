/*
 * Sends one SNMP request over a connection obtained from the base class and turns the reply into a
 * BrSnmpResult, mapping every failure to a result state instead of an exception. RequestGet
 * encodes the request and repeats write-then-read up to trycount times until DecodeResponsePacket
 * yields a result. A null from decoding means the reply was unusable and triggers the next
 * attempt. Cancel may run on another thread while RequestGet is blocked: it sets mCancel and shuts
 * down the shared mConnection, and RequestGet's catch block then reports ErrorRequestCancel.
 */
using System;

using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using BrSnmpResult = Norvirex.Common.DeviceControl.BrSnmpResult;
using BrSnmpRequest = Norvirex.Common.DeviceControl.BrSnmpRequest;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore
{
    /// <summary>
    /// BrSnmpClient class
    /// </summary>
    public abstract class BrSnmpClient : BrSocketClient
    {
        /// <summary>
        /// Holds the connection of the current request in a field so that Cancel can shut it down
        /// from outside RequestGet.
        /// </summary>
        private IBrConnection mConnection = null;
        private bool mCancel = false;

        /// <summary>MIBをリクエストする</summary>
        /// <param name="request"></param>
        /// <param name="timeout"></param>
        /// <param name="trycount"></param>
        /// <returns>リクエスト結果</returns>
        public BrSnmpResult RequestGet(BrSnmpRequest request, int timeout, int trycount)
        {
            BrSnmpResult res = null;
            try
            {
                mConnection = GetConnection();
                if (null == mConnection)
                {
                    res = new BrSnmpResult();
                    res.State = BrSnmpResult.SnmpState.ErrorConnectionFailed;
                    // The throw only jumps to the catch block; unless a cancel is pending there,
                    // res already holds ErrorConnectionFailed and is returned as is.
                    throw new Exception();
                }
                else
                {
                    byte[] sendPacket = request.makePacket();
                    if (null != mConnection && null != sendPacket)
                    {
                        // With a trycount of 0 or less nothing is sent, and the result falls
                        // through to ErrorCommunicationFailed below.
                        for (int i = 0; i < trycount; i++)
                        {
                            mConnection.SetTimeout(timeout, BrConnectionDirection.Output);
                            mConnection.Write(sendPacket, 0, sendPacket.Length);
                            // The reply is read into a fixed 1024-byte buffer, and the whole
                            // buffer, including any unfilled tail, is handed to decoding.
                            byte[] resPacket = new byte[1024];
                            mConnection.SetTimeout(timeout, BrConnectionDirection.Input);
                            mConnection.Read(resPacket, 0, resPacket.Length);

                            // Any decoded reply ends the retries, including an SNMP error such as
                            // NoSuchName; only an undecodable reply leads to another attempt.
                            res = DecodeResponsePacket(resPacket);
                            if (null != res)
                            {
                                break;
                            }
                            else
                            {
                                mConnection.SetTimeout(0, BrConnectionDirection.Both);
                            }
                        }
                    }
                    if (null == res)
                    {
                        res = new BrSnmpResult();
                        if (null == sendPacket)
                        {
                            res.State = BrSnmpResult.SnmpState.ErrorRequestInvalid;
                        }
                        else
                        {
                            res.State = BrSnmpResult.SnmpState.ErrorCommunicationFailed;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A cancel takes precedence over whatever state was already set, including
                // ErrorConnectionFailed.
                if (mCancel)
                {
                    res = new BrSnmpResult();
                    res.State = BrSnmpResult.SnmpState.ErrorRequestCancel;
                }
                else
                {
                    if (null == res)
                    {
                        res = new BrSnmpResult();
                        res.State = BrSnmpResult.SnmpState.ErrorCommunicationFailed;
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Maps a raw reply to a result, or returns null when it cannot be parsed so that
        /// RequestGet retries. Success needs both NoError and an error index of 0. For example,
        /// status NoError with index 2 yields ErrorRequestInvalid, while status NoSuchName yields
        /// ErrorRequestNoSuchName whatever its index.
        /// </summary>
        private BrSnmpResult DecodeResponsePacket(byte[] resByte)
        {
            BrSnmpResult res = null;
            try
            {
                BrSnmpPacket resPacket = new BrSnmpPacket(resByte);
                if (resPacket.IsValidPacket())
                {
                    var error = resPacket.GetError();
                    var errorIndex = resPacket.GetErrorIndex();
                    if (error == BrSnmpPacket.SnmpPacketError.NoError && errorIndex == 0)
                    {
                        res = new BrSnmpResult();
                        res.State = BrSnmpResult.SnmpState.SuccessRequest;
                        res.Results = resPacket.GetResults();
                    }
                    else if (error == BrSnmpPacket.SnmpPacketError.NoSuchName)
                    {
                        res = new BrSnmpResult();
                        res.State = BrSnmpResult.SnmpState.ErrorRequestNoSuchName;
                    }
                    else
                    {
                        res = new BrSnmpResult();
                        res.State = BrSnmpResult.SnmpState.ErrorRequestInvalid;
                    }
                }
            }
            catch (Exception)
            {
            }

            return res;
        }

        /// <summary>リクエスト中断</summary>
        public override void Cancel()
        {
            // The flag is set before the shutdown so that, if shutting down makes a blocked Write
            // or Read throw, the catch in RequestGet already sees it.
            mCancel = true;
            if (null != mConnection)
            {
                mConnection.Shutdown(BrConnectionDirection.Both);
            }
        }
    }
}
