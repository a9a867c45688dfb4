using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Norvirex.Tests
{
    /// <summary>
    /// Test helper: the network scan protocol answered in-process on 127.0.0.1:54921 (the port the
    /// client uses), while the device stand-in has no scan side. I answers the scanner information,
    /// X sends PageJpeg as two pages in 2010-format blocks, R acknowledges a cancel.
    /// </summary>
    public sealed class FakeScanner : IDisposable
    {
        public byte[] PageJpeg;
        public List<char> Commands { get; } = new List<char>();
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 54921);

        public FakeScanner()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = _listener.AcceptTcpClient())
                    {
                        Session(client.GetStream());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static void Short(Stream s, int value)
        {
            s.WriteByte((byte)(value & 0xFF));
            s.WriteByte((byte)(value >> 8));
        }

        private void Session(NetworkStream stream)
        {
            byte[] hello = Encoding.ASCII.GetBytes("+OK 200\r\n");
            stream.Write(hello, 0, hello.Length);
            int b;
            while ((b = stream.ReadByte()) != -1)
            {
                if (b != 0x1B) continue;
                char command = (char)stream.ReadByte();
                lock (Commands) Commands.Add(command);
                if (command == 'R')
                {
                    stream.WriteByte(0x00);
                    continue;
                }
                while ((b = stream.ReadByte()) != 0x80 && b != -1) { }
                var answer = new MemoryStream();
                if (command == 'I')
                {
                    byte[] body = Encoding.ASCII.GetBytes("300,300,1,210,2480,297,3507");
                    answer.WriteByte(0x00);
                    Short(answer, body.Length);
                    answer.Write(body, 0, body.Length);
                }
                else if (command == 'X')
                {
                    for (int page = 1; page <= 2; page++)
                    {
                        for (int offset = 0; offset < PageJpeg.Length; offset += 60000)
                        {
                            int length = Math.Min(60000, PageJpeg.Length - offset);
                            answer.WriteByte(0x24);                       // JPEG block, colour
                            Short(answer, 5); Short(answer, page); answer.WriteByte(0); Short(answer, 100);
                            Short(answer, length);
                            answer.Write(PageJpeg, offset, length);
                        }
                        answer.WriteByte(0x82);                           // page end
                        Short(answer, 3); Short(answer, page); answer.WriteByte(0);
                    }
                    answer.WriteByte(0x80);                               // all pages end
                }
                byte[] bytes = answer.ToArray();
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
