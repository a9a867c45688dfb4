using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;

namespace HttpToUsbBridgeClient
{
    public class BridgeClient
    {
        /// <summary>
        /// For indicating API error code
        /// </summary>
        public enum ResultCode : int
        {
            NoErrors = 0,
            OtherFailure,
            InvalidArgument,
            CannotConnect,
            NotFoundDevice,
            CannotLaunchBridge,
            BridgeIsNotExist,
            ApiPortNumOutOfRange,
            ResetSession,
            KeyNotMatched,
            DeviceConnecting,
            OutOfDate,
            NoStatus,
            // The names that callers such as ConnectToEWS use for the codes above
            Success = NoErrors,
            RequestFailed = ResetSession,
            CommObject = CannotConnect,
            NotFoundMatch = NotFoundDevice,
            OtherDevice = BridgeIsNotExist
        }

        /// <summary>
        /// For injecting bridge stub class {Unit Test}
        /// </summary>
        /// <param name="bridgeStub">bridge stub class</param>
        private void BridgeStubInjector(IBridgeStub bridgeStub)
        {
            stub = bridgeStub;
        }

        /// <summary>
        /// Interface for BridgeStub class {Unit Test}
        /// </summary>
        public interface IBridgeStub
        {
            /// <summary>
            /// Send and receive message to Bridge
            /// </summary>
            /// <param name="sendMessage">Sending message to Bridge</param>
            /// <param name="portNum">Port number of Bridge</param>
            /// <param name="methodName">Caller method name</param>
            /// <returns>Received message from Bridge</returns>
            string SendAndReceive(string sendMessage, int portNum, string methodName);
        }

        private const int _portNumMax = 50990;
        private string _vendorName = "Contoso";
        private int _portNum;
        private IBridgeStub stub;

        /// <summary>
        /// Constructor for BridgeClient
        /// </summary>
        public BridgeClient()
        {
            _portNum = 50000;
        }

