/*
 * Sends bytes over a new TCP connection and optionally collects the device's reply. For PJL it
 * frames the command text and cuts the reply at an expected answer ID. Each call opens and
 * disposes its own TcpClient. ConnectionTimeout bounds both the connect and the whole read phase.
 * A cancelled token ends the waits with OperationCanceledException. A connect timeout throws
 * TimeoutException, while a read timeout returns what has arrived so far.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real
{
    /// <summary>
    /// TCP client for the raw port (9100): sends one job and reads the device's answer.
    /// </summary>
    public class BrTcpClient : IBrTcpClient
    {
        private const byte FormFeed = 0x0c;

        public BrTcpClient(TimeSpan connectionTimeout, bool isReadback)
        {
            ConnectionTimeout = connectionTimeout;
            IsReadback = isReadback;
        }

        public TimeSpan ConnectionTimeout { get; }

        public bool IsReadback { get; }

        /// <summary>
        /// Sends the data; with <paramref name="isReadback"/> reads until the device ends a PJL
        /// answer (form feed), closes the connection or the timeout passes.
        /// </summary>
        public async Task<byte[]> SendDataAsync(string adder, byte[] sendData, int portNumber = 9100, bool isReadback = true, CancellationToken? cancellationToken = null)
        {
            var token = cancellationToken ?? CancellationToken.None;
            using (var client = new TcpClient())
            {
                var connect = client.ConnectAsync(adder, portNumber);
                // The connect is raced against a delay. If the delay wins, either the token was
                // cancelled or the time ran out, and the pending connect is dropped when the
                // client is disposed.
                if (await Task.WhenAny(connect, Task.Delay(ConnectionTimeout, token)).ConfigureAwait(false) != connect)
                {
                    token.ThrowIfCancellationRequested();
                    throw new TimeoutException("connect " + adder + ":" + portNumber);
                }
                // Awaiting the finished connect rethrows any connection failure, such as a refused
                // port.
                await connect.ConfigureAwait(false);
                var stream = client.GetStream();
                await stream.WriteAsync(sendData, 0, sendData.Length, token).ConfigureAwait(false);
                // Both the per-call flag and the constructor's IsReadback must be true before
                // anything is read. Otherwise an empty array comes back straight after the write.
                if (!(isReadback && IsReadback))
                {
                    return new byte[0];
                }

                var received = new MemoryStream();
                var buffer = new byte[4096];
                // One deadline covers all reads, so a slow trickle of data still stops at
                // ConnectionTimeout after the write.
                var deadline = DateTime.UtcNow + ConnectionTimeout;
                while (true)
                {
                    var left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                    {
                        break;
                    }
                    var read = stream.ReadAsync(buffer, 0, buffer.Length, token);
                    if (await Task.WhenAny(read, Task.Delay(left, token)).ConfigureAwait(false) != read)
                    {
                        token.ThrowIfCancellationRequested();
                        break;
                    }
                    var count = await read.ConfigureAwait(false);
                    if (count == 0)
                    {
                        break;
                    }
                    received.Write(buffer, 0, count);
                    // Only the last byte of each chunk is checked. A form feed ending a chunk
                    // stops reading, but one in the middle of a chunk does not.
                    if (buffer[count - 1] == FormFeed)
                    {
                        break;
                    }
                }
                return received.ToArray();
            }
        }

        /// <summary>
        /// Sends a PJL command in its UEL frame and returns the answer that starts with
        /// <paramref name="receiveID"/> (form feed removed), or "" when no such answer came.
        /// </summary>
        public async Task<string> SendDataByPJLAsync(string adder, string sendPJL, string receiveID, int portNumber = 9100, CancellationToken? cancellationToken = null)
        {
            // A null receiveID turns reading off, so the call returns "" right after sending.
            var answer = await SendDataAsync(adder, sendPJL.ConvertToByteCommand(), portNumber, receiveID != null, cancellationToken).ConfigureAwait(false);
            var text = Encoding.UTF8.GetString(answer);
            if (receiveID == null)
            {
                return text;
            }
            // Everything before the first ordinal match of receiveID is dropped.
            var start = text.IndexOf(receiveID, StringComparison.Ordinal);
            if (start < 0)
            {
                return "";
            }
            // Only trailing form feeds are trimmed. For example, "ID\r\nA=1\r\n\f" becomes
            // "ID\r\nA=1\r\n".
            return text.Substring(start).TrimEnd('\f');
        }
    }
}
