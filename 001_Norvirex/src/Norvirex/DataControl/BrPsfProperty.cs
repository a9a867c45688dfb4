using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace Norvirex.DataControl
{
    /// <summary>
    /// norvirex data control PsfProperty for ScanCapabilities.
    /// </summary>
    public class BrPsfProperty : BrPsfName
    {
        /// <summary>
        /// PsfValue
        /// </summary>
        [XmlElement("Value", Namespace=BrXmlNSPsf)]
        public BrPsfValue psfValue { get; set; }
        /// <summary>
        /// PsfOptionList
        /// </summary>
        [XmlElement("Option", Namespace=BrXmlNSPsf)]
        public List<BrPsfOption> psfOptionList { get; set; }
        /// <summary>
        /// getPsfOptionlist
        /// </summary>
        /// <returns></returns>
        public List<BrPsfOption> getPsfOptionList()
        {
            return psfOptionList;
        }
        /// <summary>
        /// get Integer Value
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int getPsfValueInt(int defaultValue)
        {
            // A Property with no Value element, such as one holding only Options, returns the
            // default.
            if(psfValue == null)
            {
                return defaultValue;
            }
            return psfValue.getInt(defaultValue);
        }
        /// <summary>
        /// get String Value
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string getPsfValueString(string defaultValue)
        {
            if(psfValue == null)
            {
                return defaultValue ;
            }
            return psfValue.getString(defaultValue);
        }
        /// <summary>
        /// find All
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        internal static List<BrPsfProperty> findAll(List<BrPsfProperty> list,string name)
        {
            // A null name returns null before BrStringNameChecker is built, because its
            // constructor throws on null.
            if(list == null || name == null )
            {
                return null;
            }
            return BrUtility.findAll(list, new BrStringNameChecker<BrPsfProperty>(name) );
        }
        /// <summary>
        /// findFirstOf
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        internal static BrPsfProperty findFirstOf(List<BrPsfProperty> list, string name)
        {
            List<BrPsfProperty> found = findAll(list,name);
            if( found == null || found.Count == 0 )
            {
                return null;
            }
            return found[0];
        }
        /// <summary>
        /// get Integer Value
        /// </summary>
        /// <param name="list"></param>
        /// <param name="psfPropertyName"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static int getInt(List<BrPsfProperty> list,string psfPropertyName,int defaultValue)
        {
            // findFirstOf handles a null list or name by returning null, so the default is
            // returned here.
            BrPsfProperty prop = BrPsfProperty.findFirstOf(list,psfPropertyName);
            if(prop == null)
            {
                return defaultValue;
            }
            return prop.getPsfValueInt(defaultValue);
        }
        /// <summary>
        /// get String Value
        /// </summary>
        /// <param name="list"></param>
        /// <param name="psfPropertyName"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        internal static string getString(List<BrPsfProperty> list,string psfPropertyName,string defaultValue)
        {
            BrPsfProperty prop = BrPsfProperty.findFirstOf(list,psfPropertyName);
            if(prop == null)
            {
                return defaultValue;
            }
            return prop.getPsfValueString(defaultValue);
        }
    }
}
