/*
 * A request message whose payload type is T. Both directions use the same JSON form through
 * SHCMessageSerializer, so sender and receiver must use the same T.
 */
using System.Runtime.Serialization;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>Request from another process to start or cancel the work named by Data.</summary>
    [DataContract]
    public class RequestCommand<T>
    {
        /// <summary>
        /// The values are set explicitly because the command travels in the JSON as its number.
        /// </summary>
        public enum CommandType
        {
            Start = 0,
            Cancel = 1,
        }

        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public CommandType Command { get; set; }

        [DataMember]
        public T Data { get; set; }

        public static byte[] Serialize(RequestCommand<T> command)
        {
            return SHCMessageSerializer.Serialize(command);
        }

        public static RequestCommand<T> Deserialize(byte[] data)
        {
            return SHCMessageSerializer.Deserialize<RequestCommand<T>>(data);
        }
    }
}