        /// <summary>
        /// Get Bridge file path
        /// </summary>
        /// <returns>File path of Bridge</returns>
        private string GetBridgePath()
        {
            bool isWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            // Only Win32NT uses Program Files (x86); every other platform gets the fixed Library
            // path, including Unix-like hosts other than the one that path suits.
            return isWindows ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), _vendorName + "\\HttpToUsbBridge\\HttpToUsbBridge.exe")
                             : "/Library/Printers/" + _vendorName + "/Utilities/Server/HttpToUsbBridge.app/Contents/MacOS/HttpToUsbBridge";
        }

        /// <summary>
        /// Send and receive message to Bridge
        /// </summary>
        /// <param name="sendMessage">Sending message to Bridge</param>
        /// <param name="portNum">Port number of Bridge</param>
        /// <returns>Received message from Bridge</returns>
        private string SendAndReceive(string sendMessage, int portNum, [CallerMemberName] string callerMethod = "")
        {
            // A non-null stub result is used as is; only a null result falls through to the real
            // socket call, so a stub returning null still opens a socket.
            return stub?.SendAndReceive(sendMessage, portNum, callerMethod) ?? SendAndReceiveProc(sendMessage, portNum);
        }

        /// <summary>
        /// Check if Bridge exists
        /// </summary>
        /// <returns>Result of existence check</returns>
        private bool CheckBridgeExistence()
        {
            // With a stub injected, existence is assumed so tests need no installed bridge.
            return stub != null ? true : File.Exists(GetBridgePath());
        }

        /// <summary>
        /// Launch Bridge
        /// </summary>
        /// <returns>API error code</returns>
        private ResultCode LaunchBridge()
        {
            if (stub != null)
            {
                return ResultCode.NoErrors;
            }

            try
            {
                Process process = new Process();
                process.StartInfo.FileName = GetBridgePath();
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.Start();
            }
            catch (Exception)
            {
                return ResultCode.CannotLaunchBridge;
            }

            return ResultCode.NoErrors;
        }

        /// <summary>
        /// Check connection with Bridge
        /// </summary>
        /// <returns>API error code</returns>
        public ResultCode CanConnectToBridge()
        {
            ResultCode apiResult = ResultCode.OtherFailure;

            if (!CheckBridgeExistence())
            {
                return ResultCode.BridgeIsNotExist;
            }

            // The bridge is launched only on Windows; elsewhere it must already be running, and a
            // failed launch returns before any port is probed.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                ResultCode launchBridgeResult = LaunchBridge();
                if (launchBridgeResult != ResultCode.NoErrors)
                {
                    return launchBridgeResult;
                }
            }

            try
            {
                // Probes ports 50000, 50010, ... up to 50990 in steps of 10, so 100 ports at most.
                // Each call starts again from 50000; _portNum keeps the port that answered, so
                // GetDeviceUrl uses it.
                _portNum = 50000;
                do
                {
                    // Status is detected by substring, so "200" anywhere in the reply, not only
                    // the status code, counts as success.
                    string sendMessage = "GET / ApiVersion/1.0 / CheckConnection" + "\r\n\r\n";
                    // SendAndReceive returns an empty string on socket failure, so an unreachable
                    // port just moves the probe on rather than throwing.
                    if (SendAndReceive(sendMessage, _portNum).Contains("200"))
                    {
                        apiResult = ResultCode.NoErrors;
                        break;
                    }
                    else
                    {
                        // Stops at exactly 50990; because the step is 10 from 50000 the max is
                        // always hit, and _portNum stays at the max for later calls.
                        if (_portNum == _portNumMax)
                        {
                            apiResult = ResultCode.ApiPortNumOutOfRange;
                            break;
                        }
                        _portNum += 10;
                    }
                } while (_portNum <= _portNumMax);
            }
            catch (Exception)
            {
                apiResult = ResultCode.CannotConnect;
            }

            return apiResult;
        }

        /// <summary>
        /// Get URL of Web Service Port of Bridge
        /// </summary>
        /// <param name="vid">VID of USB device</param>
        /// <param name="pid">PID of USB device</param>
        /// <returns>1.Result code 2.Bridge URL</returns>
        public Tuple<ResultCode, string> GetDeviceUrl(string vid, string pid)
        {
            Tuple<ResultCode, string> ret = Tuple.Create(ResultCode.OtherFailure, "");

            // Throws NullReferenceException on a null vid or pid, since this check is outside the
            // try.
            if (vid.Length != 4 || pid.Length != 4)
            {
                return Tuple.Create(ResultCode.InvalidArgument, "");
            }

            string sendMessage = "GET / ApiVersion/1.0 / GetDeviceUrl/VID_" + vid + "&PID_" + pid + "\r\n\r\n";

            try
            {
                // Uses whatever _portNum the last CanConnectToBridge left; without a prior call
                // this is 50000.
                string res = SendAndReceive(sendMessage, _portNum);

                // Checks run in this order, so a reply holding both "200" and "404" is treated as
                // success.
                if (res.Contains("200"))
                {
                    ret = Tuple.Create(ResultCode.NoErrors, ParseUrl(res));
                }
                else if (res.Contains("404"))
                {
                    ret = Tuple.Create(ResultCode.NotFoundDevice, "");
                }
                else if (res.Contains("600"))
                {
                    ret = Tuple.Create(ResultCode.ResetSession, "");
                }
                else if (res.Contains("401"))
                {
                    ret = Tuple.Create(ResultCode.KeyNotMatched, "");
                }
                else if (res.Contains("409"))
                {
                    ret = Tuple.Create(ResultCode.DeviceConnecting, "");
                }
                else if (res.Contains("426"))
                {
                    ret = Tuple.Create(ResultCode.OutOfDate, "");
                }
                else if (res.Trim('\0').Length == 0)
                {
                    ret = Tuple.Create(ResultCode.NoStatus, "");
                }
                else
                {
                    ret = Tuple.Create(ResultCode.OtherFailure, "");
                }
            }
            catch (Exception)
            {
                return Tuple.Create(ResultCode.CannotConnect, "");
            }
            return ret;
        }

        /// <summary>
        /// Send and receive message to Bridge
        /// </summary>
        /// <param name="sendMessage">Sending message to Bridge</param>
        /// <param name="portNum">Port number of Bridge</param>
        /// <returns>Received message from Bridge</returns>
        private string SendAndReceiveProc(string sendMessage, int portNum)
        {
            // One Receive into 1024 bytes: longer replies are cut off, and unused bytes decode as
            // NUL characters in the returned string.
            byte[] receiveBuffer = new byte[1024];

            try
            {
                IPAddress ipAddress = IPAddress.Parse("127.0.0.1");
                IPEndPoint localEndPoint = new IPEndPoint(ipAddress, portNum);

                using (Socket socket = new Socket(ipAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
                {
                    socket.Connect(localEndPoint);
                    byte[] sendMessageBuffer = Encoding.UTF8.GetBytes(sendMessage);
                    socket.Send(sendMessageBuffer);
                    // Only one Receive is made, so a reply split across TCP segments yields just
                    // the first part.
                    socket.Receive(receiveBuffer);
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }

            return Encoding.UTF8.GetString(receiveBuffer);
        }

        /// <summary>
        /// Parse url from received message
        /// </summary>
        /// <param name="message">Received message from Bridge</param>
        /// <returns>URL of Bridge</returns>
        private string ParseUrl(string message)
        {
            string url = "";
            const string urlPrefix = "http://localhost:";

            if (message.Contains(urlPrefix))
            {
                url = message.Substring(message.IndexOf(urlPrefix), urlPrefix.Length + 5);
            }

            return url;
        }
    }
}
