/*
 * Splits text on newlines and turns each line that holds '=' into a key/value pair, dropping lines
 * without one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common
{
    public class KeyAndValueParser
    {
        public List<KeyValuePair<string, string>> Parse(string data)
        {
            return this.Parse(data?.Split('\n').ToList());
        }

        public List<KeyValuePair<string, string>> Parse(List<string> data)
        {
            return data?.Select(d => this.ParseToKeyAndValue(d)).Where(kv => kv.Key != null).ToList<KeyValuePair<string, string>>() ?? new List<KeyValuePair<string, string>>();
        }


        public KeyValuePair<string, string> ParseToKeyAndValue(string lineData)
        {
            try
            {
                string resData = lineData.Trim('\n').Trim('\r');
                int index = resData.IndexOf("=");
                if (index == -1)
                {
                    return new KeyValuePair<string, string>(null, null);
                }
                string key = resData.Substring(0, index).Trim();
                // Splits at the first '=', so A=B=C gives key A and value B=C. Surrounding spaces
                // and then quotes are stripped, so MODEL = "X1" gives MODEL and X1.
                string value = resData.Substring(index + 1).Trim().Trim('"');
                return new KeyValuePair<string, string>(key, value);
            }
            catch (Exception)
            {
                // A null line ends here and is later dropped, just like a line without '='.
                return new KeyValuePair<string, string>(null, null);
            }
        }
    }
}
