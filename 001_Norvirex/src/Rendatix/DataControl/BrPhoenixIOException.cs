/*
 * Exception raised by the phoenix client for HTTP, parse and format failures; its constructors
 * pass message, cause and an optional HTTP status straight to BrSerioIOException.
 */
using System;

namespace Rendatix.DataControl
{
    public class BrPhoenixIOException
        : BrSerioIOException
    {
        public BrPhoenixIOException(string detailMessage)
            : base(detailMessage)
        {
        }

        public BrPhoenixIOException(string message, Exception cause)
            : base(message, cause)
        {
        }

        public BrPhoenixIOException(string message, Exception cause, int errorCode)
            : base(message, cause, errorCode)
        {
        }
    }


}
