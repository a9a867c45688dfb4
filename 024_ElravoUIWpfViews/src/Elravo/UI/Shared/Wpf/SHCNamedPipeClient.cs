/*
 * Writes one length-prefixed frame to a named pipe on a background task and returns the result as
 * an SHCNamedPipeRet rather than throwing. Each call opens its own connection, waits up to the
 * given timeout in milliseconds to connect, and closes the pipe after writing. No reply is read.
 */
using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>Sends one frame to an SHCNamedPipeServer.</summary>
    public class SHCNamedPipeClient
    {
        private readonly string _pipeName;
        private readonly string _serverName;
        private readonly int _timeout;

        public SHCNamedPipeClient(string pipeName, string serverName, int timeout)
        {
            _pipeName = pipeName;
            _serverName = serverName;
            _timeout = timeout;
        }

        public Task<SHCNamedPipeRet> SendDataObject(SHCNamedPipeDataObject dataObject)
        {
            return Task.Run(() =>
            {
                try
                {
                    using (var client = new NamedPipeClientStream(_serverName, _pipeName, PipeDirection.InOut))
                    {
                        client.Connect(_timeout);
                        // A null Data is sent as length zero with no body. BitConverter writes in
                        // the machine's byte order; on a little-endian machine, DataType 1 with 10
                        // bytes of data sends 01 00 00 00, then 0A 00 00 00, then the 10 bytes.
                        byte[] data = dataObject.Data ?? new byte[0];
                        client.Write(BitConverter.GetBytes(dataObject.DataType), 0, 4);
                        client.Write(BitConverter.GetBytes(data.Length), 0, 4);
                        client.Write(data, 0, data.Length);
                        client.Flush();
                        return SHCNamedPipeRet.Success;
                    }
                }
                catch (TimeoutException)
                {
                    return SHCNamedPipeRet.Timeout;
                }
                catch (Exception)
                {
                    return SHCNamedPipeRet.Failure;
                }
            });
        }
    }
}
