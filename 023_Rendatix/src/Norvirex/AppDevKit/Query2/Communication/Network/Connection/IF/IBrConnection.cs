/*
 * Connection contract with offset-and-count Read and Write calls. Shutdown and SetTimeout take a
 * BrConnectionDirection, so each direction can be handled alone, and SetTimeout takes
 * milliseconds.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF
{
    public interface IBrConnection
    {
        int Write(byte[] buffer, int offset, int count);

        int Read(byte[] buffer, int byteOffset, int byteCount);

        void Close();

        void Shutdown(BrConnectionDirection connection);

        void SetTimeout(int milisec, BrConnectionDirection connection);
    }
}
