/*
 * Holds one named scored property with an optional Value read from XML. Static helpers filter a
 * list by name with a case-insensitive match and return either all matches or only the first.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// PsfScoredProperty
    /// </summary>
    public class BrPsfScoredProperty : BrPsfName
    {
        /// <summary>
        /// PsfValue
        /// </summary>
        [XmlElement("Value", Namespace= BrXmlNSPsf)]
        public BrPsfValue psfValue { get; set; }

        /// <summary>
        /// getPsfValue
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public BrPsfValue getPsfValue(BrPsfValue defaultValue)
        {
            // Returns the stored value object itself, or the given default when no Value element
            // was read.
            if(psfValue == null)
            {
                return defaultValue;
            }
            return psfValue;
        }
        /// <summary>
        /// findAll
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static List<BrPsfScoredProperty> findAll(List<BrPsfScoredProperty> list,string name)
        {
            if(list == null || name == null)
            {
                return null;
            }
            return BrUtility.findAll(list, new BrStringNameChecker<BrPsfScoredProperty>(name));
        }
        /// <summary>
        /// findFirstOf
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static BrPsfScoredProperty findFirstOf(List<BrPsfScoredProperty> list, string name)
        {
            // A null list or name gives null rather than an empty result, the same as findAll.
            // Duplicates resolve to the earliest item in list order.
            if(name == null || list == null)
            {
                return null;
            }
            List<BrPsfScoredProperty> found = findAll(list,name);
            if(found == null || found.Count == 0)
            {
                return null;
            }
            return found[0];
        }
    }
}
