/*
 * Returns the Message of an enum value's MessageAttribute, or null when it has none.
 */
using System;

namespace LorbeDor.Common.Attributes
{
    public static class MessageAttributeHelper
    {
        public static string GetMessage(this Enum e)
            => e.GetAttribute<MessageAttribute>()?.Message;
    }
}
