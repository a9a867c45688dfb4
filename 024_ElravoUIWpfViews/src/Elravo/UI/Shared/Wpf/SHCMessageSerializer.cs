/*
 * Turns data-contract messages into JSON bytes and back with DataContractJsonSerializer, creating
 * a new serializer on each call.
 */
using System.IO;
using System.Runtime.Serialization.Json;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>JSON form of the messages carried in a frame's data.</summary>
    internal static class SHCMessageSerializer
    {
        public static byte[] Serialize<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(stream, value);
                // ToArray copies only the bytes written, not the stream's unused buffer space.
                return stream.ToArray();
            }
        }

        public static T Deserialize<T>(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }
}
