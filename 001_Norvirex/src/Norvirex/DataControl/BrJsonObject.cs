using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Runtime.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    ///    adapter for json
    /// </summary>
    [DataContractAttribute]
    [KnownType(typeof(BrJsonArray))]
    public class BrJsonObject
    {
        [DataMember]
        Dictionary<string, object> mData;

        /// <summary>
        /// constructor
        /// </summary>
        public BrJsonObject()
        {
            this.mData = new Dictionary<string,object>();
        }
        /// <summary>
        ///     put a value
        /// </summary>
        /// <param name="key">key string.</param>
        /// <param name="value">JsonObject to put.</param>
        public void put( string key, object value )
        {
            // A key that is put again takes the new value.
            this.mData[ key ] = value;
        }
        /// <summary>
        /// get count of key-value
        /// </summary>
        public int Length
        {
            get
            {
                return this.mData.Count;
            }
        }

        /// <summary>
        /// create child instance from string.
        /// </summary>
        /// <typeparam name="T">child instance type</typeparam>
        /// <param name="str">string</param>
        /// <returns>Created instance(child)</returns>
        public static T Create<T>( Stream str ) where T:BrJsonObject
        {
            T res = new DataContractJsonSerializer( typeof( T ) ).ReadObject(str) as T;
            return res;
        }
        /// <summary>
        /// create child instance from string.
        /// </summary>
        /// <typeparam name="T">child instance type</typeparam>
        /// <param name="str">string</param>
        /// <returns>Created instance(child)</returns>
        public static T Create<T>( string str ) where T : BrJsonObject
        {
            // The writer is disposed before the stream, and both are disposed when leaving this
            // block.
            using ( MemoryStream m = new MemoryStream() )
            using ( StreamWriter w = new StreamWriter( m ) )
            {
                w.Write( str );
                // The writer is flushed and the stream rewound so that the serializer reads from
                // the start.
                w.Flush();
                m.Seek( 0, SeekOrigin.Begin );

                // A JSON value that is not of type T yields null because of the "as" cast.
                T res = new DataContractJsonSerializer( typeof( T ) ).ReadObject(m) as T;
                return res;
            }
        }

        private static string ConvertJsonObjectToString( BrJsonObject b, Type t )
        {
            using ( MemoryStream m = new MemoryStream() )
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer( t );
                // Serializing by runtime type ensures a derived class writes its own contract.
                ser.WriteObject( m, b );
                byte[] jdata = m.ToArray();
                return Encoding.UTF8.GetString( jdata, 0, jdata.Length );
            }
        }
        /// <summary>
        /// to string method.
        /// </summary>
        /// <returns>JSON string of this object.</returns>
        public override string ToString()
        {
            return ConvertJsonObjectToString( this ,this.GetType() );
        }
    }
}
