/*
 * Wraps the serial port that reaches the device's fax modem over USB. A caller either opens a COM
 * port by name or passes a VID and PID. FindPortName turns the VID and PID into a port name by
 * searching the USB device entries in the local machine registry. After opening, Write sends bytes
 * and the Received event hands incoming bytes back. Failures to open or write are logged and
 * rethrown as USBConnectException or USBCommunicationException, and Close and Dispose may be
 * called more than once.
 */
using System;
using System.IO.Ports;
using Microsoft.Win32;
using EvvaVel;

namespace BRUsb
{
    /// <summary>
    /// Error while connecting to the device over USB.
    /// </summary>
    [Serializable]
    public class USBConnectException : MyException
    {
        public USBConnectException(string message) : base(message) { }
    }

    /// <summary>
    /// Error while talking to the device over USB.
    /// </summary>
    [Serializable]
    public class USBCommunicationException : MyException
    {
        public USBCommunicationException(string message) : base(message) { }
    }

    /// <summary>
    /// USB transport to the device's fax modem: the serial (COM) port of the device, given by
    /// name or found from the device's VID and PID among the USB devices Windows has enumerated.
    /// </summary>
    public class UsbPort : IDisposable
    {
        private const string USBENUM = @"SYSTEM\CurrentControlSet\Enum\USB";

        private SerialPort port;

        /// <summary>Raised with the bytes that arrived.</summary>
        public event EventHandler<UsbDataEventArgs> Received;

        public void Open(string comName)
        {
            try
            {
                // Fixed line settings: 115200 baud, no parity, 8 data bits, one stop bit, with
                // RTS/CTS flow control.
                port = new SerialPort(comName, 115200, Parity.None, 8, StopBits.One);
                port.Handshake = Handshake.RequestToSend;
                port.DataReceived += OnDataReceived;
                port.Open();
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad port name or a port already in use, comes out as
                // USBConnectException carrying only the message, while the stack trace goes to the
                // log.
                Log.Write(ex.Message + ex.StackTrace);
                throw new USBConnectException(ex.Message);
            }
        }

        public void Open(string vid, string pid)
        {
            Open(FindPortName(vid, pid));
        }

        /// <summary>
        /// Port name (COMx) of the device with this VID and PID, from its "Device Parameters" key.
        /// </summary>
        public static string FindPortName(string vid, string pid)
        {
            // For vid "1234" and pid "5678" the prefix is "VID_1234&PID_5678". Matching by prefix
            // also accepts key names that carry a suffix after the PID.
            string device = string.Format("VID_{0}&PID_{1}", vid, pid);
            using (RegistryKey usb = Registry.LocalMachine.OpenSubKey(USBENUM))
            {
                if (usb != null)
                {
                    foreach (string name in usb.GetSubKeyNames())
                    {
                        // Case is ignored, so lower-case hex digits in vid or pid still match.
                        if (!name.StartsWith(device, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        using (RegistryKey dev = usb.OpenSubKey(name))
                        {
                            // Instance keys are tried in the order the registry lists them, and
                            // the first one with a non-empty PortName wins.
                            foreach (string instance in dev.GetSubKeyNames())
                            {
                                using (RegistryKey parameters = dev.OpenSubKey(instance + @"\Device Parameters"))
                                {
                                    // An instance with no Device Parameters key, or with no string
                                    // PortName, is skipped rather than treated as an error.
                                    string portName = parameters == null ? null : parameters.GetValue("PortName") as string;
                                    if (!string.IsNullOrEmpty(portName))
                                    {
                                        return portName;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when the USB key is missing or no matching instance has a port name.
            throw new USBConnectException("USB device not found: " + device);
        }

        /// <summary>
        /// Returns true on success. A failure is never returned as false but thrown as
        /// USBCommunicationException, which also happens before Open, because port is then null.
        /// </summary>
        public bool Write(byte[] data)
        {
            try
            {
                port.Write(data, 0, data.Length);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(ex.Message + ex.StackTrace);
                throw new USBCommunicationException(ex.Message);
            }
        }

        public void DiscardInBuffer()
        {
            // Does nothing when the port was never opened or has already been closed.
            if (port != null && port.IsOpen)
            {
                port.DiscardInBuffer();
            }
        }

        private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the SerialPort's event thread, not the caller's. It reads whatever is
            // buffered at that moment.
            int count = port.BytesToRead;
            byte[] data = new byte[count];
            count = port.Read(data, 0, count);
            // Received is not raised for an empty read or when nobody has subscribed.
            if (Received != null && count > 0)
            {
                Received(this, new UsbDataEventArgs(data, count));
            }
        }

        public void Close()
        {
            if (port != null)
            {
                port.Close();
                // Clearing the field makes a second Close or Dispose do nothing.
                port = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>
    /// Data holds the bytes read. Only the first Count bytes are guaranteed to be valid.
    /// </summary>
    public class UsbDataEventArgs : EventArgs
    {
        public UsbDataEventArgs(byte[] data, int count)
        {
            Data = data;
            Count = count;
        }

        public byte[] Data { get; private set; }
        public int Count { get; private set; }
    }
}
