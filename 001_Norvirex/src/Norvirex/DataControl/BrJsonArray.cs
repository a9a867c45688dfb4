using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    ///    adapter for jsonarray
    /// </summary>
    [DataContractAttribute]
    [KnownType(typeof(BrJsonObject))]
    public class BrJsonArray
    {
        [DataMember]
        List<object> mData;

        /// <summary>
        /// constructor
        /// </summary>
        public BrJsonArray()
        {
            this.mData = new List<object>();
        }
        /// <summary>
        /// constructor
        /// </summary>
        public BrJsonArray( List<object> list )
        {
            // The list is copied, so later changes to the caller's list are not reflected; a null
            // list throws.
            this.mData = new List<object>(list);
        }
        /// <summary>
        ///     put a value
        /// </summary>
        /// <param name="obj">JsonObject to put.</param>
        public void put( object obj )
        {
            // Null values are accepted and kept as elements.
            this.mData.Add( obj );
        }
    }
}
