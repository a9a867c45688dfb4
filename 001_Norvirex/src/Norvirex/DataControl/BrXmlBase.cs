/*
 * Shared plumbing for the XML data-control models. It holds the namespace URI constants used by
 * the XmlElement and XmlAttribute mappings and a base class with namespace declarations, a
 * caller-owned tag, deep cloning and the jsonKey helpers that build JSON key names. A root type
 * deserializes a whole document from a stream. A name/alternate/constrained triple built from PSF
 * options comes with filters that turn a feature's options into enum lists. Data flows from
 * XmlSerializer into the models, then through listOf and the without filters into lists, and out
 * through toJsonObject.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;

namespace Norvirex.DataControl {
    /// <summary>
    /// BdiXmlクラスの親クラス
    /// </summary>
    public class BrXmlBase {
        /// <summary>
        /// Namespace URIs placed in the XmlElement and XmlAttribute mappings; an element binds to a
        /// property only when its namespace matches exactly, so changing a value breaks
        /// deserialization of existing documents.
        /// </summary>
        public const string MS_PSK = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords";
        public const string MS_PSF = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework";
        public const string W3_XSI = "http://www.w3.org/2001/XMLSchema-instance";
        public const string W3_XS = "http://www.w3.org/2001/XMLSchema";
        public const string W3_ATOM = "http://www.w3.org/2005/Atom";
        public const string BR_BDI = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/deviceinfoschemakeywords";
        public const string BR_BA = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords";
        public const string BR_FAX = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/faxschemakeywords";
        public const string IETF_VCARD = "urn:ietf:params:xml:ns:vcard-4.0";
        /// <summary>Namespace of the fax-feed extension elements (prefix "bf").</summary>
        public const string W3_RENDATIX_ACTUAL_KEY = BR_FAX;
        /// <summary>Print schema framework namespace under the name the Psf classes use.</summary>
        public const string BrXmlNSPsf = MS_PSF;
        public const int INVALID = -1;

        /// <summary>
        /// Holder for per-object data that subclasses may attach through the protected local field;
        /// BrXmlBase.Clone copies it through this class's own Clone.
        /// </summary>
        protected class BrLocalBase {
            // バイナリシリアライズ未サポートなのでシリアライズ不要.

            /// <summary>
            /// Deep Copy
            /// </summary>
            /// <returns>Deep Copied object</returns>
            public object Clone() {
                // If the deep copy helper returns null, NotImplementedException is thrown, so this
                // Clone never returns null.
                BrLocalBase o = BrDeepCopyUtil.DeepCloneForDataControl<BrLocalBase>(this);
                if (o == null) {
                    throw new NotImplementedException();
                }
                return o;
            }
        }

        /// <summary>
        /// Caller-owned tag set through setTag; because it is private, XmlSerializer, which handles
        /// only public members, neither writes nor reads it.
        /// </summary>
        private object _user = null;

        /// <summary>
        /// Default名前空間を付加する為にXmlSerilizerに指定する
        ///   new XmlSerializer(Type type, XmlAttributeOverrides overrides, Type[] extraTypes, XmlRootAttribute root, string defaultNamespace, string location);
        /// </summary>
        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces Namespaces { get; set; }

        /// <summary>
        /// Optional per-object data, null unless a subclass assigns it; as a protected field
        /// XmlSerializer ignores it, and Clone copies it on its own.
        /// </summary>
        protected BrLocalBase local = null;

        /// <summary>
        /// Equality rests only on the Namespaces declarations, compared through
        /// BrUtility.safeEquals; the tag, the local data and subclass properties are not compared.
        /// </summary>
        public override bool Equals(object o) {
            if (this == o) {
                return true;
            }
            if (o == null) {
                return false;
            }
            // The is check accepts any subclass, so, for example, a BrBdiFax and a BrBdiCopy with
            // equal namespaces compare equal.
            if (!(o is BrXmlBase)) {
                return false;
            }

            BrXmlBase other = (BrXmlBase)o;
            if(!BrUtility.safeEquals(this.Namespaces, other.Namespaces)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses only Namespaces, matching Equals, and 0 when it is null.
        /// </summary>
        public override int GetHashCode() {
            return (Namespaces != null ? Namespaces.GetHashCode() : 0);
        }

        /// <summary>
        /// Deep Copy
        /// </summary>
        /// <returns>Deep Copied object</returns>
        public object Clone() {
            // Brokenオーバーライドmemberwiseを使ってみたがReferenceが残ってしまうためDeep Copyを行う.
            BrXmlBase o = BrDeepCopyUtil.DeepCloneForDataControl<BrXmlBase>(this);
            // When local data exists, it is cloned through BrLocalBase.Clone and assigned to the
            // copy, replacing whatever the deep copy helper produced for that field.
            if (local != null) {
                o.local = (BrLocalBase)local.Clone();
            }
            return o;
        }

        /// <summary>
        /// TAG値を取得.
        /// </summary>
        /// <param name="defaultTag">デフォルト値</param>
        /// <returns>TAG値(またはデフォルト値)</returns>
        public object getTag(object defaultTag) {
            // A null tag counts as unset, so after setTag(null) later calls return the caller's
            // default again.
            if (this._user == null) {
                return defaultTag;
            } else {
                return this._user;
            }
        }
        /// <summary>
        /// TAG値を設定.
        /// </summary>
        /// <param name="newTag">新規値</param>
        /// <returns>TAGを含む自クラスの参照, 自クラスを nullで返却しないのは別の場所で参照している可能性を考慮して,
        ///          自クラスでなく this.setTag() を参照して いることを明示的にするため </returns>
        public BrXmlBase setTag(object newTag) {
            // Returns this so calls can be chained; for example, book.setTag(x).getTag(null)
            // yields x.
            this._user = newTag;
            return this;
        }

        /// <summary>
        /// The Type overloads use only the short Type.Name, so typeof(BrConstrained) becomes the
        /// key BrConstrained, without its namespace.
        /// </summary>
        protected static string jsonKey(System.Type key, bool trueIfWithoutAlternate) {
            return jsonKey((key != null) ? key.Name : null, null, trueIfWithoutAlternate);
        }

        /// <summary>
        /// JSONのキー名.
        /// </summary>
        /// <param name="key">キー名文字列</param>
        /// <param name="trueIfWithoutAlternate">値がAlternate無しの場合、キー名末尾に「@true」を付与.</param>
        /// <returns>JSONのキー名</returns>
        protected static string jsonKey(string key, bool trueIfWithoutAlternate) {
            // Shorthand with no type suffix; for example, jsonKey("Mode", true) gives Mode@true.
            return jsonKey(key, null, trueIfWithoutAlternate);
        }

        /// <summary>
        /// JSONのキー名.<BR>
        /// </summary>
        /// <param name="key">キー名文字列</param>
        /// <param name="formatType">キー名に対する値型formatType</param>
        /// <param name="trueIfWithoutAlternate">値がAlternate無しの場合、キー名末尾に「@true」を付与.</param>
        /// <returns>JSONのキー名</returns>
        protected static string jsonKey(System.Type key, System.Type formatType = null, bool trueIfWithoutAlternate = false) {
            // A null type gives an empty key part, so with no flag and no formatType the whole key
            // is empty.
            return jsonKey((key != null) ? key.Name : null, formatType, trueIfWithoutAlternate);
        }

        /// <summary>
        /// JSONのキー名.<BR>
        /// </summary>
        /// <param name="key">キー名文字列</param>
        /// <param name="formatType">キー名に対する値型formatType</param>
        /// <param name="trueIfWithoutAlternate">値がAlternate無しの場合、キー名末尾に「@true」を付与.</param>
        /// <returns>JSONのキー名</returns>
        protected static string jsonKey(string key, System.Type formatType = null, bool trueIfWithoutAlternate = false) {
            // Builds the key, then @true when requested, then ::TypeName, and a null key counts as
            // empty. Example: key ContactIndex with typeof(IBrScaleCaps) and the flag set gives
            // ContactIndex@true::IBrScaleCaps, and a null key with no type gives an empty string.
            return
                ((key != null) ? key : "")
              + ((trueIfWithoutAlternate) ? "@true" : "")
              + (formatType != null ? ("::" + formatType.Name) : "")
              ;
        }
    }

    /// <summary>
    /// XMLシリアライズ可能&最上位のクラスが継承すべきクラス．
    /// </summary>
    [XmlRoot]
    public class BrXmlRootElement : BrXmlBase, IBrXmlResponse {
        /// <summary>
        /// Exception could raised when Deserialize.
        /// </summary>
        /// <remarks>No sererialization.</remarks>
        [XmlIgnore]
        public Exception e;
        /// <summary>例外の内容,抜けていたタグ値 etc</summary>
        [XmlElement]
        public string text { get; set; }

        /// <summary>
        /// Success here only means e is null; Parse never assigns e, so e holds whatever exception
        /// a caller stored after catching one.
        /// </summary>
        public virtual bool isSuccess() {
            if (e != null) {
                return false;
            }
            return true;
        }

        public virtual Exception getException() {
            return e;
        }

        /// <summary>
        /// シリアライズ可能なRootElement(BrXmlRootElementのサブクラス)
        /// を指定してDeserializeする.
        /// </summary>
        public static T Parse<T>(System.IO.Stream stream) where T : BrXmlRootElement {
            // A new XmlSerializer for T is built on each call, and T must be a BrXmlRootElement
            // subclass whose public members map the document. Malformed XML surfaces as
            // InvalidOperationException from Deserialize and is not stored in e.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stream);
        }

        public class TestSerializer : System.Xml.Serialization.XmlSerializer {
        }
    }

    /// <summary>
    /// Bdi・Ba の Name と Alternate の組.<BR>
    /// </summary>
    /// <typeparam name="T">enum,IFormattable, IComparable のenumのOBJ. </typeparam>
    public class BrSerioNameAltItem<T> : IBrCapsBase where T : struct, IFormattable, IComparable {
        /// <summary>
        /// The three fields are set only by the constructors and never changed afterwards, so
        /// Equals and GetHashCode stay stable once an item is stored in a hash-based collection.
        /// </summary>
        private T name;
        private T alternate;
        /// <summary>
        /// Fixed JSON keys for toJsonObject; JSONVAL_UNKNOWN is compared with the enum's ToString
        /// text, so any enum member named UNKNOWN is written as null.
        /// </summary>
        private const String JSONKEY_NAME = "name";
        private const String JSONKEY_ALT = "alternate";
        private const String JSONVAL_UNKNOWN = "UNKNOWN";
        /// <summary>
        /// Items are equal when name, alternate and constrained all match; the type check uses the
        /// closed generic type, so items over different enums are never equal.
        /// </summary>
        public override bool Equals(object o) {
            if (o == this ) {
                return true;
            } else if (o == null) {
                return false;
            } else if (!(o is BrSerioNameAltItem<T>)) {
                return false;
            }

            BrSerioNameAltItem<T> other = (BrSerioNameAltItem<T>)o;
            if (!BrUtility.safeEquals(this.name, other.name)) {
                return false;
            }
            if (!BrUtility.safeEquals(this.alternate, other.alternate)) {
                return false;
            }
            if (!BrUtility.safeEquals(this.constrained, other.constrained)) {
                return false;
            }
            return true;
        }

        public override int GetHashCode() {
            // The hash uses only the fields compared by Equals, so equal items hash alike.
            return
                name.GetHashCode() ^
                alternate.GetHashCode() ^
                constrained.GetHashCode();
        }

        /// <summary>
        /// BdiのnameValue値.<BR>
        /// </summary>
        /// <returns>nameValue</returns>
        public T getName() {
            return name;
        }

        /// <summary>
        /// BdiのnameAlternates値(値が無い場合はUNKNOWN).<BR>
        ///
        /// BaのAlternateValue(値が無い場合はUNKNOWN)<BR>
        /// </summary>
        /// <returns>alternate</returns>
        public T getAlternate() {
            return alternate;
        }

        /// <summary>
        /// 暗黙のNotSupported.<BR>
        /// </summary>
        /// <returns>constrained</returns>
        public BrConstrained getConstrained() {
            return constrained;
        }

        /// <summary>
        /// 暗黙のNotSupportedを省く用途.<BR>
        /// </summary>
        private BrConstrained constrained = BrConstrained.UNKNOWN;

        /// <summary>
        /// Constrained値がUNKNOWN.<BR>
        /// </summary>
        /// <param name="name">値名</param>
        public BrSerioNameAltItem(T name, T alternate) : this(name, alternate, BrConstrained.UNKNOWN) {
        }

        /// <summary>
        /// 暗黙のNotSupportedを省く用途.<BR>
        /// </summary>
        /// <param name="name">値名</param>
        /// <param name="constrained">暗黙のNotSupported</param>
        public BrSerioNameAltItem(T name, T alternate, BrConstrained constrained) {
            // The two-argument constructor forwards here with UNKNOWN, meaning no constrained
            // marking.
            this.name = name;
            this.alternate = alternate;
            this.constrained = constrained;
        }

        public BrJsonObject toJsonObject() {
            BrJsonObject o = new BrJsonObject();
            // For enums, a member whose text is UNKNOWN becomes a JSON null; other struct values
            // are stored as they are.
            if(name is Enum) {
                String nameS = name.ToString();
                o.put(JSONKEY_NAME, JSONVAL_UNKNOWN.Equals(nameS) ? null : nameS);
            } else {
                o.put(JSONKEY_NAME, name);
            }
            if(alternate is Enum) {
                String altS = alternate.ToString();
                o.put(JSONKEY_ALT, JSONVAL_UNKNOWN.Equals(altS) ? null : altS);
            } else {
                o.put(JSONKEY_ALT, alternate);
            }
            // This key is the full name from Type.ToString, which includes the namespace, unlike
            // the short Type.Name that jsonKey uses in the model classes.
            o.put(
                typeof(BrConstrained).ToString()
                ,BrConstrained.UNKNOWN.Equals(constrained) ? null : getConstrained().ToString()
            );
            return o;
        }

        public override String ToString() {
            // Falls back to object.ToString if building the JSON raises BrJsonException, so
            // ToString does not throw that exception.
            try {
                return this.toJsonObject().ToString();
            } catch (BrJsonException) {
                return base.ToString();
            }
        }

        /// <summary>
        /// const SAMPLE in StringConst.cs.
        /// </summary>
        /// <typeparam name="S">inherit from IFormattable,IComparable.</typeparam>
        /// <param name="psfFeature">nullable.</param>
        /// <param name="values">enum value array to convert</param>
        /// <param name="_UNKNOWN">enum UNKNOWN value</param>
        /// <param name="conversionTable">文字列変換テーブル.</param>
        /// <returns>nullable instance.</returns>
        public static List<BrSerioNameAltItem<S>> listOf<S>(
            BrPsfFeature psfFeature
            , bool trueIfWithoutAlternate
            , S[] values
            , S _UNKNOWN
            , Dictionary<S, string> conversionTable
        )
        where S : struct, IFormattable, IComparable {
            // Forwards with a null constrained array, so no option is dropped for its constrained
            // state.
            return BrSerioNameAltItem<T>.listOf(psfFeature, trueIfWithoutAlternate, null as BrConstrained[], values, _UNKNOWN, conversionTable);
        }

        /// <summary>
        /// const SAMPLE in StringConst.cs.
        /// </summary>
        /// <typeparam name="S">inherit from IFormattable,IComparable.</typeparam>
        /// <param name="psfFeature">nullable.</param>
        /// <param name="withoutConstrainedMaybeNull">nullable.</param>
        /// <param name="values">enum value array to convert</param>
        /// <param name="_UNKNOWN">enum UNKNOWN value</param>
        /// <param name="conversionTable">文字列変換テーブル.</param>
        /// <returns>nullable instance.</returns>
        public static List<BrSerioNameAltItem<S>> listOf<S>(
            BrPsfFeature psfFeature
            , bool trueIfWithoutAlternate
            , BrConstrained[] withoutConstrainedMaybeNull
            , S[] values
            , S _UNKNOWN
            , Dictionary<S, string> conversionTable
        )
        where S : struct, IFormattable, IComparable {
            // A missing feature, values array or conversion table gives null rather than an empty
            // list, unlike BrSerioNameAltItemList.listOf.
            if (
                psfFeature == null
                || values == null
                || conversionTable == null
            ) {
                return null;
            }
            List<BrPsfOption> list = psfFeature.getPsfOptionList();
            if (list == null) {
                return null;
            }
            // The array is copied into a List so Contains can test each option; null means no
            // constrained filtering.
            List<BrConstrained> listExceptWithoutConstrained =
                (withoutConstrainedMaybeNull != null) ? new List<BrConstrained>(withoutConstrainedMaybeNull) : null;
            List<BrSerioNameAltItem<S>> result = new List<BrSerioNameAltItem<S>>();
            foreach (BrPsfOption psfOption in list) {
                // Name and alternate are converted with the same values and table, so they share
                // one enum type.
                S name = psfOption.getNameEnum<S>(values, _UNKNOWN, conversionTable);
                S alternate = psfOption.getBdiAlternateEnum<S>(values, _UNKNOWN, conversionTable);
                // Options whose name does not convert are dropped.
                if (name.Equals(_UNKNOWN)) { continue; }
                // With trueIfWithoutAlternate, only options that have no alternate or whose
                // alternate equals the name are kept. Example: name A with alternate UNKNOWN or A
                // is kept, and name A with alternate B is skipped.
                if (trueIfWithoutAlternate && !alternate.Equals(_UNKNOWN) && !alternate.Equals(name)) { continue; }
                // Drops options whose constrained state is listed in the exclusion array.
                if (listExceptWithoutConstrained == null) {} else
                    if (listExceptWithoutConstrained.Contains(psfOption.getConstrained())) { continue; }
                // The option's constrained state is carried onto the item so the later
                // withoutConstrained filters can use it.
                BrSerioNameAltItem<S> altItem =
                    new BrSerioNameAltItem<S>(name, alternate, psfOption.getConstrained());
                result.Add(altItem);
            }
            return result;
        }

        /// <summary>
        /// ユーティリティ.<BR>
        /// </summary>
        /// <param name="list">structural array to modify</param>
        /// <returns>JSONArray instance</returns>
        public static BrJsonArray createJsonArray<S>(List<BrSerioNameAltItem<S>> list)
        where S : struct, IFormattable, IComparable {
            // Both null and empty lists give null, so callers never receive an empty JSON array.
            if (list == null) {
                return null;
            }
            if (list.Count == 0) {
                return null;
            }
            // Each item is written through its own toJsonObject, in list order.
            BrJsonArray jsonArray = new BrJsonArray();
            foreach (BrSerioNameAltItem<S> serioNameItem in list) {
                jsonArray.put(serioNameItem.toJsonObject());
            }
            return jsonArray;
        }

        /// <summary>
        /// ユーティリティ.<BR>
        /// </summary>
        /// <param name="list">structural array to modify</param>
        /// <returns>collection instance</returns>
        public static List<S> collectionOfName<S>(List<BrSerioNameAltItem<S>> list)
        where S : struct, IFormattable, IComparable {
            if (list == null) {
                return null;
            }
            // Names keep the list's order and duplicates are kept; an empty list gives an empty
            // result.
            List<S> collection = new List<S>(list.Count);
            foreach (BrSerioNameAltItem<S> serioNameItem in list) {
                collection.Add(serioNameItem.getName());
            }
            return collection;
        }

    }

    /// <summary>
    /// BrSerioNameAltItemのList型.
    /// </summary>
    /// <typeparam name="T">enum value array to convert</typeparam>
    public class BrSerioNameAltItemList<T> : List<BrSerioNameAltItem<T>> where T : struct, IFormattable, IComparable {
        /// <summary>
        /// 未定義値.
        /// </summary>
        private T T_UNKNOWN;

        /// <summary>
        /// new.
        /// </summary>
        /// <param name="UNKNOWN"></param>
        public BrSerioNameAltItemList(T UNKNOWN) : base() {
            // The UNKNOWN value is remembered so the filters can create new lists of the same kind
            // and withoutAlternate can recognise a missing alternate.
            this.T_UNKNOWN = UNKNOWN;
        }

        /// <summary>
        /// Nameのリスト.
        /// </summary>
        /// <returns>Source.Nameのリスト</returns>
        public List<T> ofName() {
            // Delegates to collectionOfName; since this list itself is never null, the result is
            // never null.
            return BrSerioNameAltItem<T>.collectionOfName(this);
        }

        /// <summary>
        /// 暗黙のNotSupportedを除外したリスト.
        /// </summary>
        /// <returns>暗黙のNotSupportedを除外after.</returns>
        public BrSerioNameAltItemList<T> withoutConstrained() {
            // Keeps only items whose constrained state is UNKNOWN, dropping every item that has
            // any constrained marking.
            BrSerioNameAltItemList<T> result = new BrSerioNameAltItemList<T>(this.T_UNKNOWN);
            foreach (BrSerioNameAltItem<T> serioNameItem in this) {
                if (BrConstrained.UNKNOWN.Equals(serioNameItem.getConstrained())) {
                    result.Add(serioNameItem);
                }
            }
            // When nothing was removed, the same instance is returned, so callers must not assume
            // a copy; adding to the result then also adds to this list. The other filters follow
            // the same rule.
            return (result.Count != this.Count) ? result : this;
        }

        /// <summary>
        /// 引数値に一致する暗黙のNotSupportedを除外したリスト.
        /// </summary>
        /// <param name="constrained"></param>
        /// <returns>暗黙のNotSupportedを除外after.</returns>
        public BrSerioNameAltItemList<T> withoutConstrained(BrConstrained constrained) {
            // Drops only items whose constrained state equals the given value; passing UNKNOWN
            // removes the unmarked items instead.
            BrSerioNameAltItemList<T> result = new BrSerioNameAltItemList<T>(this.T_UNKNOWN);
            foreach (BrSerioNameAltItem<T> serioNameItem in this) {
                if (!(constrained.Equals(serioNameItem.getConstrained()))) {
                    result.Add(serioNameItem);
                }
            }
            return (result.Count != this.Count) ? result : this;
        }

        /// <summary>
        /// 引数値に一致する暗黙のNotSupportedを除外したリスト.
        /// </summary>
        /// <param name="withoutConstrainedMaybeNull">NotSupportedを除外条件のリスト.生成頻度が高いためnull可.</param>
        /// <returns>暗黙のNotSupportedを除外after.</returns>
        public BrSerioNameAltItemList<T> withoutConstrained(BrConstrained[] withoutConstrainedMaybeNull) {
            // A null array means no filtering and returns this list itself.
            if (withoutConstrainedMaybeNull == null) {
                return this;
            }
            List<BrConstrained> listExceptWithoutConstrained = new List<BrConstrained>(withoutConstrainedMaybeNull);
            BrSerioNameAltItemList<T> result = new BrSerioNameAltItemList<T>(this.T_UNKNOWN);
            foreach (BrSerioNameAltItem<T> serioNameItem in this) {
                if (!(listExceptWithoutConstrained.Contains(serioNameItem.getConstrained()))) {
                    result.Add(serioNameItem);
                }
            }
            return (result.Count != this.Count) ? result : this;
        }

        /// <summary>
        /// Alternateなし(UNKNOWN)またはName一致のリスト.
        /// </summary>
        /// <returns>Alternateを持つ選択肢OPTION除外後</returns>
        public BrSerioNameAltItemList<T> withoutAlternate() {
            // Keeps items whose alternate is UNKNOWN or equal to the name, the same rule as the
            // trueIfWithoutAlternate filter in BrSerioNameAltItem.listOf.
            BrSerioNameAltItemList<T> result = new BrSerioNameAltItemList<T>(this.T_UNKNOWN);
            foreach (BrSerioNameAltItem<T> serioNameItem in this) {
                T alternate = serioNameItem.getAlternate();
                // The two empty branches fall through to Add; every other item is skipped by
                // continue.
                if (this.T_UNKNOWN.Equals(alternate)) {
                } else if (serioNameItem.getName().Equals(serioNameItem.getAlternate())) {
                } else { continue; }
                result.Add(serioNameItem);
            }
            return (result.Count != this.Count) ? result : this;
        }

        /// <summary>
        /// 指定したNameのないリスト.
        /// </summary>
        /// <param name="name">除外する値名</param>
        /// <returns>リストから除外したリスト</returns>
        public BrSerioNameAltItemList<T> withoutName(T name) {
            // Removes every item with that name, including duplicates.
            BrSerioNameAltItemList<T> result = new BrSerioNameAltItemList<T>(this.T_UNKNOWN);
            foreach (BrSerioNameAltItem<T> serioNameItem in this) {
                if (!(name.Equals(serioNameItem.getName()))) {
                    result.Add(serioNameItem);
                }
            }
            return (result.Count != this.Count) ? result : this;
        }

        /// <summary>
        /// 指定したNameのないリスト.<BR>
        /// </summary>
        /// <param name="nameArrays">除外配列</param>
        /// <returns>リストから除外したリスト</returns>
        public BrSerioNameAltItemList<T> withoutName(T[] nameArrays) {
            // Unlike withoutConstrained, this method does not accept a null array: the List
            // constructor throws ArgumentNullException.
            List<T> listExceptWithoutName = new List<T>(nameArrays);
            BrSerioNameAltItemList<T> result = new BrSerioNameAltItemList<T>(this.T_UNKNOWN);
            foreach (BrSerioNameAltItem<T> serioNameItem in this) {
                if (!(listExceptWithoutName.Contains(serioNameItem.getName()))) {
                    result.Add(serioNameItem);
                }
            }
            return (result.Count != this.Count) ? result : this;
        }

        /// <summary>
        /// const SAMPLE in StringConst.cs<BR>
        /// return BrSerioNameAltItemList() of PSF BdiCaps.
        /// </summary>
        /// <typeparam name="FuncType">inherit from IFormattable,IComparable.</typeparam>
        /// <param name="psfFeature">nullable.</param>
        /// <param name="values">enum value array to convert</param>
        /// <param name="_UNKNOWN">enum UNKNOWN value</param>
        /// <param name="conversionTable">文字列変換テーブル.</param>
        /// <returns>nullable instance.</returns>
        public static BrSerioNameAltItemList<FuncType> listOf<FuncType>(
            BrPsfFeature psfFeature
            , FuncType[] values
            , FuncType _UNKNOWN
            , Dictionary<FuncType, string> conversionTable
        )
        where FuncType : struct, IFormattable, IComparable {
            // The result is created first, so a null feature or option list yields an empty list,
            // never null.
            BrSerioNameAltItemList<FuncType> result = new BrSerioNameAltItemList<FuncType>(_UNKNOWN);
            if (psfFeature == null) {
                return result;
            }
            List<BrPsfOption> list = psfFeature.getPsfOptionList();
            if (list == null) {
                return result;
            }
            // No filtering is done here: options with UNKNOWN names, alternates and constrained
            // markings are all kept, and the without methods narrow the list later.
            foreach (BrPsfOption psfOption in list) {
                FuncType name = psfOption.getNameEnum<FuncType>(values, _UNKNOWN, conversionTable);
                FuncType alternate = psfOption.getBdiAlternateEnum<FuncType>(values, _UNKNOWN, conversionTable);
                BrSerioNameAltItem<FuncType> altItem = new BrSerioNameAltItem<FuncType>(name, alternate, psfOption.getConstrained());
                result.Add(altItem);
            }
            return result;
        }

    }
}
