using System;
using System.Collections.Generic;
using System.Text;
using BRUsb;
using EvvaVel;
using ZenreNia;

namespace LorroRio
{
    /// <summary>
    /// The device a job talks to: over LAN the ZenreNia network transport (SNMP registration, the
    /// device's UDP notice, TCP to the device's port), over USB the BRUsb port. Received bytes are
    /// queued until the state machine reads them (ProcessRead).
    /// </summary>
    internal class ModemDevice : IDisposable
    {
        private readonly PCFaxJob job;
        private NetWork net;
        private UsbPort usb;
        private readonly Queue<byte[]> received = new Queue<byte[]>();
        private DateTime lastActivity = DateTime.Now;

        public ModemDevice(PCFaxJob job)
        {
            this.job = job;
        }

        private bool IsNetWork
        {
            get { return job.faxsetting.ConnectType == FaxConnectType.NetWork; }
        }

        /// <summary>
        /// Connects to the device; false when it cannot be reached.
        /// </summary>
        public bool Open()
        {
            FaxSetting setting = job.faxsetting;
            Systemcommon.ClearReceive();
            if (IsNetWork)
            {
                net = new NetWork(setting.PcName);
                net.Set(setting.IPAdress, setting.PortName);
                net.Received += (s, e) => OnReceived(net.GetReadBuf(), net.Read());
                net.ConnectErrHandler += (s, e) => job.OnConnectError(e.ErrorCode);
                // Until receive is set up the listener connects to the device at once, not on its
                // notice (set before Open starts the listener, whose loop reads it).
                InSendNet.InSendJob = true;
                if (net.Open(setting.ModelName) != 0)
                {
                    InSendNet.InSendJob = false;
                    return false;
                }
                return true;
            }

            usb = new UsbPort();
            usb.Received += (s, e) => OnReceived(e.Data, e.Count);
            if (setting.ConnectType == FaxConnectType.Usb)
            {
                usb.Open(setting.ComName);
            }
            else
            {
                usb.Open(setting.Vid, setting.Pid);
            }
            return true;
        }

        private void OnReceived(byte[] buffer, int count)
        {
            if (count <= 0)
            {
                return;
            }
            byte[] chunk = new byte[count];
            Array.Copy(buffer, chunk, count);
            lock (received)
            {
                received.Enqueue(chunk);
                lastActivity = DateTime.Now;
            }
        }

        /// <summary>
        /// Over LAN, waits until the device has connected and greeted, and drops the greeting (for
        /// a job that starts by sending, such as receive off); false when it did not in time.
        /// </summary>
        public bool WaitGreeting(int milliseconds)
        {
            if (net == null)
            {
                return true;
            }
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                lock (received)
                {
                    if (received.Count > 0)
                    {
                        received.Clear();
                        return true;
                    }
                }
                System.Threading.Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>
        /// Milliseconds since the device last sent something or was last written to.
        /// </summary>
        public double IdleMilliseconds
        {
            get
            {
                lock (received)
                {
                    return (DateTime.Now - lastActivity).TotalMilliseconds;
                }
            }
        }

        /// <summary>
        /// Hands the bytes received so far to Systemcommon.
        /// </summary>
        public void ProcessRead()
        {
            lock (received)
            {
                while (received.Count > 0)
                {
                    byte[] chunk = received.Dequeue();
                    Systemcommon.AddReceiveData(chunk, chunk.Length);
                }
            }
        }

        /// <summary>
        /// Sends the command in Systemcommon's TX buffer.
        /// </summary>
        public bool ProcessWrite(int status)
        {
            Log.Write("SendAT\t" + Encoding.UTF8.GetString(Systemcommon.SndBuff, 0, Systemcommon.TXBufPtr).TrimEnd('\r') + "\tstatus=" + status);
            return ProcessWrite();
        }

        /// <summary>
        /// Sends the TXBufPtr bytes of Systemcommon.SndBuff and empties it.
        /// </summary>
        public bool ProcessWrite()
        {
            byte[] data = new byte[Systemcommon.TXBufPtr];
            Array.Copy(Systemcommon.SndBuff, data, data.Length);
            Systemcommon.TXBufPtr = 0;
            lock (received)
            {
                lastActivity = DateTime.Now;
            }
            if (net != null)
            {
                return net.Write(data);
            }
            if (usb != null)
            {
                return usb.Write(data);
            }
            return false;
        }

        /// <summary>
        /// Ends the current exchange: over LAN the TCP connection is dropped (the device connects
        /// again with its next notice); the replies not read are dropped.
        /// </summary>
        public void ProcessReset(bool hangup)
        {
            if (net != null)
            {
                net.Reset();
            }
            if (usb != null)
            {
                usb.DiscardInBuffer();
            }
            lock (received)
            {
                received.Clear();
            }
            Systemcommon.ClearReceive();
        }

        /// <summary>
        /// Closes the connection (over LAN also ends the registration at the device).
        /// </summary>
        public void Closeconnect()
        {
            if (net != null)
            {
                InSendNet.InSendJob = false;
                net.Close();
                net.Dispose();
                net = null;
            }
            if (usb != null)
            {
                usb.Close();
                usb = null;
            }
        }

        public void Dispose()
        {
            Closeconnect();
        }
    }
}
