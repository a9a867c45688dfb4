/*
 * TCP client contract with two async sends to an address, both on port 9100 by default.
 * SendDataAsync returns bytes, with isReadback defaulting to true. SendDataByPJLAsync takes PJL
 * text and a receive ID and returns a string.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF
{
    public interface IBrTcpClient
    {
        Task<Byte[]> SendDataAsync(string adder, byte[] sendData, int portNumber = 9100, bool isReadback = true, CancellationToken? cancellationToken = null);
        Task<string> SendDataByPJLAsync(string adder, string sendPJL, string receiveID, int portNumber = 9100, CancellationToken? cancellationToken = null);
    }
}
