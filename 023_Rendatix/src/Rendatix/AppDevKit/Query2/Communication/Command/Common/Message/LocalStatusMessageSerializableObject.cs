/*
 * Holds a class name, device type and optional culture as data-contract members on top of
 * SerializableObject.
 */
using Rendatix.AppDevKit.Common;
using Rendatix.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using System.Globalization;
using System.Runtime.Serialization;

namespace Rendatix.AppDevKit.Query2.Communication.Command.Common.Message
{
  /// <summary>
  /// Inner serializable data.
  /// </summary>
  [DataContract]
  public class LocalStatusMessageSerializableObject : SerializableObject
  {
    /// <summary>
    /// A data-contract serializer writes only members marked DataMember, so any added property
    /// needs the attribute too.
    /// </summary>
    [DataMember]
    public string ClassName { get; set; }

    [DataMember]
    public DeviceType DeviceType { get; set; }

    [DataMember]
    public CultureInfo? CultureInfo { get; set; }
  }
}
