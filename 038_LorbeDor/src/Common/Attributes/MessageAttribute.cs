/*
 * Attribute holding a fixed message string, set through its constructor and read through Message.
 */
using System;

namespace LorbeDor.Common.Attributes
{
    public class MessageAttribute : Attribute
    {
        public MessageAttribute(string message)
        {
            this.Message = message;
        }

        public string Message { get; }
    }
}
