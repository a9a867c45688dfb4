/*
 * Abstract base for phone book capability models, shared by the general and group books.
 * XmlSerializer fills a qualified name attribute, the list of PSF ParameterDef children and a
 * constrained attribute. The capability getters pick one ParameterDef by its defined name and
 * expose it through an interface, or return the caller's default. Static finders select books by
 * name. toJsonObject writes the name, the record id, name and sort string capabilities and the
 * constrained state, and subclasses extend that object with their own entries.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;

namespace Norvirex.DataControl {
    #region BrBdiPhoneBook Class

    /// <summary>
    /// BdiPhoneBookクラス.
    /// ドキュメントが無いので、型名・名前等はBA.SystemとGeneral.BookPhoneBookの差のみ参照.
    /// </summary>
    /// <par></par>
    /// <remarks></remarks>
    public abstract class BrBdiPhoneBook : BrXmlBase, IBrPhoneBookCaps, IStringName {

        /// <summary>
        /// Subclasses decide the kind: the group book always answers Group, and the general book
        /// derives it from name and type.
        /// </summary>
        public abstract BrPhoneBookType getPhoneBookType();

        [XmlAttribute("name", Namespace = BrXmlBase.BR_BDI, Form = XmlSchemaForm.Qualified)]
        public string name { get; set; }

        /// <summary>
        /// BdiParameterDef配列
        /// </summary>
        /// <remarks></remarks>
        [XmlElement("ParameterDef", Namespace = MS_PSF)]
        public List<BrPsfParameterDef> psfParameterDefList { get; set; }

        /// <summary>
        /// Constrained有無を言語化.
        /// </summary>
        [XmlAttribute("constrained", Namespace = BR_BDI, Form = XmlSchemaForm.Qualified)]
        public string constrained { get; set; }

        public List<BrPsfParameterDef> getPsfParameterDefList() {
            return psfParameterDefList;
        }

        public BrConstrained getConstrained() {
            return BrConstrainedExtend.nameValueOf(constrained);
        }

        /// <summary>
        /// A null list or name yields null; otherwise the result holds every book whose name passes
        /// BrStringNameChecker, in list order.
        /// </summary>
        public static List<T> findAll<T>(List<T> list, string name)
        where T : BrBdiPhoneBook {
            if ((list == null) || (name == null)) {
                return null;
            }
            return BrUtility.findAll(list, new BrStringNameChecker<T>(name));
        }

        /// <summary>
        /// Works through findAll, so the first match in list order is returned, or null when
        /// nothing matches.
        /// </summary>
        public static T findFirstOf<T>(List<T> list, string name)
        where T : BrBdiPhoneBook {
            if ((name == null) || (list == null)) {
                return null;
            }
            List<T> findList = findAll(list, name);
            if ((findList == null) || (findList.Count == 0)) {
                return null;
            }
            return findList[0];
        }

        public string getNameString() {
            return this.name;
        }

        /// <summary>
        /// Converts the raw name attribute to an enum value with the given values and conversion
        /// table, passing defaultValue as the fallback to BrTool.ConvertStringToEnum.
        /// </summary>
        public T getNameEnum<T>(
            T[] enumValues
            , T defaultValue
            ,Dictionary<T, string> conversionTable
        ) where T : struct, IFormattable, IComparable {
            return BrTool.ConvertStringToEnum(enumValues, defaultValue, getNameString(), conversionTable);
        }

        public IBrScaleCaps getRecordIdCaps(IBrScaleCaps defaultValue) {
            BrPsfParameterDef first = BrPsfParameterDef.findFirstOf(
                psfParameterDefList,
                BrPsfParameterDefName.RecordId
            );
            if (first == null) {
                return defaultValue;
            }
            // This is the same object as the ParameterDef in the list, seen through the capability
            // interface.
            IBrScaleCaps referenceNotCopy = first;
            return referenceNotCopy;
        }

        public IBrPhoneNameCaps getNameCaps(IBrPhoneNameCaps defaultValue) {
            BrPsfParameterDef first = BrPsfParameterDef.findFirstOf(
                psfParameterDefList,
                BrPsfParameterDefName.Name
            );
            if (first == null) {
                return defaultValue;
            }
            IBrPhoneNameCaps referenceNotCopy = first;
            return referenceNotCopy;
        }

        public IBrPhoneNameCaps getSortStringCaps(IBrPhoneNameCaps defaultValue) {
            BrPsfParameterDef first = BrPsfParameterDef.findFirstOf(
                psfParameterDefList,
                BrPsfParameterDefName.SortString
            );
            if (first == null) {
                return defaultValue;
            }
            IBrPhoneNameCaps referenceNotCopy = first;
            return referenceNotCopy;
        }

        public virtual BrJsonObject toJsonObject() {
            BrJsonObject json = new BrJsonObject();
            // Each key is built by jsonKey: for example, the record id capability is stored under
            // RecordIdCaps::IBrScaleCaps and the constrained state under BrConstrained.
            json.put(
                 jsonKey("name")
                ,this.name
            );

            json.put(
                 jsonKey("RecordIdCaps", typeof(IBrScaleCaps))
                ,BrUtility.safeToJsonObject(getRecordIdCaps(null))
            );

            json.put(
                 jsonKey("NameCaps", typeof(IBrPhoneNameCaps))
                ,BrUtility.safeToJsonObject(getNameCaps(null))
            );

            json.put(
                 jsonKey("SortStringCaps", typeof(IBrPhoneNameCaps))
                ,BrUtility.safeToJsonObject(getSortStringCaps(null))
            );

            BrConstrained constrained = getConstrained();
            json.put( 
                 jsonKey(typeof(BrConstrained))
                ,constrained == BrConstrained.UNKNOWN ? null : getConstrained().ToString()
            );
            // Returns null instead of an empty object, which subclasses such as the group book
            // guard against.
            return (json.Length > 0) ? json : null;
        }
    }

    #endregion

}
