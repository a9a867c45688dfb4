// Stand-in for the HTTP-over-USB bridge program (not in the repo). It speaks the bridge's local API as
// HttpToUsbBridgeClient.BridgeClient uses it: one request a TCP connection on 127.0.0.1,
// "GET / ApiVersion/1.0 / <command>\r\n\r\n", answered with a status line. CheckConnection answers 200;
// GetDeviceUrl/VID_xxxx&PID_yyyy answers 200 with the device's web-page URL, or the status that the device
// list gives for that device, or 404 for a device it does not list. Another API version answers 426.
// Usage: mono HttpToUsbBridge.exe [--port 50000] [--devices devices.txt]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace HttpToUsbBridge
{
    static class Program
    {
        static readonly Dictionary<int, string> Reasons = new Dictionary<int, string>
        {
            { 200, "OK" }, { 400, "Bad Request" }, { 401, "Unauthorized" }, { 404, "Not Found" },
            { 409, "Conflict" }, { 426, "Upgrade Required" }, { 600, "Reset Session" }
        };

        static int Main(string[] args)
        {
            int port = 50000;
            string devicesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--devices") devicesFile = args[i + 1];
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("HttpToUsbBridge stand-in on 127.0.0.1:" + port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    string request = ReadRequest(stream);
                    // The answer comes only from the device list file, which is read again for
                    // each connection, so edits take effect on the next request; no USB device is
                    // looked up.
                    string reply = Answer(request, LoadDevices(devicesFile));
                    Console.WriteLine(request.Trim() + " -> " + reply.Split('\r')[0]);
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        static string ReadRequest(NetworkStream stream)
        {
            var text = new StringBuilder();
            var buffer = new byte[1024];
            int n;
            while (!text.ToString().Contains("\r\n\r\n") && (n = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                text.Append(Encoding.UTF8.GetString(buffer, 0, n));
            }
            return text.ToString();
        }

        /// <summary>Lines "VID_xxxx&amp;PID_yyyy=&lt;URL or status&gt;"; '#' starts a comment.</summary>
        static Dictionary<string, string> LoadDevices(string file)
        {
            var devices = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            {
                int eq = line.IndexOf('=');
                if (!line.TrimStart().StartsWith("#") && eq > 0)
                {
                    devices[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return devices;
        }

        static string Answer(string request, Dictionary<string, string> devices)
        {
            string[] parts = request.Trim().Split(new[] { " / " }, StringSplitOptions.None);
            if (parts.Length != 3 || !parts[0].StartsWith("GET"))
            {
                return Status(400, "");
            }
            if (parts[1] != "ApiVersion/1.0")
            {
                return Status(426, "");
            }
            if (parts[2] == "CheckConnection")
            {
                return Status(200, "");
            }
            const string getDeviceUrl = "GetDeviceUrl/";
            if (parts[2].StartsWith(getDeviceUrl))
            {
                string value;
                if (!devices.TryGetValue(parts[2].Substring(getDeviceUrl.Length), out value))
                {
                    return Status(404, "");
                }
                int status;
                return int.TryParse(value, out status) ? Status(status, "") : Status(200, value);
            }
            return Status(400, "");
        }

        static string Status(int code, string body)
        {
            string reason;
            Reasons.TryGetValue(code, out reason);
            return "HTTP/1.1 " + code + " " + reason + "\r\n\r\n" + body;
        }
    }
}
