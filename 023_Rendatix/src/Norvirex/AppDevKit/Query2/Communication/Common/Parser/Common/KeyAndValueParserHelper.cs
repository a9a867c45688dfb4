/*
 * Looks up the first pair whose key matches in any letter case and gives null when none does. The
 * integer form also gives null for text that int.TryParse rejects.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common
{
    public static class KeyAndValueParserHelper
    {
        public static string GetValue(this List<KeyValuePair<string, string>> self, string key)
        {
            return self.FirstOrDefault(kv => kv.Key?.ToLower() == key.ToLower()).Value;
        }

        public static int? GetValueToInteger(this List<KeyValuePair<string, string>> self, string key)
        {
            int value;
            if (!int.TryParse(self.GetValue(key), out value))
            {
                return null;
            }

            return value;
        }
    }
}
