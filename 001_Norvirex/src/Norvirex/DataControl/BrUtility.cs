using System;
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    /// <summary>
    /// BrUtility for some processes which is needed by some modules.
    /// </summary>
    public class BrUtility
    {
        /// <summary>
        /// safeString
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string safeString(string s)
        {
            if (s == null)
            {
                // Used for display only; "(null)" cannot be told apart from that literal string.
                return "(null)";
            }
            else
            {
                return s;
            }
        }
        /// <summary>
        /// safeString
        /// </summary>
        /// <param name="s"></param>
        /// <param name="defaultString"></param>
        /// <returns></returns>
        public static string safeString(string s, string defaultString)
        {
            if (s == null)
            {
                return defaultString;
            }
            else
            {
                return s;
            }
        }

        /// <summary>
        /// find all the objects which are checked by a checker.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="checker"></param>
        /// <returns></returns>
        public static List<T> findAll<T>(ICollection<T> list, IBrFindAllChecker<T> checker)
        {
            List<T> found = new List<T>();
            // A null list throws; callers check for null before calling.
            foreach (T item in list)
            {
                if (checker.equal(item))
                {
                    found.Add(item);
                }
            }
            return found;
        }

        /// <summary>
        /// stringToEnum
        /// </summary>
        /// <param name="enumValues"></param>
        /// <param name="defaultValue"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static T stringToEnum<T>(T[] enumValues, T defaultValue, string name) where T : struct, IFormattable, IComparable
        {
            if (name == null)
            {
                return defaultValue;
            }
            foreach (T value in enumValues)
            {
                // Matches on the enum member name, case-insensitively, with no mapping table; the
                // first match wins.
                if (value.ToString().Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return value;
                }
            }
            return defaultValue;
        }

        /// <summary>
        ///  createJsonArray
        /// </summary>
        /// <typeparam name="E"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static BrJsonArray createJsonArray<E>(List<E> list) where E : struct, IFormattable, IComparable
        {
            // An empty list exports null rather than an empty array.
            if (list == null || list.Count == 0)
            {
                return null;
            }
            BrJsonArray jary = new BrJsonArray();
            foreach (E v in list)
            {
                jary.put(v.ToString());
            }
            return jary;
        }
        /// <summary>
        /// safeToJsonObject
        /// </summary>
        /// <param name="cb"></param>
        /// <returns></returns>
        public static BrJsonObject safeToJsonObject(IBrCapsBase cb)
        {
            if (cb == null)
            {
                return null;
            }
            return cb.toJsonObject();
        }
        /// <summary>
        /// numOrNull
        /// </summary>
        /// <param name="num"></param>
        /// <param name="invalid"></param>
        /// <returns></returns>
        public static object numOrNull(int num, int invalid)
        {
            object numObj = num;
            // For example, numOrNull(-1, -1) gives null, while numOrNull(0, -1) gives 0 boxed.
            if (num == invalid)
            {
                return null;
            }
            return numObj;
        }
        /// <summary>
        /// safe string check
        /// </summary>
        /// <param name="expected"></param>
        /// <param name="actual"></param>
        /// <returns></returns>
        public static bool safeEquals(object expected, object actual)
        {
            if (expected == null && actual == null)
            {
                return true;
            }
            if (expected == null && actual != null)
            {
                return false;
            }
            if (expected != null && actual == null)
            {
                return false;
            }
            // Uses the expected object's Equals, so a boxed int never equals a boxed long.
            return expected.Equals(actual);
        }
    }
}
