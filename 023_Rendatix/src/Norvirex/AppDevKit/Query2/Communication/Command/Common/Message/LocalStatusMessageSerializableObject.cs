/*
 * Holds, as a data contract, a local status message's class name, the device type and a culture;
 * each property is a DataMember, so all three are written when the object is serialized.
 */
using System.Runtime.Serialization;
using System.Globalization;

using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;

namespace Norvirex.AppDevKit.Query2.Communication.Command.Common.Message
{
    [DataContract]
    public class LocalStatusMessageSerializableObject : SerializableObject
    {
        [DataMember]
        public string ClassName { get; set; }       // localStatusMessageのクラス名

        [DataMember]
        public DeviceType DeviceType { get; set; }      // デバイスタイプ

        [DataMember]
        public CultureInfo CultureInfo { get; set; }    // カルチャー
    }
}
