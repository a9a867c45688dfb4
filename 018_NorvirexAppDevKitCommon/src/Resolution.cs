/*
 * Holds horizontal and vertical dots per inch, both zero until set, with value equality for
 * comparisons and hash keys.
 */
using System;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Common
{
    [DataContract]
    public class Resolution
    {
        [DataMember]
        public int XDpi { get; set; }

        [DataMember]
        public int YDpi { get; set; }

        public Resolution()
        {
            XDpi = 0;
            YDpi = 0;
        }

        /// <summary>
        /// Requires the same runtime type, so an instance of a derived type never equals a plain
        /// Resolution.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(obj, null) || GetType() != obj.GetType())
            {
                return false;
            }

            // Optimization for a common success case.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            Resolution p = obj as Resolution;

            return (XDpi == p.XDpi) && (YDpi == p.YDpi);
        }

        public override int GetHashCode()
        {
            // XOR makes swapped values collide, such as 300x600 and 600x300, and every equal pair
            // hashes to 0.
            return XDpi ^ YDpi;
        }
    }
}
