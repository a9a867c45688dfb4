using System;
using System.IO;

namespace Norvirex.DataControl
{
    /// <summary>
    /// An exception that provides the reason of the HTTP request failure.
    /// </summary>
    public class BrHttpIOException : IOException
    {
        /// <summary>
        /// Constructs a new instance of this type with the given detail message and cause.
        /// </summary>
        /// <param name="message">The detail message.</param>
        /// <param name="cause">The cause of the exception.</param>
        public BrHttpIOException(string message, Exception cause) : base(message, cause)
        {
        }

        /// <summary>
        /// Constructs a new instance of this type with the given detail message.
        /// </summary>
        /// <param name="detailMessage">The detail message.</param>
        public BrHttpIOException(string detailMessage) : base(detailMessage)
        {
        }

        /// <summary>
        /// Constructs a new instance of this type with the given cause.
        /// </summary>
        /// <param name="cause">The cause of the exception.</param>
        public BrHttpIOException(Exception cause) : base(cause.Message, cause)
        {
        }
    }
}
