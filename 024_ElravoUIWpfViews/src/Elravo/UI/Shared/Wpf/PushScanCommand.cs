using System.Runtime.Serialization;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// Push-scan request from the scan-button process: start a scan for the command line that the
    /// button passed (/StiEvent:{guid} /StiDevice:id), or cancel the request with the given ID.
    /// </summary>
    [DataContract]
    public class PushScanCommand
    {
        public enum CommandType
        {
            StartScan = 0,
            CancelScan = 1,
        }

        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public CommandType Command { get; set; }

        [DataMember]
        public string CommandOption { get; set; }

        public static byte[] Serialize(PushScanCommand command)
        {
            return SHCMessageSerializer.Serialize(command);
        }

        public static PushScanCommand Deserialize(byte[] data)
        {
            return SHCMessageSerializer.Deserialize<PushScanCommand>(data);
        }
    }
}
