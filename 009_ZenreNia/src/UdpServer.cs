/*
 * Listens for UDP datagrams on port 54926 and raises TcpSignalStart when the datagram's text
 * contains one of this host's IPv4 addresses and the sender's endpoint text contains the printer
 * IP given to the constructor. Run blocks in its loop until done is set, which Close does. While
 * InSendNet.InSendJob is true, the loop stops reading and raises the event about every 10 ms
 * instead. A datagram from another sender ends Run with false when that sender is a selected user
 * IP in UserSetting.xml. Receive errors pause the loop, and setup errors are logged before Run
 * returns true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EvvaVel;
using System.IO;
using System.Xml;
namespace ZenreNia
{
    public class UdpServer : IDisposable
    {
        /// <summary>
        /// Created by Run and released by Close or Dispose, which also set it to null.
        /// </summary>
        private Socket sock = null;
        /// <summary>
        /// Static, so these endpoints are shared by every instance.
        /// </summary>
        private static IPEndPoint local;
        private static EndPoint remote;
        /// <summary>
        /// Loop flag checked once per iteration of Run.
        /// </summary>
        public bool done = false;
        private string printerIP;
        private IPAddress LocalAddr = IPAddress.Any;
        private int LocalPort = 54926;

        public event EventHandler<EventArgs> TcpSignalStart;
        /// <summary>
        /// Handlers of TcpSignalStart read this; it holds printerIP when the event fires, else the
        /// last non-matching sender's address.
        /// </summary>
        public string remoteIp = string.Empty;
        public UdpServer(string mFaxIP)
        {
            printerIP = mFaxIP;
        }

        /// <summary>
        /// 释放资源(可以被显式调用，接着调用Dispose(true))
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 释放资源(可以被Finalizer调用，接着调用Dispose(false))
        /// </summary>
        ~UdpServer()
        {
            Dispose(false);
        }

        /// <summary>
        /// 释放资源(可以被显式调用和Finalizer调用)
        /// </summary>
        /// <param name="disposing">如果是显式调用，值为True;如果是Finalizer调用，值为False。</param>
        protected virtual void Dispose(bool disposing)
        {
            // A finalizer call passes false, so it leaves the socket alone.
            if (disposing && this.sock != null)
            {
                sock.Close();
                sock = null;
            }
        }

        public bool Run()
        {
            // Reset so each ReceiveFrom writes the new sender's endpoint here.
            remote = new IPEndPoint(IPAddress.Any, 0);
            sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                local = new IPEndPoint(LocalAddr, this.LocalPort);
                try
                {
                    // Address reuse lets other sockets bind the same port. The catch retries the
                    // same steps once; a second failure reaches the outer catch.
                    sock.ExclusiveAddressUse = false;
                    sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    sock.Bind(local);

                }
                catch
                {
                    sock.ExclusiveAddressUse = false;
                    sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    sock.Bind(local);
                    
                }
                // These bits form the Windows SIO_UDP_CONNRESET control code.
                int IOC_IN = unchecked((int)0x80000000);
                uint IOC_VENDOR = 0x18000000;
                uint SIO_UDP_CONNRESET = (uint)IOC_IN | IOC_VENDOR | 12;
                // Windows only: where the socket has no such control (Mono), replies go on as they are.
                try
                {
                    // Passing false turns off reporting of ICMP port-unreachable replies as
                    // receive errors on this socket.
                    sock.IOControl((int)SIO_UDP_CONNRESET, new byte[] { Convert.ToByte(false) }, null);
                }
                catch (SocketException)
                {
                }
                while (!done)
                {
                    // The whole 256-byte buffer is decoded below, so unused bytes become '\0'
                    // characters that Contains ignores.
                    byte[] data = new byte[256];

                    // While this flag is set, nothing is read and the event repeats every 10 ms.
                    if (InSendNet.InSendJob == true)
                    {
                        if (TcpSignalStart != null)
                        {
                            remoteIp = printerIP;
                            TcpSignalStart(this, new EventArgs());
                        }
                        Thread.Sleep(10);
                        continue;
                    }

                    try
                    {

                        int recv = sock.ReceiveFrom(data, ref remote);
                        string rec = Encoding.ASCII.GetString(data);
                        bool isIP = IsHostIP(rec);
                        bool ishookip = IsPrinterIP((remote).ToString());
                        if (isIP && ishookip)
                        {
                            remoteIp = printerIP;
                            if (TcpSignalStart != null)
                            {
                                TcpSignalStart(this, new EventArgs());
                            }
                        }
                        else
                        {

                            // Records the sender so a monitored device can be detected.
                            remoteIp = ((IPEndPoint)remote).Address.ToString(); ;
                            if (IsMonitoredDevice(remoteIp))
                            {
                                // Leaves the socket open; only Close or Dispose release it.
                                return false;
                            }
                        }
                    }
                    catch (SocketException)
                    {
                        // Backs off for 1.5 seconds after any receive error, including one raised
                        // by Close.
                        Thread.Sleep(1500);
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(1500);
                    }
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                EvvaVel.Log.Write(ex.Message.ToString() + ex.StackTrace.ToString());
            }

            // Reached when done ends the loop or after a setup error is logged.
            return true;
        }


        public void Close()
        {
            if (sock != null)
            {
                sock.Close();
                // Set after the socket closes, so a blocked receive fails and the loop then sees
                // done.
                done = true;
                sock = null;
            }
        }

        private bool IsHostIP(string remoteIP)
        {
            // Resolves the host name on every datagram and matches by substring, counting IPv4
            // ("InterNetwork") addresses only.
            IPHostEntry IpEntry = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in IpEntry.AddressList)
            {
                if (ip.AddressFamily.ToString() == "InterNetwork")
                {
                    if (remoteIP.Contains(ip.ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool IsPrinterIP(string remoteIP)
        {
            if (remoteIP.Contains(printerIP))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断接受设备广播的IP是否位于当前监视的IP集合之中
        /// </summary>
        /// <param name="remoteip">接受设备广播的IP</param>
        /// <returns>True是，False否</returns>
        private bool IsMonitoredDevice(string remoteip)
        {
            // Rereads the settings file on each call and compares whole strings exactly.
            List<string> allip = GetAllDeviceIp();
            foreach (string tmpip in allip)
            {
                if (tmpip.Equals(remoteip)) return true;
            }
            return false;
        }
        /// <summary>
        /// 获取所有被监视的IP集合
        /// </summary>
        /// <returns></returns>
        private List<string> GetAllDeviceIp()
        {
            XmlDocument xmldoc = new XmlDocument();
            // No resolver, so external entities and DTDs are not fetched while loading.
            xmldoc.XmlResolver = null;
            List<string> allip = new List<string>();
            string dirConfig = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            dirConfig = Path.Combine(dirConfig, "PCFaxRx\\UserSetting.xml");
            // With no file the list is empty, so no sender counts as monitored.
            if (!File.Exists(dirConfig)) return allip;
            string xpath = string.Empty;
            try
            {
                xmldoc.Load(dirConfig);
                xpath = "UserSetting/Share/User";
                XmlNode node = xmldoc.SelectSingleNode(xpath);
                if (node == null) return allip;
                if (node.HasChildNodes)
                {
                    //循环 每一个user节点
                    foreach (XmlNode servernode in node.ChildNodes)
                    {
                        // A user node without IsSelected throws here, which ends the scan and
                        // returns the addresses gathered so far.
                        if ((servernode.Attributes["IsSelected"].Value == "True") && (servernode.Attributes["Ip"] != null))
                        {
                            //对被选中的用户的IP地址进行匹配
                            allip.Add(servernode.Attributes["Ip"].Value);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return allip;
        }
    }
}
