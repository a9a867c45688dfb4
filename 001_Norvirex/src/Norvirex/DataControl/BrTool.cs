using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.DataControl
{
    /// <summary>
    /// BItl Extension Common
    /// </summary>
    public static class BrTool
    {
        /// <summary>
        /// Query string manager
        /// </summary>
        private class BrQueryManager
        {
            private const string Ampersand = "&";
            private const string Equal = "=";
            private const string Question = "?";

            private readonly Dictionary<string, string> KeyValueDict = new Dictionary<string, string>();

            /// <summary>
            /// create BrQueryManager object from queryString
            /// </summary>
            /// <param name="queryString"></param>
            /// <returns></returns>
            public static BrQueryManager Parse(string queryString)
            {
                // Refine queryString
                string _queryString = queryString.Trim();
                // Only one leading '?' is removed; UriBuilder.Query returns the query with it.
                _queryString = _queryString.StartsWith(Question) ? _queryString.Substring(1) : _queryString;

                BrQueryManager queryManager = new BrQueryManager();

                // Empty segments such as "a=1&&b=2" are dropped.
                string[] queries = _queryString.Split(new string[] { Ampersand }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var query in queries)
                {
                    string[] keyValuePair = query.Split(new string[] { Equal }, StringSplitOptions.None);
                    // Pairs without exactly one '=' are dropped, including "flag" and "a=b=c";
                    // values are not decoded.
                    if (keyValuePair.Length == 2)
                    {
                        queryManager.Add(keyValuePair[0], keyValuePair[1]);
                    }
                }
                return queryManager;
            }

            /// <summary>
            /// add key and value, overwriting an existing key
            /// </summary>
            /// <param name="key"></param>
            /// <param name="value"></param>
            public void Add(string key, string value)
            {
                // A later duplicate key overwrites the earlier one, and Dictionary keeps the
                // position where the key was first added.
                KeyValueDict[key] = value;
            }

            /// <summary>
            /// create string that expresses the stored key and value
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                string result = "";
                foreach (var val in KeyValueDict)
                {
                    // The joined output has no leading '?'.
                    if (result != "")
                    {
                        result += Ampersand;
                    }
                    result += val.Key + Equal + val.Value;
                }
                return result;
            }
        }
        /// <summary>
        /// Set value of query parameter. If key exists, overwrite it.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static Uri Set(this Uri url, string key, string val)
        {
            // All other parameters are kept; setting "p" to "2" on "?a=1&p=1" gives "?a=1&p=2".
            UriBuilder uriBuilder = new UriBuilder(url.OriginalString);
            BrQueryManager dict = BrQueryManager.Parse(uriBuilder.Query);
            dict.Add(key, val);
            uriBuilder.Query = dict.ToString();
            return uriBuilder.Uri;
        }

        /// <summary>
        /// get EnumValue from string mapping table
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="mappingTable"></param>
        /// <returns></returns>
        public static T GetEnumFromString<T>(string value, Dictionary<T, string> mappingTable = null) where T : struct, IFormattable, IComparable
        {
            T resultEnum;
            if (mappingTable != null)
            {
                // choose from mappingTable
                KeyValuePair<T, string>? keyValuePair = null;

                foreach (var kvp in mappingTable)
                {
                    // The match is exact and case-sensitive. A null value never matches and throws
                    // below, and the first table entry with this string wins.
                    if (kvp.Value.Equals(value))
                    {
                        keyValuePair = kvp;
                        break;
                    }
                }
                if (!keyValuePair.HasValue)
                {
                    throw (new ArgumentException("value must be in mapping table"));
                }

                resultEnum = keyValuePair.Value.Key;

            }
            else
            {
                // choose from the one of enum values
                if (!Enum.TryParse<T>(value, true, out resultEnum))
                {
                    throw (new ArgumentException("value must be convertible"));
                }
            }
            return resultEnum;
        }

        /// <summary>
        /// convert list of strings to list of enum from Norvirex's Table("PageList", etc)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="types">list of string typef enum</param>
        /// <param name="mappingTable"></param>
        /// <returns>converted list of enums, if one of element can not be converted, this method may be throw exception.</returns>
        public static List<T> GetEnumListFromStringArrays<T>(List<string> types, Dictionary<T, string> mappingTable = null) where T : struct, IFormattable, IComparable
        {
            List<T> resultEnums = new List<T>();
            // A null list throws. One bad element throws and no partial result is returned.
            foreach (string t in types)
            {
                T resultEnum;
                if (mappingTable != null)
                {
                    // choose from mappingTable
                    KeyValuePair<T, string>? keyValuePair = null;

                    foreach (var kvp in mappingTable)
                    {
                        if (kvp.Value.Equals(t))
                        {
                            keyValuePair = kvp;
                            break;
                        }
                    }
                    if (!keyValuePair.HasValue)
                    {
                        throw (new ArgumentException("value must be in mapping table"));
                    }

                    resultEnum = keyValuePair.Value.Key;
                }
                else
                {
                    // choose from the one of enum values
                    if (!Enum.TryParse<T>(t, true, out resultEnum))
                    {
                        throw (new ArgumentException("value must be convertible"));
                    }
                }
                resultEnums.Add(resultEnum);
            }
            return resultEnums;
        }

        /// <summary>
        /// convert from string to defined type of enum, the value must be in range of enumValues,
        /// if it is not found in enumValues, it returns defaultValue.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumValues">defind niumValue's array</param>
        /// <param name="defaultValue">if converting failed, return this.</param>
        /// <param name="name">string value</param>
        /// <param name="conversionTable">conversion table if it is necessary.</param>
        /// <returns>enum type value. or defaultValue</returns>
        public static T ConvertStringToEnum<T>(T[] enumValues, T defaultValue, string name, Dictionary<T, string> conversionTable) where T : struct, IFormattable, IComparable
        {
            // A null name returns the default, and so does a name that GetEnumFromString
            // cannot convert.
            if (name == null)
            {
                return defaultValue;
            }

            // use all value of enum class when enumValues is undefined
            if (enumValues == null)
            {
                enumValues = Enum.GetValues(typeof(T)) as T[];
            }

            // convert from string value to enum value.
            T enumValue;
            try
            {
                enumValue = BrTool.GetEnumFromString<T>(name, conversionTable);
            }
            catch (ArgumentException)
            {
                return defaultValue;
            }

            // check whether converted enumValue is conatined in enumValues or not
            if (enumValues.Contains(enumValue))
            {
                return enumValue;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// convert from string to defined type of enum, it returns defaultValue when converting failed.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="defaultValue">if converting failed, return this.</param>
        /// <param name="name">string value</param>
        /// <param name="conversionTable">conversion table if it is necessary.</param>
        /// <returns>enum type value. or defaultValue</returns>
        public static T ConvertStringToEnum<T>(T defaultValue, string name, Dictionary<T, string> conversionTable) where T : struct, IFormattable, IComparable
        {
            // use all value of enum class
            return ConvertStringToEnum<T>(null, defaultValue, name, conversionTable);
        }


        /// <summary>
        /// convert from string value into enum type.
        /// </summary>
        /// <typeparam name="T">enum type</typeparam>
        /// <param name="value">string value to convert.</param>
        /// <param name="mappingTable">mapping table.</param>
        /// <param name="defaultValue">default value when not found.</param>
        /// <returns>enum type T value.</returns>
        public static T GetEnumFromString<T>(string value, Dictionary<T, string> mappingTable, T defaultValue) where T : struct, IFormattable, IComparable
        {
            // Unlike the overload without a default, a missing value returns defaultValue, and a
            // null table throws.
            if (mappingTable == null)
            {
                throw (new ArgumentNullException("Mapping table must be not null"));
            }

            foreach (var kvp in mappingTable)
            {
                if (kvp.Value.Equals(value))
                {
                    return kvp.Key;
                }
            }
            return defaultValue;
        }


        /// <summary>
        /// get enum values from allDefinedEnumClass
        /// </summary>
        /// <typeparam name="T">enum values</typeparam>
        /// <returns>array of T</returns>
        public static T[] GetEnumValues<T>() where T : struct, IFormattable, IComparable
        {
            return Enum.GetValues(typeof(T)) as T[];
        }


        /// <summary>
        /// get enum values except parameterized param.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="without">enum type instance for getting static arrays filterized.</param>
        /// <returns>whole of T except without</returns>
        public static T[] GetEnumValuesWithout<T>(T without) where T : struct, IFormattable, IComparable
        {
            T[] enums = Enum.GetValues(typeof(T)) as T[];
            if (enums.Contains(without))
            {
                // Except also removes duplicate values, such as aliases with the same underlying
                // value.
                return Enumerable.Except(enums, new T[] { without }).ToArray();
            }
            return enums;
        }

        /// <summary>
        ///  convert enum to the other enum, by using mapping table which is tupple table of two enums.
        /// </summary>
        /// <typeparam name="T">enum1 type</typeparam>
        /// <typeparam name="S">enum2 type</typeparam>
        /// <param name="source">soruce enum</param>
        /// <param name="srcTable">mapping table of enum1</param>
        /// <param name="tgtTable">mapping table of enum2</param>
        /// <returns>converted enum</returns>
        public static List<T> GetEnumValuesWithStringMatched<T, S>(List<S> source, Dictionary<S, string> srcTable, Dictionary<T, string> tgtTable)
            where T : struct, IFormattable, IComparable where S : struct, IFormattable, IComparable
        {
            if (srcTable == null || tgtTable == null)
            {
                throw new ArgumentNullException("table must not be null");
            }

            List<T> tgts = new List<T>();
            foreach (var s in source)
            {
                // Throws if a source value is missing from srcTable. Every target entry with the
                // same string is added, so one source value can yield several targets.
                var str = srcTable[s];
                foreach (var e in tgtTable)
                {
                    if (e.Value.Equals(str))
                    {
                        tgts.Add(e.Key);
                    }
                }
            }
            return tgts;
        }

    }
}
