/*
 * Root object of an MfpCapabilities XML document in the bdi namespace, holding the General and
 * Serio sections and answering capability queries over them. A phone book lookup goes from General
 * to its address book. From there it reaches either the group books, matched by name, or the
 * general books, matched by name and type, as chosen by the BrPhoneBook descriptor for the
 * requested enum. Device strings such as the model name are read from properties of General's
 * common section and fall back to the caller's default. toJsonObject gathers all of these into one
 * JSON object, including one entry per phone book type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// データクラス
    /// </summary>
    [XmlRoot("MfpCapabilities", Namespace = BrConstsXmlNamespace.NAMESPACE_BDI_STRING)]
    public class BrMfpCapabilities : BrXmlRootElement, IBrCapabilities
    {
        [XmlElement("General", Namespace = BrConstsXmlNamespace.NAMESPACE_BDI_STRING)]
        public BrBdiGeneral bdiGeneral { get; set; }

        [XmlElement("Serio", Namespace = BrConstsXmlNamespace.NAMESPACE_BDI_STRING)]
        public BrBdiSerio bdiSerio { get; set; }

        /// <summary>
        /// Prefix mappings handed to the serializer for this root. The empty pair stands for the
        /// unprefixed namespace.
        /// </summary>
        public static System.Xml.Serialization.XmlSerializerNamespaces NAMESPACE_DICTIONARY = new System.Xml.Serialization.XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] {
            new System.Xml.XmlQualifiedName("", ""),
            new System.Xml.XmlQualifiedName(BrConstsXmlNamespace.PREFIX_PSK, BrConstsXmlNamespace.NAMESPACE_PSK_STRING),
            new System.Xml.XmlQualifiedName(BrConstsXmlNamespace.PREFIX_PSF, BrConstsXmlNamespace.NAMESPACE_PSF_STRING),
            new System.Xml.XmlQualifiedName(BrConstsXmlNamespace.PREFIX_XSI, BrConstsXmlNamespace.NAMESPACE_XSI_STRING),
            new System.Xml.XmlQualifiedName("xs", "http://www.w3.org/2001/XMLSchema"),
            new System.Xml.XmlQualifiedName(BrConstsXmlNamespace.PREFIX_BDI, BrConstsXmlNamespace.NAMESPACE_BDI_STRING),
        });

        private static Dictionary<string, System.Globalization.CultureInfo> StringToLocaleMap = new Dictionary<string, System.Globalization.CultureInfo>();

        #region IBrCapabilities

        /// <summary>
        /// Generalを取得する
        /// </summary>
        /// <returns></returns>
        public BrBdiGeneral getBdiGeneral()
        {
            return bdiGeneral;
        }

        /// <summary>
        /// Serioを取得する
        /// </summary>
        /// <returns></returns>
        public BrBdiSerio getBdiSerio()
        {
            return bdiSerio;
        }

        /// <summary>
        /// DeviceCapで必要とする電話帳の取得
        /// </summary>
        /// <param name="phoneBookType"></param>
        /// <returns></returns>
        public IBrPhoneBookCaps getPhoneBook(BrPhoneBookType phoneBookType)
        {
            BrBdiAddressBook bdiAddressBook = bdiGeneral == null ? null : bdiGeneral.getBdiAddressBook();
            // Resolves the enum through BrPhoneBook.PhoneBooks into a descriptor that carries the
            // name, the type and the group flag used by the overload below.
            return getPhoneBook(bdiAddressBook, BrPhoneBook.PhoneBooks[phoneBookType]);
        }

        private IBrPhoneBookCaps getPhoneBook(BrBdiAddressBook bdiAddressBook, BrPhoneBook phoneBookType)
        {
            // A missing descriptor or a device without an address book both give null, which means
            // the book is not offered.
            if (phoneBookType == null || bdiAddressBook == null) return null;//見つからない

            // Group books are matched on name alone, while general books below are matched on both
            // name and type.
            if (phoneBookType.isGroup())
            {
                BrBdiGroupBooks bdiGroupBooks = bdiAddressBook.getBdiGroupBooks();
                if (bdiGroupBooks == null) return null;
                BrBdiGroupBook bdiReturn = BrBdiPhoneBook.findFirstOf(bdiGroupBooks.getBdiGroupBookList(), phoneBookType.getName());
                if (bdiReturn == null) return null;
                return bdiReturn;

            }
            BrBdiGeneralBooks bdiGeneralBooks = bdiAddressBook.getBdiGeneralBooks();
            if (bdiGeneralBooks == null) return null;

            // Takes the general book that matches the descriptor's name and type, giving null when
            // none matches.
            BrBdiGeneralBook bdiGeneralBook = BrBdiGeneralBook.findFirstOfByType(bdiGeneralBooks.getBdiGenerakBookList(), phoneBookType.getName(), phoneBookType.getType());
            if (bdiGeneralBook == null) return null;

            return bdiGeneralBook;

        }

        public IBrFaxCaps getFax()
        {
            if (bdiGeneral == null) return null;
            return bdiGeneral.getBdiFax();
        }

        public IBrSerioCapabilities getSerioCapabilities()
        {
            return bdiSerio;
        }

        public string getPlatformVersion(string defaultValue)
        {
            BrBdiCommon common = bdiGeneral == null ? null : bdiGeneral.getBdiCommon();
            // The key includes the bdi: prefix and is passed as is to BrPsfProperty.findFirstOf.
            // The same pattern is repeated for the other device strings below.
            return getBdiCommonPropertyString(common, "bdi:PlatformVersion", defaultValue);
        }

        public string getModelName(string defaultValue)
        {
            BrBdiCommon common = bdiGeneral == null ? null : bdiGeneral.getBdiCommon();
            return getBdiCommonPropertyString(common, "bdi:ModelName", defaultValue);
        }

        public string getSerialNumber(string defaultValue)
        {
            BrBdiCommon common = bdiGeneral == null ? null : bdiGeneral.getBdiCommon();
            return getBdiCommonPropertyString(common, "bdi:SerialNumber", defaultValue);
        }

        public string getFirmwareVersion(string defaultValue)
        {
            BrBdiCommon common = bdiGeneral == null ? null : bdiGeneral.getBdiCommon();
            return getBdiCommonPropertyString(common, "bdi:FirmwareVersion", defaultValue);
        }


        #endregion

        private string getBdiCommonPropertyString(BrBdiCommon bdiCommon, string propertyName, string defaultValue)
        {
            // Every missing level returns defaultValue: no General, no Common or no matching
            // property. A caller that passes null therefore gets null.
            if (bdiCommon == null || propertyName == null) return defaultValue;

            BrPsfProperty property = BrPsfProperty.findFirstOf(bdiCommon.getPsfPropertyList(), propertyName);
            if (property == null) return defaultValue;
            // The value read may itself fall back to defaultValue inside getPsfValueString.
            return property.getPsfValueString(defaultValue);
        }

        /// <summary>
        /// JSON化
        /// </summary>
        /// <returns></returns>
        public BrJsonObject toJsonObject()
        {
            BrJsonObject obj = new BrJsonObject();
            // A nested object from toJsongetPhoneBook, with one key per book type.
            obj.put(jsonKey(typeof(IBrPhoneBookCaps)), toJsongetPhoneBook());//PhoneBookは配列にて
            obj.put(jsonKey(typeof(IBrFaxCaps)), BrUtility.safeToJsonObject(getFax()));
            obj.put(jsonKey(typeof(IBrSerioCapabilities)), BrUtility.safeToJsonObject(getSerioCapabilities()));
            // Null defaults mean that absent device strings are stored as null values instead of
            // placeholder text.
            obj.put(jsonKey("PlatformVersion"), getPlatformVersion(null));
            obj.put(jsonKey("ModelName"), getModelName(null));
            obj.put(jsonKey("SerialNumber"), getSerialNumber(null));
            obj.put(jsonKey("FirmwareVersion"), getFirmwareVersion(null));
            // Same convention as the other JSON methods: an object with Length zero becomes null.
            return obj.Length>0?obj:null;
        }

        /// <summary>
        /// PhoneBookのJSON化
        /// </summary>
        /// <returns></returns>
        private BrJsonObject toJsongetPhoneBook()
        {
            BrJsonObject obj = new BrJsonObject();
            // Enum.GetValues yields values in ascending order of their underlying numbers, which
            // fixes the key order in the output.
            foreach(BrPhoneBookType phoneBookType in  Enum.GetValues(typeof(BrPhoneBookType)))
            {
                // UNKNOWN is skipped because it is not a real book; every other enum value gets a
                // key, null when the device lacks that book.
                if (BrPhoneBookType.UNKNOWN == phoneBookType) continue;
                IBrPhoneBookCaps phoneBookCaps = getPhoneBook(phoneBookType);
                obj.put(phoneBookType.ToString(), phoneBookCaps==null?null:phoneBookCaps.toJsonObject());
            }
            // An object with Length zero becomes null, in line with the rest of the class.
            return obj.Length > 0 ? obj : null;
        }

    }
}
