/*
 * Carries what a query service can do: the list of supported query parameters and, internally, a
 * serialized snapshot of the device from which QueryServiceEx.RestoreService rebuilds a service.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Rendatix.AppDevKit.Common;
using Rendatix.AppDevKit.Query2.CommunicationInterface;

namespace Rendatix.AppDevKit.Query2.LibraryInterface
{
    public class QueryCapabilities
    {
        public List<QueryParam> SupportParams { get; set; }

        internal QuerySerializableObject SerializedData { get; set; }

        public QueryCapabilities(List<QueryParam> supportParams = null)
        {
            SupportParams = supportParams;
        }

        /// <summary>
        /// Returns whatever SerializedData holds. Only QueryServiceEx.GetQueryCapabilities sets it,
        /// so an object built only through the public constructor returns null.
        /// </summary>
        public SerializableObject GetSerializableObject()
        {
            return SerializedData;
        }
    }

    internal class QuerySerializableObject : SerializableObject
    {
        private const int VERSION = 1;

        [DataMember]
        public string ExtraData { get; set; }

        [DataMember]
        public string DeviceClassName { get; set; }

        /// <summary>
        /// Leaves ExtraData and DeviceClassName unset, for use when the object is filled by
        /// deserialization.
        /// </summary>
        public QuerySerializableObject() { }

        /// <summary>
        /// DeviceClassName holds the device type's short name, which RestoreService compares with
        /// typeof(...).Name to choose the deserializer. ExtraData holds the device-specific object
        /// as an XML string.
        /// </summary>
        internal QuerySerializableObject(string deviceClassName, object extraData) : base(QuerySerializableObject.VERSION)
        {
            ExtraData = SerializableObject.SerializeToXmlString(extraData);
            DeviceClassName = deviceClassName;
        }
    }
}
