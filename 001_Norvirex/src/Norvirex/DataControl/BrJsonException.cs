using System;
using System.Runtime.Serialization.Json;

namespace Norvirex.DataControl
{
    /// <summary>
    /// Exception
    /// </summary>
    public class BrJsonException : Exception
    {
        /// <summary>
        /// Consttractor
        /// </summary>
        public BrJsonException()
        {
        }
    }

}
