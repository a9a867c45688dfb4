/*
 * Holds the query parameters a caller asks for, plus an internally built serializable record that
 * pairs a device class name with extra data turned into XML.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
    /// <summary>
    /// Query用の属性値を指定する
    /// </summary>
    public class QueryCapabilities
    {
        public List<QueryParam> SupportParams { get; set; }
        /// <param name="supportParams">QueryParam.SDKで指定するPjlParamの値</param>
        public QueryCapabilities(List<QueryParam> supportParams = null)
        {
            // Stays null when no list is passed.
            SupportParams = supportParams;
        }

        internal QuerySerializableObject SerializedData { get; set; }

        public SerializableObject GetSerializableObject()
        {
            // Returns null until SerializedData has been assigned.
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

        public QuerySerializableObject()
        { }

        internal QuerySerializableObject(string deviceClassName, object extraData)
            : base(VERSION)
        {
            // The extra data is kept as XML text, and the record is tagged with VERSION 1 through
            // the base constructor.
            ExtraData = SerializableObject.SerializeToXmlString(extraData);
            DeviceClassName = deviceClassName;
        }
    }
}
