/*
 * Defines a serializable exception type that adds no members, passing message, inner exception and
 * serialization data to the base Exception constructors.
 */
using System;
using System.Runtime.Serialization;

namespace EvvaVel
{
    [Serializable]
    public class MyException : Exception
    {
        public MyException()
        { }

        public MyException(string message)
            : base(message)
        { }

        public MyException(string message, Exception inner)
            : base(message, inner)
        { }

        protected MyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
