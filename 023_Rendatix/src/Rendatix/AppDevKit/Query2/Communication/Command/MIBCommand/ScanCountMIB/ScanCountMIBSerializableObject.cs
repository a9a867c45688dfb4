/*
 * Data contract holding only the command's class name, so the scan count command that was chosen
 * can be rebuilt later.
 */
using System.Runtime.Serialization;

using Rendatix.AppDevKit.Common;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB
{
    [DataContract]
    public class ScanCountMIBSerializableObject : SerializableObject
    {
        [DataMember]
        public string ClassName { get; set; }
    }
}
