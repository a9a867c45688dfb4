// Stand-in for a network printer/MFP (see Program.cs): its network scan port (TCP, default 54921).
// Greets with "+OK 200"; a command is ESC <letter> ... 0x80 (ESC R alone). A letter with a table line
// "SCAN <letter> <reply>" answers status 0, 2-byte LE length, the reply text (\n = LF); X sends the sample image
// http/scan-page.jpg as the scanned pages (JPEG blocks, page end, all pages end); others answer status 0.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DeviceStandIn
{
    public class ScanServer
    {
        const int Pages = 2, Block = 60000;
        readonly DeviceTable table;
        readonly string image;
        readonly TcpListener listener;

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public ScanServer(DeviceTable table, string image, int port)
        {
            this.table = table;
            this.image = image;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
        }

        public void Start() => Accept.Loop("scan", listener.AcceptTcpClient, Serve);

        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    var s = client.GetStream();
                    var hello = Encoding.ASCII.GetBytes("+OK 200\r\n");
                    s.Write(hello, 0, hello.Length);
                    int b;
                    while ((b = s.ReadByte()) != -1)
                    {
                        if (b != 0x1B) continue;
                        char command = (char)s.ReadByte();
                        var parameters = new StringBuilder();
                        if (command != 'R')
                            while ((b = s.ReadByte()) != 0x80 && b != -1) parameters.Append((char)b);
                        Log.Write($"SCAN {command} {parameters.ToString().Replace("\n", " ").Trim()}");
                        var answer = new MemoryStream();
                        var reply = table.ScanReply(command.ToString());
                        if (command == 'X') Pages2010(answer);
                        else answer.WriteByte(0x00);
                        if (reply != null && command != 'X')
                        {
                            var body = Encoding.UTF8.GetBytes(reply.Replace("\\n", "\n"));
                            Short(answer, body.Length);
                            answer.Write(body, 0, body.Length);
                        }
                        s.Write(answer.ToArray(), 0, (int)answer.Length);
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException)
            {
                Log.Write("SCAN connection ended: " + e.Message);
            }
        }

        /// <summary>The sample image as each page: 0x24 JPEG blocks, 0x82 page end, 0x80 all pages end.</summary>
        void Pages2010(Stream answer)
        {
            var jpeg = File.ReadAllBytes(image);
            for (int page = 1; page <= Pages; page++)
            {
                for (int offset = 0; offset < jpeg.Length; offset += Block)
                {
                    int length = Math.Min(Block, jpeg.Length - offset);
                    answer.WriteByte(0x24);
                    Short(answer, 5); Short(answer, page); answer.WriteByte(0); Short(answer, 100);
                    Short(answer, length);
                    answer.Write(jpeg, offset, length);
                }
                answer.WriteByte(0x82);
                Short(answer, 3); Short(answer, page); answer.WriteByte(0);
            }
            answer.WriteByte(0x80);
        }

        static void Short(Stream s, int value)
        {
            s.WriteByte((byte)(value & 0xFF));
            s.WriteByte((byte)(value >> 8));
        }
    }
}
