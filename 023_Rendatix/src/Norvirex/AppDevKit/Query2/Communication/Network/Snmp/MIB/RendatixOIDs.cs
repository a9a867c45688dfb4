/*
 * Sends batches of SNMP get requests for query objects and defines the base classes those objects
 * extend. EvaluateOIDs first scans the list: it inserts an engine-type query ahead of a color
 * query when one is missing, and notes whether any string result is expected, in which case it
 * fetches the device's localization character set with one extra request. It then walks each
 * object's entries in list order, sending one GetRequest per entry while CanQuery allows it. Each
 * reply is tagged with the character set, stored in _results by OidType, and passed to EndQuery,
 * which decides whether to stop.
 */
using System;
using System.Collections.Generic;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;
using Norvirex.AppDevKit.Query2.Communication.Common.ETC;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB
{
    public partial class RendatixOIDs
    {
        /// <summary>
        /// Counter for request IDs. It starts at 0 and goes up by one for every request this
        /// container sends, including the character-set request.
        /// </summary>
        private int RequestID;
        /// <summary>
        /// SNMP client that carries every request; set once by the constructor and never null.
        /// </summary>
        private Communication.Network.Snmp.SnmpCore.BrSnmpClient _client;
        
        /// <summary>
        /// クエリ実行結果を保持するテーブル
        /// </summary>
        private Dictionary<PredefinedOidType, Norvirex.Common.DeviceControl.BrSnmpResult> _results;

        /// <summary>
        /// Throws ArgumentNullException for a null client. The results table starts empty and
        /// persists across EvaluateOIDs calls, so later calls can see replies from earlier ones.
        /// </summary>
        public RendatixOIDs(Communication.Network.Snmp.SnmpCore.BrSnmpClient client)
        {
            if (client == null)
            {
                throw new System.ArgumentNullException();
            }
            _client = client;
            // クエリ実行結果の格納テーブルを作成
            _results = new Dictionary<PredefinedOidType, Norvirex.Common.DeviceControl.BrSnmpResult>();
        }

        /// <summary>
        /// MIBクエリを実行する
        /// </summary>
        /// <param name="oids"></param>
        /// <param name="timeout"></param>
        /// <param name="tryCount"></param>
        public virtual void EvaluateOIDs(List<MIBQueryObject> oids, int timeout, int tryCount)
        {
            // 文字列の有無、エンジンカラー種、
            Boolean isContainStringOid = false;
            // Index of the last OID_PrintColor in the list, or -1 when there is none.
            int printEngineIndex = -1;
            // プリントエンジン種不要フラグ
            Boolean isPrintEngineTypeCheck = true;

            // クエリを実行するSNMPリクエストの生成
            for (var i = 0; i < oids.Count; ++i)
            {
                // If PrintEgine Type OID clause is included.
                if (oids[i].OidType == PredefinedOidType.OID_PrintColor)
                {
                    // Overwritten on each match, so with two color queries the insertion lands at
                    // the later one.
                    printEngineIndex = i;
                }
                else if (oids[i].OidType == PredefinedOidType.OID_PrintEngineType)
                {
                    // Set when the caller already supplied an engine-type query, which suppresses
                    // the insertion.
                    isPrintEngineTypeCheck = false;
                }

                // 文字列を含んでいるかのチェック
                if (!isContainStringOid &&
                    (oids[i] is RendatixOIDs.StringMIBQueryObject || oids[i] is RendatixOIDs.StringArraysMIBQueryObject))
                {
                    // Only string and string-array classes set this flag; boolean, integer and
                    // byte queries do not, even when they read text.
                    isContainStringOid = true;
                }
            }

             // インサート： PrintEgineTypeオブジェクトを挿入する。　プリントカラーOIDの前に
             if (printEngineIndex >= 0 && isPrintEngineTypeCheck)
             {
                // Inserting at the color query's index moves it one place later, so the engine
                // type is evaluated first and its reply is already in _results when
                // OID_PrintColor.CanQuery runs. The caller's list is changed in place.
                oids.Insert(printEngineIndex, new RendatixOIDs.OID_PrintEngineType());
             }

            // キャラクターセットテーブル初期化
            BrCharacterSet charSet = BrCharacterSet.UTF8;

            // 文字列クエリを含んだ場合は、文字列指定ナンバー(UTF-8、JIS等)を先に取得する
            if (isContainStringOid)
            {
                // 文字指定ナンバーを取得するオブジェクト
                var oidLocalizationCharacterSet = new RendatixOIDs.OID_LocalizationCharacterSet();

                // 文字指定ナンバー取得用リクエスト
                var request = new Norvirex.Common.DeviceControl.BrSnmpRequest(
                    BrAsn1ProtocolDataUnit.Function.GetRequest, RequestID++, 0, "public");
                // One get request for the character-set entry, using the same community string,
                // timeout and retry count as the main loop.
                request.AddVarbind(oidLocalizationCharacterSet.Mib);
                Norvirex.Common.DeviceControl.BrSnmpResult result = _client.RequestGet(request, timeout, tryCount);

                // 文字指定ナンバの取得できた場合は
                if (oidLocalizationCharacterSet.EndQuery(result))
                {
                    // 指定のあった文字指定ナンバーへ変更する
                    charSet = oidLocalizationCharacterSet.GetCharSet();
                }
            }


            // クエリを実行し結果を格納する
            foreach (var o in oids)
            {
                // Clears each object's previous reply before any of its entries is sent.
                o.InitializeQuery();
                // Scalar and table-entry objects list only themselves here; table objects list
                // their numbered child entries.
                foreach (var m in o.Entries)
                {
                    // OIDごとに問い合わせを行うか決める
                    if (o.CanQuery(this))
                    {
                        // CanQuery is asked again for every entry. Of the classes shown, only
                        // OID_PrintColor overrides it, and a false answer skips the entry without
                        // sending a request.
                        var request = new Norvirex.Common.DeviceControl.BrSnmpRequest(
                            BrAsn1ProtocolDataUnit.Function.GetRequest, RequestID++, 0, "public");
                        // For a table object, m is the child entry: the request goes to the
                        // child's OID, while the reply is handed to the parent's EndQuery.
                        request.AddVarbind(m.Mib);
                        Norvirex.Common.DeviceControl.BrSnmpResult result = _client.RequestGet(request, timeout, tryCount);
                        // キャラクターセットの設定を引き継ぐ
                        result.CharSet = charSet;

                        // Stored before EndQuery decides anything, so the slot holds the latest
                        // reply even when EndQuery rejects it. For table objects, each entry
                        // overwrites the previous entry's reply.
                        _results[o.OidType] = result;
                        if (o.EndQuery(result))
                        { // クエリが十分に実行できたら抜ける
                            // True from EndQuery ends this object's entries. False moves on to the
                            // next entry and, after the last one, to the next object.
                            break;
                        }
                    }
                }
            }
        }

        #region base classes of OIDs

        /// <summary>
        /// Base for all queries: holds the OID, the query shape, the entries to request and the
        /// accepted reply. Subclasses add a typed GetValue, and EvaluateOIDs drives
        /// InitializeQuery, CanQuery and EndQuery.
        /// </summary>
        public class MIBQueryObject
        {
            /// <summary>
            /// 親クエリ
            /// </summary>
            private MIBQueryObject _parent;

            /// <summary>
            /// MIB
            /// </summary>
            public List<MIBQueryObject> Entries { get; private set; }

            /// <summary>
            /// プリセットOID種別
            /// </summary>
            public PredefinedOidType OidType { get; protected set; }

            /// <summary>
            /// MIB
            /// </summary>
            public BrMIB Mib { get; private set; }

            /// <summary>
            /// MIB種別
            /// </summary>
            internal MIBQueryType MibType { get; private set; }

            /// <summary>
            /// 結果
            /// </summary>
            protected Norvirex.Common.DeviceControl.BrSnmpResult mResult;

            /// <summary>
            /// Example: Scalar with "1.3.6.1.2.1.1.6" sends "1.3.6.1.2.1.1.6.0". TableEntry sends
            /// the OID unchanged. Table keeps the bare OID and starts with no entries, which the
            /// table constructor then fills.
            /// </summary>
            internal MIBQueryObject(MIBQueryType m, string o)
            {
                this.MibType = m;
                if (this.MibType == MIBQueryType.Table)
                {
                    this.Entries = new List<MIBQueryObject>();
                    this.Mib = new BrMIB(o);
                }
                else
                {
                    this.Entries = new List<MIBQueryObject>() { this };
                    if (this.MibType == MIBQueryType.Scalar)
                    {
                        this.Mib = new BrMIB(o + ".0");
                    }
                    else
                    {
                        this.Mib = new BrMIB(o);
                    }
                }
            }

            /// <summary>
            /// Builds tableCount child entries numbered from 1; for example, tableCount 3 gives
            /// children ending in .1, .2 and .3. A tableCount of 0 or less leaves Entries empty, so
            /// EvaluateOIDs sends nothing for the object.
            /// </summary>
            internal MIBQueryObject(string oid, int tableCount)
                : this(MIBQueryType.Table, oid)
            {
                for (var i = 1; i < (tableCount + 1); ++i)
                {
                    var mib = oid + "." + i.ToString();
                    this.Entries.Add(new MIBQueryObject(mib, this));
                }
            }

            /// <summary>
            /// Child entry: records only its parent and OID and sets neither Entries nor OidType.
            /// EvaluateOIDs uses only its Mib.
            /// </summary>
            internal MIBQueryObject(string o, MIBQueryObject parent)
            {
                this._parent = parent;
                this.MibType = MIBQueryType.TableEntry;
                this.Mib = new BrMIB(o);
            }

            // 機種依存のクエリを実装しやすくするため、virtual属性を付ける

            internal virtual void InitializeQuery()
            {
                // Forgets the previous reply, so IsEvaluated stays false until EndQuery stores a
                // new one.
                mResult = null;
            }

            /// <summary>
            /// By default every entry may be requested.
            /// </summary>
            internal virtual bool CanQuery(RendatixOIDs container)
            {
                return true;
            }

            /// <summary>
            /// By default the reply is kept whatever its state and completion is reported, so table
            /// objects that keep this default stop after their first entry.
            /// </summary>
            internal virtual bool EndQuery(Norvirex.Common.DeviceControl.BrSnmpResult result)
            {
                mResult = result;
                return true;
            }

            /// <summary>
            /// True after a successful or no-such-name reply; any other state, or no reply, gives
            /// false.
            /// </summary>
            public bool IsEvaluated()
            {
                if (mResult != null)
                {
                    if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest ||
                        mResult.State == BrSnmpResult.SnmpState.ErrorRequestNoSuchName)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the first varbind of the stored reply as text.
        /// </summary>
        public class StringMIBQueryObject : MIBQueryObject
        {
            internal StringMIBQueryObject(MIBQueryType m, string o)
                : base(m, o)
            {
            }

            internal StringMIBQueryObject(string oid, int tableCount)
                : base(oid, tableCount)
            { }

            /// <summary>
            /// Value after SnmpCommunication.QueryMIBAsync has evaluated this object in <paramref name="result"/>.
            /// </summary>
            public string GetValue(RendatixOIDs result) { return GetValue(); }

            public virtual string GetValue()
            {
                // Decodes with the character set EvaluateOIDs set on the reply.
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    BrAsn1OctetString s = mResult.Results[0].Value as BrAsn1OctetString;
                    if (s != null)
                    {
                        return s.GetStringValue(mResult.CharSet);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Reads only the first varbind of the stored reply.
        /// </summary>
        public class BooleanMIBQueryObject : MIBQueryObject
        {
            internal BooleanMIBQueryObject(MIBQueryType m, string o)
                : base(m, o)
            {
            }

            internal BooleanMIBQueryObject(string oid, int tableCount)
                : base(oid, tableCount)
            { }

            /// <summary>
            /// True only when the integer is exactly 1. Any other integer gives false. A
            /// non-integer answer gives null.
            /// </summary>
            /// <summary>
            /// Value after SnmpCommunication.QueryMIBAsync has evaluated this object in <paramref name="result"/>.
            /// </summary>
            public bool? GetValue(RendatixOIDs result) { return GetValue(); }

            public virtual bool? GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    BrAsn1Integer i = mResult.Results[0].Value as BrAsn1Integer;
                    if (i != null)
                    {
                        return i.GetValue() == 1;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// INVALID_INT equals int.MaxValue, 2147483647. GetValue does not map it, but
        /// OID_LocalizationCharacterSet.GetCharSet treats it as absent.
        /// </summary>
        public class IntegerMIBQueryObject : MIBQueryObject
        {
            /// <summary>
            /// データ無し
            /// </summary>
            public const int INVALID_INT = 0x7FFFFFFF;

            internal IntegerMIBQueryObject(MIBQueryType m, string o)
                : base(m, o)
            {
            }

            internal IntegerMIBQueryObject(string oid, int tableCount)
                : base(oid, tableCount)
            { }

            /// <summary>
            /// Value after SnmpCommunication.QueryMIBAsync has evaluated this object in <paramref name="result"/>.
            /// </summary>
            public int? GetValue(RendatixOIDs result) { return GetValue(); }

            /// <summary>
            /// Returns the first varbind's integer as sent.
            /// </summary>
            public virtual int? GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    BrAsn1Integer i = mResult.Results[0].Value as BrAsn1Integer;
                    if (i != null)
                    {
                        return i.GetValue();
                    }
                }
                return null;
            }
        }

        public class StringArraysMIBQueryObject : MIBQueryObject
        {
            internal StringArraysMIBQueryObject(MIBQueryType m, string o)
                : base(m, o)
            {
            }

            internal StringArraysMIBQueryObject(string oid, int tableCount)
                : base(oid, tableCount)
            { }

            /// <summary>
            /// Collects every octet-string varbind in the result. Non-string values are skipped, so
            /// the list can be shorter than the results, or empty.
            /// </summary>
            /// <summary>
            /// Value after SnmpCommunication.QueryMIBAsync has evaluated this object in <paramref name="result"/>.
            /// </summary>
            public List<string> GetValue(RendatixOIDs result) { return GetValue(); }

            /// <summary>
            /// Walks every varbind in the stored reply. For the collecting overrides, that reply
            /// holds one pair per accepted entry.
            /// </summary>
            public virtual List<string> GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    List<string> ret = new List<string>();
                    foreach (KeyValuePair<BrMIB, BrAsn1Node> result in mResult.Results)
                    {
                        BrAsn1OctetString s = result.Value as BrAsn1OctetString;
                        if (s != null)
                        {
                            ret.Add(s.GetStringValue(mResult.CharSet));
                        }
                    }
                    return ret;
                }
                return null;
            }
        }

        public class IntegerArraysMIBQueryObject : MIBQueryObject
        {
            internal IntegerArraysMIBQueryObject(MIBQueryType m, string o)
                : base(m, o)
            {
            }

            internal IntegerArraysMIBQueryObject(string oid, int tableCount)
                : base(oid, tableCount)
            { }

            /// <summary>
            /// Value after SnmpCommunication.QueryMIBAsync has evaluated this object in <paramref name="result"/>.
            /// </summary>
            public List<int> GetValue(RendatixOIDs result) { return GetValue(); }

            /// <summary>
            /// Like the string version, keeps only integer varbinds and returns null without a
            /// successful reply.
            /// </summary>
            public virtual List<int> GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    List<int> ret = new List<int>();
                    foreach (KeyValuePair<BrMIB, BrAsn1Node> result in mResult.Results)
                    {
                        BrAsn1Integer s =
                            result.Value as BrAsn1Integer;
                        if (s != null)
                        {
                            ret.Add(s.GetValue());
                        }
                    }
                    return ret;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns raw octets without character-set decoding, and EvaluateOIDs does not count this
        /// type as a string query.
        /// </summary>
        public class ByteArraysMIBQueryObject : MIBQueryObject
        {
            internal ByteArraysMIBQueryObject(MIBQueryType m, string o)
                : base(m, o)
            {
            }

            internal ByteArraysMIBQueryObject(string oid, int tableCount)
                : base(oid, tableCount)
            { }

            /// <summary>
            /// After "no such name", this returns null. If the answer is a success but not an octet
            /// string, it returns an empty array.
            /// </summary>
            /// <summary>
            /// Value after SnmpCommunication.QueryMIBAsync has evaluated this object in <paramref name="result"/>.
            /// </summary>
            public byte[] GetValue(RendatixOIDs result) { return GetValue(); }

            public virtual byte[] GetValue()
            {
                if (IsEvaluated())
                {
                    if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                    {
                        BrAsn1OctetString s = mResult.Results[0].Value as BrAsn1OctetString;
                        if (s != null)
                        {
                            return s.GetValue();
                        }
                        else
                        {
                            return new byte[0];
                        }
                    }
                }
                return null;
            }
        }

        #endregion
    }
}
