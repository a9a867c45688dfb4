/*
 * Base class for the XML data objects. It holds the namespace prefixes XmlSerializer writes, an
 * untyped user tag and an optional nested BrLocalBase object. At this level, equality and hashing
 * look only at Namespaces. Clone deep-copies through BrDeepCopyUtil and then clones local on its
 * own. The jsonKey overloads build string keys from a name plus two optional suffixes.
 */
using System;
using System.Xml.Serialization;

namespace Rendatix.DataControl
{
    public class BrXmlBase
    {
        public const string MS_PSK = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords";
        public const string MS_PSF = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";
        public const string W3_XSI = "http://www.w3.org/2001/XMLSchema-instance";
        public const string W3_XS = "http://www.w3.org/2001/XMLSchema";
        public const string W3_ATOM = "http://www.w3.org/2005/Atom";
        public const string RENDATIX_BDI = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/deviceinfoschemakeywords";
        public const string RENDATIX_BA = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords";
        public const string RENDATIX_FAX = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/faxschemakeywords";
        public const string IETF_VCARD = "urn:ietf:params:xml:ns:vcard-4.0";
        /// <summary>
        /// Marks an id the server did not assign; updateVcardIds skips ids equal to it.
        /// </summary>
        public const int INVALID = -1;

        /// <summary>
        /// XmlNamespaceDeclarations makes XmlSerializer write these prefix-to-namespace pairs on
        /// the serialized element.
        /// </summary>
        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces Namespaces { get; set; }

        private object _user;
        protected BrLocalBase local;

        public override bool Equals(Object o)
        {

            if (this == o) return true;
            if (o == null || !(o is BrXmlBase))
            {
                return false;
            }

            BrXmlBase that = (BrXmlBase)o;

            // Only Namespaces is compared, through BrUtility.safeEquals; subclass fields play no
            // part in this check.
            if (!BrUtility.safeEquals(Namespaces, that.Namespaces)) return false;

            return true;
        }

        public override int GetHashCode()
        {
            int result = Namespaces != null ? Namespaces.GetHashCode() : 0;
            return result;
        }

        /// <summary>
        /// The deep copy is followed by an explicit clone of local, so the copy does not share the
        /// source's local object.
        /// </summary>
        public Object Clone()
        {
            var r = BrDeepCopyUtil.DeepCloneForDataControl<BrXmlBase>(this);
            if (local != null)
            {
                r.local = (BrLocalBase)this.local.Clone();
            }
            return r;
        }


        /// <summary>
        /// Returns defaultTag while no tag is set; setTag(null) clears the tag again.
        /// </summary>
        public Object getTag(Object defaultTag)
        {
            if (_user == null)
            {
                return defaultTag;
            }
            return _user;
        }

        /// <summary>
        /// Returns this so calls can be chained.
        /// </summary>
        public BrXmlBase setTag(Object newTag)
        {
            _user = newTag;
            return this;
        }

        protected class BrLocalBase
        {
            /// <summary>
            /// Throws NotImplementedException when the deep copy returns null.
            /// </summary>
            public Object Clone()
            {
                var r = BrDeepCopyUtil.DeepCloneForDataControl<BrLocalBase>(this);
                if (r != null)
                {
                    return r;
                }
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The bool-only overloads pass a null format type, so no "::" part is added.
        /// </summary>
        protected static string jsonKey(Type key, bool trueIfWithoutAlternate)
        {
            return jsonKey(key != null ? key.Name : null, (Type)null, trueIfWithoutAlternate);
        }

        protected static string jsonKey(string key, bool trueIfWithoutAlternate)
        {
            return jsonKey(key, (Type)null, trueIfWithoutAlternate);
        }

        protected static string jsonKey(Type key, Type formatType = null, bool trueIfWithoutAlternate = false)
        {
            return jsonKey(key != null ? key.Name : null, formatType, trueIfWithoutAlternate);
        }

        protected static string jsonKey(string key, Type formatType = null, bool trueIfWithoutAlternate = false)
        {
            return (key != null ? key : "")
                    + (trueIfWithoutAlternate ? "@true" : "")
                    + (formatType != null ? "::" + formatType.Name : "");
        }
    }

}
