// Stand-in for Google.ProtocolBuffers.ByteString (older C# port of Protocol Buffers, not served here):
// an immutable byte sequence, with the members that the Elravo app calls.
using System;
using System.Text;

namespace Google.ProtocolBuffers
{
    public sealed class ByteString
    {
        private readonly byte[] _bytes;

        private ByteString(byte[] bytes)
        {
            _bytes = bytes;
        }

        public static ByteString Empty { get; } = new ByteString(new byte[0]);

        public int Length => _bytes.Length;

        public static ByteString CopyFrom(byte[] bytes)
        {
            return new ByteString((byte[])bytes.Clone());
        }

        public static ByteString CopyFromUtf8(string text)
        {
            return new ByteString(Encoding.UTF8.GetBytes(text));
        }

        public byte[] ToByteArray()
        {
            return (byte[])_bytes.Clone();
        }

        public string ToStringUtf8()
        {
            return Encoding.UTF8.GetString(_bytes);
        }
    }
}
