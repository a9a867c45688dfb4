/*
 * Byte source that reports a length, reads into a caller's buffer at an offset, and has a Reset.
 */
namespace Norvirex.Common
{
    public interface IBrReadStream
    {
        int GetLength();
        int Read(byte[] buffer, int offset, int length);
        void Reset();
    }
}
