/*
 * Only "true", in any letter case, gives true, and every other string gives false.
 */
using System;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common
{
    public static class ParserUtility
    {
        public static bool ToBoolean(this string self)
        {
            return self.ToLower() == "true";
        }
    }
}
