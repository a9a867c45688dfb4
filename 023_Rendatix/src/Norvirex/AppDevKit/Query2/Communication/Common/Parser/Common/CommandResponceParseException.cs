/*
 * Signals a command response that could not be parsed. The Type constructor uses the parser's full
 * type name as the message.
 */
using System;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common
{
    public class CommandResponceParseException : Exception
    {
        public CommandResponceParseException(Type classOfParser) : base(classOfParser.ToString())
        {
        }

        public CommandResponceParseException(string message) : base(message)
        {
        }
    }
}
