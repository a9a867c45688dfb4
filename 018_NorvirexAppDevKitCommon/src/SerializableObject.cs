using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Common
{
    /// <summary>
    ///     Helper class for serializing/deserializing <see cref="DataContractAttribute">data contract</see> objects into/from XML string
    /// </summary>
    [DataContract]
    public class SerializableObject
    {
        #region Schema version

        /// <summary>
        ///     Schema version
        /// </summary>
        [DataMember]
        protected Int32 Version { get; set; }

        #endregion

        #region Private properties

        /// <summary>
        /// This is not a data member, so it never appears in the XML. Only the Stream constructor
        /// fills it, and DeserializeFrom&lt;T&gt;(SerializableObject) needs it non-null.
        /// </summary>
        byte[] SerializedData { get; set; }

        #endregion

        #region Constructors

        public SerializableObject() 
        { }

        /// <summary>
        ///     Reads serialized data from a stream
        /// </summary>
        /// <param name="stream">Stream object contains serialized data</param>
        public SerializableObject(Stream stream)
        {
            // The stream must support Position and Length. Its position is restored even if
            // reading fails.
            long pos = stream.Position;

            try
            {
                long toRead = stream.Length - pos;

                using (MemoryStream ms = new MemoryStream())
                {
                    int nRead = 0;
                    // Read may return fewer bytes than asked, so the loop runs until it returns 0.
                    // An empty remainder gives an empty array.
                    byte[] data = new byte[toRead];
                    while ((nRead = stream.Read(data, 0, data.Length)) > 0)
                    {
                        ms.Write(data, 0, nRead);
                    }

                    SerializedData = ms.ToArray();
                }
            }
            finally
            {
                stream.Position = pos;
            }
        }

        protected SerializableObject(int version)
        {
            Version = version;
        }

        #endregion

        #region Serializer / Deserializer

        /// <summary>
        ///     Serialize this object to stream
        /// </summary>
        /// <param name="stream">Target stream</param>
        public void SerializeTo(Stream stream)
        {
            SerializeTo(stream, this);
        }

        /// <summary>
        ///     Serialize object
        /// </summary>
        /// <param name="obj">Input object</param>
        /// <returns>XML string for input object</returns>
        public static String SerializeToXmlString(Object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                SerializeTo(ms, obj);
                byte[] data = ms.ToArray();

                // Encoding.UTF8 makes the writer emit a byte-order mark, which GetString keeps as
                // a leading U+FEFF.
                return Encoding.UTF8.GetString(data, 0, data.Length);
            }
        }


        private static void SerializeTo(Stream stream, Object obj)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;

            // CloseOutput defaults to false, so disposing the writer flushes it without closing
            // the caller's stream.
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                // The runtime type is used, so a derived object is written under its own contract.
                // A null obj throws here.
                DataContractSerializer serializer = new DataContractSerializer(obj.GetType());
                serializer.WriteObject(writer, obj);
            }
        }


        /// <summary>
        ///     Deserialize this object from data sotred in <see cref="SerializableObject">serioalizable object</see>
        /// </summary>
        /// <typeparam name="T">Must inherits from <see cref="SerializableObject"/> to have version control</typeparam>
        /// <param name="serObj">Serializable object</param>
        /// <returns>Return null  if failed to deserialize</returns>
        public static T DeserializeFrom<T>(SerializableObject serObj) where T : SerializableObject
        {
            using (MemoryStream ms = new MemoryStream(serObj.SerializedData))
            {
                using (XmlReader reader = XmlReader.Create(ms))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    // Malformed XML or an unexpected root makes ReadObject throw. Null comes only
                    // from the as-cast.
                    T result = serializer.ReadObject(reader) as T;
                    
                    return result;
                }
            }
        }

        /// <summary>
        ///     Deserialize object from orignal data
        /// </summary>
        /// <typeparam name="T">Type of the object</typeparam>
        /// <param name="data">Orignal data</param>
        /// <returns>Return null if failed to deserialize</returns>
        public static T DeserializeFrom<T>(String data) where T : class
        {
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                ms.Write(bytes, 0, bytes.Length);
                // Without this rewind the reader would start at the end and see no data.
                ms.Seek(0, SeekOrigin.Begin);

                using (XmlReader reader = XmlReader.Create(ms))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    T result = serializer.ReadObject(reader) as T;

                    return result;
                }
            }
        }

        #endregion
    }
}
