/*
 * Describes one parameter definition read from XML, with its child Property elements, and answers
 * typed queries over them. Every numeric or symbol getter goes through a shared lookup that finds
 * the first property with a given name, ignoring case, and reads its value. At each missing step
 * the lookup falls back to the caller's default. Static helpers find definitions in a list by enum
 * name, and toJsonObject exports all values, with -1 and UNKNOWN standing for absent.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// BrPsfParameterDef.
    /// </summary>
    public class BrPsfParameterDef : BrPsfName , IBrScaleCaps, IBrPhoneNumberCaps, IBrPhoneNameCaps
    {
        /// <summary>
        ///　Property List.
        /// </summary>
        [XmlElement("Property", Namespace= BrXmlNSPsf)]
        public List<BrPsfProperty> psfPropertyList { get; set; }
        /// <summary>
        ///　get name string as enum-BrPsfParameterDefName.
        /// </summary>
        /// <returns></returns>
        public BrPsfParameterDefName getNameEnum()
        {
            BrPsfParameterDefName temp;
            // A null name maps to UNKNOWN, but a non-null name missing from the table makes
            // GetEnumFromString throw ArgumentException instead of returning UNKNOWN.
            if(name != null)
            {
                temp = BrTool.GetEnumFromString<BrPsfParameterDefName>(name, BrEnumDictionaries.PsfParameterDefNameTable);
            }
            else
            {
                temp = BrPsfParameterDefName.UNKNOWN;
            }
            return temp;
        }
        // for debug purpose.
        private List<BrPsfProperty> getPsfPropertylist()
        {
            return psfPropertyList;
        }
        // psfpropertyname must be one of "psf:MaxValue","psf:MaxLength" etc.
        private int getPropertyListIntValue( string psfPropertyName ,int defaultValue )
        {
            // The default comes back if the list is null, if no property has that name, or if the
            // property's value is missing, not typed xs:integer, or not parseable as an int.
            if(psfPropertyList == null)
            {
                return defaultValue;
            }
            // Only the first property with that name counts; later duplicates are ignored.
            BrPsfProperty prop = BrPsfProperty.findFirstOf(psfPropertyList, psfPropertyName);
            if(prop == null)
            {
                return defaultValue;
            }
            return prop.getPsfValueInt(defaultValue);
        }
        // psfpropertyname must be one of "bdi:PBXSymbol","bdi:PauseSymbol" etc.
        private string getPropertyListStringValue(string psfPropertyName,string defaultValue)
        {
            // String lookups fall back the same way, but the value's type attribute is not
            // checked, so any non-null text is returned.
            if(psfPropertyList == null)
            {
                return defaultValue;
            }
            BrPsfProperty prop = BrPsfProperty.findFirstOf(psfPropertyList, psfPropertyName);
            if(prop == null)
            {
                return defaultValue;
            }
            return prop.getPsfValueString(defaultValue);
        }
        /// <summary>
        /// get MaxValue
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int getMaxValue(int defaultValue)
        {
            return getPropertyListIntValue("psf:MaxValue",defaultValue);
        }
        /// <summary>
        /// get MaxLength
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int getMaxLength(int defaultValue)
        {
            return getPropertyListIntValue("psf:MaxLength",defaultValue);
        }
        /// <summary>
        ///　get MinValue
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int getMinValue(int defaultValue)
        {
            return getPropertyListIntValue("psf:MinValue",defaultValue);
        }
        /// <summary>
        /// get MinLength
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int getMinLength(int defaultValue)
        {
            return getPropertyListIntValue("psf:MinLength",defaultValue);
        }
        /// <summary>
        /// get DefaultValue
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int getDefaultValue(int defaultValue)
        {
            return getPropertyListIntValue("psf:DefaultValue", defaultValue);
        }
        /// <summary>
        /// get PBXSymbol
        /// </summary>
        /// <param name="defaultSymbol"></param>
        /// <returns></returns>
        public string getPBXSymbol(string defaultSymbol)
        {
            return getPropertyListStringValue("bdi:PBXSymbol",defaultSymbol);
        }
        /// <summary>
        /// get PauseSymbol
        /// </summary>
        /// <param name="defaultSymbol"></param>
        /// <returns></returns>
        public string getPauseSymbol(string defaultSymbol)
        {
            return getPropertyListStringValue("bdi:PauseSymbol",defaultSymbol);
        }
        /// <summary>
        /// get CharacterType
        /// </summary>
        /// <returns></returns>
        public BrCharacterType getCharacterType()
        {
            // A missing property gives UNKNOWN, but a value not in CharacterTypeTable throws
            // ArgumentException from GetEnumFromString.
            string type = getPropertyListStringValue("bdi:CharacterType",null);
            if(type == null)
            {
                return BrCharacterType.UNKNOWN;
            }
            return BrTool.GetEnumFromString<BrCharacterType>( type, BrEnumDictionaries.CharacterTypeTable);
        }
        /// <summary>
        /// find all ojects
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static List<BrPsfParameterDef> findAll(List<BrPsfParameterDef> list,BrPsfParameterDefName name)
        {
            if(list == null)
            {
                return null;
            }
            // The enum is turned back into its table string, and matching is then case-insensitive
            // on each item's name. An enum with no table entry makes the dictionary indexer throw
            // KeyNotFoundException.
            string nameString = BrEnumDictionaries.PsfParameterDefNameTable[name];
            return BrUtility.findAll(list, new BrStringNameChecker<BrPsfParameterDef>(nameString) );
        }
        /// <summary>
        ///　findFirstOf
        /// </summary>
        /// <param name="list"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static BrPsfParameterDef findFirstOf(List<BrPsfParameterDef>list,BrPsfParameterDefName name )
        {
            // Returns the earliest match in list order, or null for a null list or when nothing
            // matches.
            List<BrPsfParameterDef> found = findAll(list,name);
            if( found == null || found.Count == 0 )
            {
                return null;
            }
            return found[0];
        }
        /// <summary>
        /// toJsonObject
        /// </summary>
        /// <returns></returns>
        public override BrJsonObject toJsonObject()
        {
            // Starts from the base object's entries and adds this type's keys to the same object.
            BrJsonObject obj = base.toJsonObject();

            BrCharacterType characterType = getCharacterType();
            // Each getter is given -1 as its default, and numOrNull turns -1 into null, so a
            // missing property is exported as null. A property whose real value is -1 is exported
            // as null too.
            obj.put(jsonKey("MaxLength") , BrUtility.numOrNull(getMaxLength(-1),-1));
            obj.put(jsonKey("MinLength") , BrUtility.numOrNull(getMinLength(-1),-1));
            obj.put(jsonKey("MaxValue") , BrUtility.numOrNull(getMaxValue(-1),-1));
            obj.put(jsonKey("MinValue") , BrUtility.numOrNull(getMinValue(-1),-1));
            obj.put(jsonKey("DefaultValue") , BrUtility.numOrNull(getDefaultValue(-1),-1) );
            obj.put(jsonKey("PBXSymbol") , getPBXSymbol(null));
            obj.put(jsonKey("PauseSymbol") , getPauseSymbol(null));
            // An UNKNOWN character type is exported as null, and any other type as its enum name.
            obj.put(jsonKey(typeof(BrCharacterType)) , (characterType == BrCharacterType.UNKNOWN) ? null : characterType.ToString());
            // A name that is not in the table is exported as its raw string.
            string nameValue;
            try
            {
                // GetEnumFromString compares strings exactly and case-sensitively, unlike the
                // case-insensitive lookup in findAll.
                nameValue = BrTool.GetEnumFromString<BrPsfParameterDefName>(getNameString(),BrEnumDictionaries.PsfParameterDefNameTable).ToString();
            }
            catch(System.ArgumentException)
            {
                nameValue = getNameString();
            }
            obj.put("name",nameValue);
            if(obj.Length > 0)
            {
                return obj;
            }
            return null;
        }
    }
}
