/*
 * Carries the outcome of a request between processes as a data contract, turned into JSON bytes
 * and back by SHCMessageSerializer.
 */
using System.Runtime.Serialization;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>State of a request, sent back to the requesting process.</summary>
    [DataContract]
    public class PushScanState
    {
        /// <summary>
        /// The values are set explicitly because the JSON holds the state as its number; changing
        /// them changes what the other process reads.
        /// </summary>
        public enum StateType
        {
            Wait = 0,
            Error = 1,
            Completed = 2,
        }

        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public string MessageTitle { get; set; }

        [DataMember]
        public string MessageBody { get; set; }

        [DataMember]
        public string ModelName { get; set; }

        [DataMember]
        public int PageCount { get; set; }

        [DataMember]
        public StateType State { get; set; }

        public static byte[] Serialize(PushScanState state)
        {
            return SHCMessageSerializer.Serialize(state);
        }

        public static PushScanState Deserialize(byte[] data)
        {
            return SHCMessageSerializer.Deserialize<PushScanState>(data);
        }

        /// <summary>
        /// Short form for logging: ID, state and title, for example "42 Completed Done".
        /// </summary>
        public override string ToString()
        {
            return $"{ID} {State} {MessageTitle}";
        }
    }
}
