using System;

namespace Rendatix.DataControl
{
    /// <summary>
    /// The (Exception) constructor reads throwable.Message, so passing null throws
    /// NullReferenceException instead of building the exception.
    /// </summary>
    public class BrPhoenixFormatException
            : Exception
    {
        /**
         * Constructs a new instance with the specified detail message.
         *
         * @param detailMessage
         *          the detail message for this exception.
         */
        public BrPhoenixFormatException(string detailMessage)
            : base(detailMessage)
        {
        }

        /**
         * Constructs a new instance with the specified detail message and cause.
         *
         * @param detailMessage
         *          the detail message for this exception.
         * @param throwable
         *          the cause of this exception.
         */
        public BrPhoenixFormatException(string detailMessage, Exception throwable)
            : base(detailMessage, throwable)
        {
        }

        /**
         * Constructs a new instance with the specified cause.
         *
         * @param throwable
         *          the cause of this exception.
         */
        public BrPhoenixFormatException(Exception throwable)
            : base(throwable.Message, throwable)
        {
        }

        /**
         * Constructs a new instance with no detail message.
         */
        public BrPhoenixFormatException()
        {
        }
    }

}
