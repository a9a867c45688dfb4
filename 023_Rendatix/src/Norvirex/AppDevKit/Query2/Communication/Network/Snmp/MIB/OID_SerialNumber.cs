/*
 * Declares the SNMP queries for single device properties, one nested class per property, each
 * built on a RendatixOIDs base class that fixes how the reply is read: as text, bytes, an integer,
 * a boolean or a list. Each constructor gives the base an OID and a query shape. The base turns a
 * scalar into the OID plus ".0", keeps a table entry as written, or expands a table into numbered
 * entries. The constructor also records the PredefinedOidType under which EvaluateOIDs stores the
 * raw reply. Most classes keep the base EndQuery and GetValue. The overrides accept a reply only
 * when it matches a wanted value or name, collect replies across table entries, or, for
 * OID_PrintColor, refuse to be queried until an engine-type reply is in the container's results.
 */
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;
using Norvirex.AppDevKit.Query2.Communication.Common.ETC;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;
using BrPaperFeedingTray = Norvirex.Common.Device.BrPaperFeedingTray;
using BrPaperEjectionTray = Norvirex.Common.Device.BrPaperEjectionTray;
using BrPaperFeedingTrayExtention = Norvirex.Common.Device.BrPaperFeedingTrayExtention;
using BrPaperEjectionTrayExtention = Norvirex.Common.Device.BrPaperEjectionTrayExtention;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB
{
    public partial class RendatixOIDs
    {
        /// <summary>
        /// シリアル番号
        /// </summary>
        public class OID_SerialNumber : StringMIBQueryObject
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_SerialNumber()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.1")
            {
                // The scalar form of the base constructor appends ".0", so the request goes to
                // this OID plus ".0". Being a StringMIBQueryObject, it makes EvaluateOIDs fetch
                // the device's character set first, and GetValue decodes the octets with that set.
                this.OidType = PredefinedOidType.OID_SerialNumber;
            }
        }

        /// <summary>
        /// ベンダーID
        /// </summary>
        public class OID_VendorID : ByteArraysMIBQueryObject
        {   // OID_VendorID
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_VendorID()
                : base(MIBQueryType.Scalar, "1.3.6.1.2.1.1.2")
            {
                // Scalar, so ".0" is appended. The reply comes back through
                // ByteArraysMIBQueryObject.GetValue as raw octets with no character-set decoding.
                // Because this type is not a string query, it does not by itself trigger the
                // character-set request in EvaluateOIDs.
                this.OidType = PredefinedOidType.OID_VendorID;
            }
        }
        
        /// <summary>
        /// 本体状態
        /// </summary>
        public class OID_StatusDisplay : StringMIBQueryObject
        {   // OID_StatusDisplay
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_StatusDisplay()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.11.2.3.9.1.1.3")
            {
                // Scalar string query that keeps the inherited EndQuery, which stores whatever
                // reply arrives and reports the object finished. GetValue still returns null
                // unless that reply has the success state and carries an octet string.
                this.OidType = PredefinedOidType.OID_StatusDisplay;
            }
        }

        /// <summary>
        /// 本体インターフェースのMACアドレス
        /// </summary>
        public class OID_InterfaceMacAddress : ByteArraysMIBQueryObject
        {   // OID_InterfaceMacAddress
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_InterfaceMacAddress()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.2.2.1.6.1")
            {
                // A table entry keeps its OID exactly as given, with no ".0" added, because the
                // trailing arc already picks the row. Its Entries list holds only this object, so
                // EvaluateOIDs sends a single request for it.
                this.OidType = PredefinedOidType.OID_InterfaceMacAddress;
            }
        }

        /// <summary>
        /// 機種名
        /// </summary>
        public class OID_ModelName : StringMIBQueryObject
        {   // OID_ModelName
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ModelName()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.25.3.2.1.3.1")
            {
                // Table-entry string query: one request to this exact OID, with the reply decoded
                // using the character set that EvaluateOIDs attaches to every result in the batch.
                this.OidType = PredefinedOidType.OID_ModelName;
            }
        }

        /// <summary>
        /// ノード名
        /// </summary>
        public class OID_NodeName : StringMIBQueryObject
        {   // OID_NodeName
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_NodeName()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.1")
            {
                // Scalar string query. If the device answers with no such name, IsEvaluated
                // reports true but GetValue returns null, because GetValue also demands the
                // success state.
                this.OidType = PredefinedOidType.OID_NodeName;
            }
        }

        /// <summary>
        /// 有線MACアドレス
        /// </summary>
        public class OID_LanMac : ByteArraysMIBQueryObject
        {   // OID_LanMac
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_LanMac()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.4.1240.5.2.1.1.5.1")
            {
                // The wired, wireless and third MAC queries use the same OID except for the last
                // arc, .1, .2 or .3. Each is its own single-request table entry with its own key
                // in the container's results.
                this.OidType = PredefinedOidType.OID_LanMac;
            }
        }

        /// <summary>
        /// 無線LANのMACアドレス
        /// </summary>
        public class OID_WlanMac : ByteArraysMIBQueryObject
        {   // OID_WlanMac
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_WlanMac()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.4.1240.5.2.1.1.5.2")
            {
                // Second row of the same table as OID_LanMac. GetValue returns the octets
                // unchanged, so their length is whatever the device sent.
                this.OidType = PredefinedOidType.OID_WlanMac;
            }
        }

        /// <summary>
        /// WiDiのMACアドレス
        /// </summary>
        public class OID_WidiMac : ByteArraysMIBQueryObject
        {   // OID_WidiMac
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_WidiMac()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.4.1240.5.2.1.1.5.3")
            {
                // Third row of that table. A success reply that is not an octet string yields an
                // empty byte array rather than null.
                this.OidType = PredefinedOidType.OID_WidiMac;
            }
        }

        /// <summary>
        /// 設置場所
        /// </summary>
        public class OID_Location : StringMIBQueryObject
        {   // OID_Location
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_Location()
                : base(MIBQueryType.Scalar, "1.3.6.1.2.1.1.6")
            {
                // Scalar string query, sent as this OID with ".0" appended and decoded with the
                // batch character set.
                this.OidType = PredefinedOidType.OID_Location;
            }
        }

        /// <summary>
        /// 連絡先
        /// </summary>
        public class OID_Contact : StringMIBQueryObject
        {   // OID_Contact
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_Contact()
                : base(MIBQueryType.Scalar, "1.3.6.1.2.1.1.4")
            {
                // Scalar string query like OID_Location. Each evaluation replaces any earlier
                // reply stored under this key in the container's results.
                this.OidType = PredefinedOidType.OID_Contact;
            }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public class OID_IPAddress : ByteArraysMIBQueryObject
        {   // OID_IPAddress
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_IPAddress()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.5.2.3")
            {
                // Scalar byte query. The caller receives the address as the raw octets of the
                // reply, not as text.
                this.OidType = PredefinedOidType.OID_IPAddress;
            }
        }

        /// <summary>
        /// プリントエンジン種
        /// </summary>
        public class OID_PrintEngineType : IntegerMIBQueryObject
        {   // OID_PrintEngineType
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintEngineType()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.10.2.1.2.1.1")
            {
                // Table-entry integer query whose stored reply is what OID_PrintColor.CanQuery
                // inspects. When the caller's list lacks an instance, EvaluateOIDs inserts one
                // just ahead of OID_PrintColor, so this reply is already in the results before the
                // color query is considered.
                this.OidType = PredefinedOidType.OID_PrintEngineType;
            }
        }

        /// <summary>
        /// カラープリント対応
        /// </summary>
        public class OID_PrintColor : BooleanMIBQueryObject
        {   // OID_PrintColor
            /// <summary>
            /// The one integer reply that EndQuery keeps and that GetValue turns into true.
            /// </summary>
            private const int COLOR_SUPPORT_VALUE = 4;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintColor()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.10.2.1.6.1.1")
            {
                // Table entry with one request, which is sent only when CanQuery allows it.
                this.OidType = PredefinedOidType.OID_PrintColor;
            }

            /// <summary>
            /// OIDからの値取得処理
            /// </summary>
            /// <param name="container">OID親クラス</param>
            /// <returns>OIDから値取得の可否</returns>
            internal override bool CanQuery(Communication.Network.Snmp.MIB.RendatixOIDs container)
            {
                // プリントエンジン種の判定
                BrSnmpResult result;
                // Reads the engine-type reply this container stored in the same or an earlier
                // evaluation. When none exists, TryGetValue leaves result null and the method
                // falls through to false, so the color query is skipped.
                container._results.TryGetValue(RendatixOIDs.PredefinedOidType.OID_PrintEngineType, out result);
                // An empty result list is treated the same as a missing reply.
                if ((result != null) && (result.Results.Count > 0))
                {
                    // A stored reply that is not an integer fails the cast and also blocks the
                    // query.
                    BrAsn1Integer i = result.Results[0].Value as BrAsn1Integer;
                    if (i != null)
                    {
                        // Any engine type except 2 allows the query. For example, a stored 2
                        // returns false: no request is sent, mResult stays null from
                        // InitializeQuery, and GetValue returns null.
                        return i.GetValue() != 2;
                    }
                }

                return false;
            }

            /// <summary>
            /// OIDから値取得処理
            /// </summary>
            /// <param name="result">OIDからの取得結果</param>
            /// <returns>OIDからの値取得結果成否</returns>
            internal override bool EndQuery(Norvirex.Common.DeviceControl.BrSnmpResult result)
            {
                // Unlike the base EndQuery, this keeps the reply only when it shows support;
                // otherwise mResult stays null.
                if (result.Results.Count > 0)
                {
                    BrAsn1Integer i = result.Results[0].Value as BrAsn1Integer;
                    if (i != null)
                    {
                        // Example: a reply of 4 is stored and ends the entry loop. A reply of 3
                        // returns false, so GetValue later reports null rather than false.
                        if (i.GetValue() == COLOR_SUPPORT_VALUE)
                        {
                            // Returning true tells EvaluateOIDs that this object needs no further
                            // entries.
                            mResult = result;
                            return true;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// 値の取り出し処理
            /// </summary>
            /// <returns>機能対応</returns>
            public override bool? GetValue()
            {
                // mResult is only ever the reply EndQuery accepted, but EndQuery never looks at
                // the state, so the success-state check is still needed here.
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    BrAsn1Integer i = mResult.Results[0].Value as BrAsn1Integer;
                    // Repeats the EndQuery test, so any stored integer that reaches this line
                    // gives true.
                    return (i != null) && (i.GetValue() == COLOR_SUPPORT_VALUE);
                }
                return null;
            }
        }

        /// <summary>
        /// 両面対応
        /// </summary>
        public class OID_PrintDuplex : BooleanMIBQueryObject
        {   // OID_PrintDuplex
            /// <summary>
            /// Either of these two integers counts as duplex support.
            /// </summary>
            private const int DUPLEX_SUPPORT_VALUE1 = 3;
            private const int DUPLEX_SUPPORT_VALUE2 = 4;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintDuplex()
                : base("1.3.6.1.2.1.43.13.4.1.9.1", 5)
            {
                // Table form: the base builds five entries, this OID with .1 through .5 appended,
                // and EvaluateOIDs queries them in that order until EndQuery returns true.
                // Example: entry 1 answers 2 and entry 2 answers 4, so two requests go out and
                // entries 3 to 5 are never sent.
                this.OidType = PredefinedOidType.OID_PrintDuplex;
            }

            /// <summary>
            /// OIDから値取得処理
            /// </summary>
            /// <param name="result">OIDからの取得結果</param>
            /// <returns>OIDからの値取得結果成否</returns>
            internal override bool EndQuery(Norvirex.Common.DeviceControl.BrSnmpResult result)
            {
                // Called once per table entry. A rejected entry leaves mResult as it was, so the
                // next entry can still be tried.
                if (result.Results.Count > 0)
                {
                    BrAsn1Integer i = result.Results[0].Value as BrAsn1Integer;
                    if (i != null)
                    {
                        // The first entry reporting either accepted value wins.
                        if (i.GetValue() == DUPLEX_SUPPORT_VALUE1 || i.GetValue() == DUPLEX_SUPPORT_VALUE2)
                        {
                            // Stores only the matching entry's reply, so GetValue reads that
                            // entry's value.
                            mResult = result;
                            return true;
                        }
                    }
                }
                // If none of the five entries matches, mResult stays null after InitializeQuery
                // and GetValue returns null.
                return false;
            }

            /// <summary>
            /// 値の取り出し処理
            /// </summary>
            /// <returns>機能対応</returns>
            public override bool? GetValue()
            {
                // Same success-state gate as the other overrides. A stored reply is known to hold
                // 3 or 4, so this reports true.
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    BrAsn1Integer i = mResult.Results[0].Value as BrAsn1Integer;
                    return (i != null) && (i.GetValue() == DUPLEX_SUPPORT_VALUE1 || i.GetValue() == DUPLEX_SUPPORT_VALUE2);
                }
                return null;
            }
        }

        /// <summary>
        /// PostScript対応
        /// </summary>
        public class OID_PrintPostScriptSupport : BooleanMIBQueryObject
        {   // OID_PrintPostScriptSupport
            /// <summary>
            /// The integer an entry must report for PostScript to count as supported.
            /// </summary>
            private const int POSTSCRIPT_SUPPORT_VALUE = 6;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintPostScriptSupport()
                : base("1.3.6.1.2.1.43.15.1.1.2.1", 45)
            {
                // Table of 45 entries, .1 to .45 appended. In the worst case, when no entry
                // reports 6, EvaluateOIDs sends all 45 requests one after another.
                this.OidType = PredefinedOidType.OID_PrintPostScriptSupport;
            }

            /// <summary>
            /// OIDから値取得処理
            /// </summary>
            /// <param name="result">OIDからの取得結果</param>
            /// <returns>OIDからの値取得結果成否</returns>
            internal override bool EndQuery(Norvirex.Common.DeviceControl.BrSnmpResult result)
            {
                if (result.Results.Count > 0)
                {
                    BrAsn1Integer i = result.Results[0].Value as BrAsn1Integer;
                    if (i != null)
                    {
                        // The loop stops at the first entry reporting 6. For example, a match at
                        // entry 12 means entries 13 to 45 are never requested.
                        if (i.GetValue() == POSTSCRIPT_SUPPORT_VALUE)
                        {
                            mResult = result;
                            return true;
                        }
                    }
                }
                // Other values and non-integer replies move the loop on to the next entry.
                return false;
            }

            /// <summary>
            /// 値の取り出し処理
            /// </summary>
            /// <returns>機能対応</returns>
            public override bool? GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    BrAsn1Integer i = mResult.Results[0].Value as BrAsn1Integer;
                    // Re-tests the stored reply so GetValue agrees with the value check made in
                    // EndQuery.
                    return (i != null) && (i.GetValue() == POSTSCRIPT_SUPPORT_VALUE);
                }
                return null;
            }
        }

        /// <summary>
        /// HBP対応
        /// </summary>
        public class OID_PrintHBPSupport : BooleanMIBQueryObject
        {   // OID_PrintHBPSupport
            /// <summary>
            /// Command tokens searched for as plain substrings in the command list of the device's
            /// reply; any one of them is enough.
            /// </summary>
            private const string HBP_SUPPORT_VALUE1 = "HBP";
            private const string HBP_SUPPORT_VALUE2 = "PCL";
            private const string HBP_SUPPORT_VALUE3 = "XL2HB";

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintHBPSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.1.1.7")
            {
                // Scalar query whose reply is text, although the class is a boolean query.
                // EvaluateOIDs only looks for string and string-array classes, so this one alone
                // does not cause the character set to be fetched, and result.CharSet stays UTF-8
                // unless another query in the list triggered the fetch.
                this.OidType = PredefinedOidType.OID_PrintHBPSupport;
            }

            /// <summary>
            /// OIDから値取得処理
            /// </summary>
            /// <param name="result">OIDからの取得結果</param>
            /// <returns>OIDからの値取得結果成否</returns>
            internal override bool EndQuery(Norvirex.Common.DeviceControl.BrSnmpResult result)
            {
                if (result.Results.Count > 0)
                {
                    // The reply must be an octet string; any other type leaves mResult null.
                    BrAsn1OctetString o = result.Results[0].Value as BrAsn1OctetString;
                    if (o != null)
                    {
                        // The text is decoded with the character set EvaluateOIDs attached, then
                        // searched.
                        if (Support(o.GetStringValue(result.CharSet)))
                        {
                            // Kept only when a token was found, so a stored reply always means
                            // support.
                            mResult = result;
                            return true;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// 値の取り出し処理
            /// </summary>
            /// <returns>機能対応</returns>
            public override bool? GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    BrAsn1OctetString o = mResult.Results[0].Value as BrAsn1OctetString;
                    return (o != null) && (Support(o.GetStringValue()));
                }
                return null;
            }

            /// <summary>
            /// Finds "CMD:", takes the text up to the next ";" after it, and checks that slice for
            /// any token. Example: "CMD:PJL,PCL;" gives cmdIndex 0, cmdStart 4 and end 11, so the
            /// slice is Substring(4, 7), "PJL,PCL", which contains "PCL" and returns true.
            /// </summary>
            private static bool Support(string data)
            {
                // "CMD:" の後にあるコマンドを得る (";"まで)
                string src = data;
                // ";"までの文字列を取得する
                string cmdTag = "CMD:";
                // -1 here means the text has no command list.
                int cmdIndex = src.IndexOf(cmdTag);
                int cmdStart = cmdIndex + cmdTag.Length;
                // The search for ";" only runs when "CMD:" was found; otherwise cmdStart would be
                // 3 and point into unrelated text.
                int end = (cmdIndex >= 0) ? src.IndexOf(";", cmdStart) : -1;
                if ((cmdIndex >= 0) && (end >= 0))
                {
                    // The length is end minus cmdStart, so the ";" itself is left out of the
                    // slice.
                    string line = src.Substring(cmdStart, end - cmdStart);
                    // Contains is an ordinal, case-sensitive substring test. A token inside a
                    // longer word, such as "PCL6", also matches, while lowercase "pcl" does not.
                    if (line.Contains(HBP_SUPPORT_VALUE1) || line.Contains(HBP_SUPPORT_VALUE2) ||
                        line.Contains(HBP_SUPPORT_VALUE3))
                    {
                        return true;
                    }
                }
                // A missing "CMD:", a missing ";" after it, or no token in between all give false.
                return false;
            }
        }

        /// <summary>
        /// BRCAPL対応
        /// </summary>
        public class OID_PrintRendatixCommonPDLSupport : BooleanMIBQueryObject
        {   // OID_PrintRendatixCommonPDLSupport
            /// <summary>
            /// The integer an entry must report for this class to show support.
            /// </summary>
            private const int BRJPC_SUPPORT_VALUE = 17;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintRendatixCommonPDLSupport()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.70.1.1.2", 45)
            {
                // 45 entries under this OID, searched in order until one reports 17; at most 45
                // requests.
                this.OidType = PredefinedOidType.OID_PrintRendatixCommonPDLSupport;
            }

            /// <summary>
            /// OIDから値取得処理
            /// </summary>
            /// <param name="result">OIDからの取得結果</param>
            /// <returns>OIDからの値取得結果成否</returns>
            internal override bool EndQuery(Norvirex.Common.DeviceControl.BrSnmpResult result)
            {
                if (result.Results.Count > 0)
                {
                    BrAsn1Integer i = result.Results[0].Value as BrAsn1Integer;
                    if (i != null)
                    {
                        // The first entry equal to 17 is stored and stops the loop.
                        if (i.GetValue() == BRJPC_SUPPORT_VALUE)
                        {
                            mResult = result;
                            return true;
                        }
                    }
                }
                // No match leaves mResult null, so GetValue returns null once all 45 entries have
                // failed.
                return false;
            }

            /// <summary>
            /// 値の取り出し処理
            /// </summary>
            /// <returns>機能対応</returns>
            public override bool? GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    BrAsn1Integer i = mResult.Results[0].Value as BrAsn1Integer;
                    return (i != null) && (i.GetValue() == BRJPC_SUPPORT_VALUE);
                }
                return null;
            }
        }

        /// <summary>
        /// BRCAPL自動回転
        /// </summary>
        public class OID_PrintRendatixCommonPDLAutoRotate : BooleanMIBQueryObject
        {   // OID_PrintRendatixCommonPDLAutoRotate
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintRendatixCommonPDLAutoRotate()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.2.1")
            {
                // Scalar boolean relying on the inherited EndQuery and GetValue: one request, with
                // the reply kept whatever its state.
                this.OidType = PredefinedOidType.OID_PrintRendatixCommonPDLAutoRotate;
            }
        }

        /// <summary>
        /// サポート用紙
        /// </summary>
        public class OID_PrintPapersSupport : StringArraysMIBQueryObject
        {   // OID_PrintPapersSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintPapersSupport()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.71.12.1.2", 45)
            {
                // Table of 45 entries. EndQuery below never reports completion, so every entry is
                // requested. Each non-empty text reply is collected into one result, which the
                // inherited StringArraysMIBQueryObject.GetValue reads back as a list.
                this.OidType = PredefinedOidType.OID_PrintPapersSupport;
            }

            /// <summary>
            /// OIDから値取得処理
            /// </summary>
            /// <param name="result">OIDからの取得結果</param>
            /// <returns>OIDからの値取得結果成否</returns>
            internal override bool EndQuery(Norvirex.Common.DeviceControl.BrSnmpResult result)
            {
                if (result.Results.Count > 0)
                {
                    BrAsn1OctetString o = result.Results[0].Value as BrAsn1OctetString;
                    if (o != null)
                    {
                        // Null or empty text is skipped, so unused table rows add nothing to the
                        // list.
                        if (!string.IsNullOrEmpty(o.GetStringValue(result.CharSet)))
                        {
                            // The first accepted entry creates a result marked successful, so that
                            // IsEvaluated and GetValue accept the collection; later entries append
                            // to it.
                            if (mResult == null)
                            {
                                mResult = new Norvirex.Common.DeviceControl.BrSnmpResult()
                                {
                                    State = BrSnmpResult.SnmpState.SuccessRequest
                                };
                            }
                            // Each collected pair keeps the entry's own MIB, so a caller walking
                            // the results can tell which row each text came from.
                            BrMIB availableMIB = result.Results[0].Key;
                            mResult.Results.Add(
                                new System.Collections.Generic.KeyValuePair<BrMIB, BrAsn1Node>(availableMIB, o));
                        }
                    }
                }
                // Always false, so EvaluateOIDs goes on to the next entry. If no entry had text,
                // mResult stays null and GetValue returns null instead of an empty list.
                return false;
            }
        }

        /// <summary>
        /// 給紙トレイ
        /// </summary>
        public class OID_PrintPaperFeedingTraysSupport : MIBQueryObject
        {   // OID_PrintPaperFeedingTraysSupport
            /// <summary>
            /// Tray names still waiting to be seen in a reply, keyed by the name text and mapped to
            /// the tray value; matched names are removed.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, BrPaperFeedingTray> mFeedingTrays =
                new System.Collections.Generic.Dictionary<string, BrPaperFeedingTray>();
            /// <summary>
            /// Trays found so far, in the order the device reported them; null until the first
            /// match.
            /// </summary>
            private System.Collections.Generic.List<BrPaperFeedingTray> mRetValue;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintPaperFeedingTraysSupport()
                : base("1.3.6.1.2.1.43.8.2.1.13.1", 7)
            {
                // Table of 7 entries: this OID with .1 to .7 appended.
                this.OidType = PredefinedOidType.OID_PrintPaperFeedingTraysSupport;
            }

            /// <summary>
            /// 初期化処理
            /// </summary>
            internal override void InitializeQuery()
            {
                // The base resets mResult, so a reply from an earlier run does not count as
                // evaluated.
                base.InitializeQuery();
                // Names left over and trays found by an earlier query of this instance are dropped
                // first. Dictionary.Add throws on a duplicate key if two trays share a MibName.
                mFeedingTrays.Clear();
                // Cleared so GetValue cannot return the previous run's list.
                mRetValue = null;
                // A reply matches only when its text equals MibName exactly, because the
                // dictionary uses the default ordinal, case-sensitive string comparer. Seven names
                // are loaded, the same number as table entries.
                mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(
                    BrPaperFeedingTray.AutoTray), BrPaperFeedingTray.AutoTray);
                mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(
                    BrPaperFeedingTray.MPTray), BrPaperFeedingTray.MPTray);
                mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(
                    BrPaperFeedingTray.Tray1), BrPaperFeedingTray.Tray1);
                mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(
                    BrPaperFeedingTray.Tray2), BrPaperFeedingTray.Tray2);
                mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(
                    BrPaperFeedingTray.Tray3), BrPaperFeedingTray.Tray3);
                mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(
                    BrPaperFeedingTray.Tray4), BrPaperFeedingTray.Tray4);
                mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(
                    BrPaperFeedingTray.Tray5), BrPaperFeedingTray.Tray5);
            }

            /// <summary>
            /// OIDから値取得処理
            /// </summary>
            /// <param name="result">OIDからの取得結果</param>
            /// <returns>OIDからの値取得結果成否</returns>
            internal override bool EndQuery(Norvirex.Common.DeviceControl.BrSnmpResult result)
            {
                // The base stores the raw reply in mResult; a recognised name replaces it below
                // with a fresh success result.
                base.EndQuery(result);

                if (result.Results.Count > 0)
                {
                    BrAsn1OctetString o = result.Results[0].Value as BrAsn1OctetString;
                    string name = null;
                    if (o != null)
                    {
                        // Decoded with the character set EvaluateOIDs attached to the reply.
                        name = o.GetStringValue(result.CharSet);
                    }
                    // An empty or non-text reply skips both the match and the completion check,
                    // and the loop moves to the next entry.
                    if (name != null && !string.IsNullOrEmpty(name))
                    {
                        // Names not in the dictionary, including ones already matched and removed,
                        // are ignored.
                        if (mFeedingTrays.ContainsKey(name))
                        {
                            // A success result is built on each match, so IsEvaluated reports true
                            // once any tray has been found.
                            mResult = new Norvirex.Common.DeviceControl.BrSnmpResult()
                            {
                                State = BrSnmpResult.SnmpState.SuccessRequest
                            };
                            if (mRetValue == null)
                            {
                                mRetValue = new System.Collections.Generic.List<BrPaperFeedingTray>();
                            }
                            // Adds the tray and then removes its name, so a name the device
                            // repeats in two rows is counted once.
                            mRetValue.Add(mFeedingTrays[name]);
                            mFeedingTrays.Remove(name);
                        }

                        // 給紙ソース文字列をすべて認知したら終了
                        if (mFeedingTrays.Count <= 0)
                        {
                            // Returning true ends the entry loop. Each entry can match at most one
                            // name, so this happens at the earliest on entry 7.
                            return true;
                        }
                    }
                }
                // Otherwise the next entry is requested; after entry 7 the loop ends anyway.
                return false;
            }

            /// <summary>
            /// 値の取り出し処理
            /// </summary>
            /// <returns>機能対応</returns>
            public System.Collections.Generic.List<BrPaperFeedingTray> GetValue()
            {
                // Returns the collected list, or null when no name matched; mResult is not
                // consulted here.
                return mRetValue;
            }
        }

        /// <summary>
        /// 排紙トレイ
        /// </summary>
        public class OID_PrintPaperEjectionTray : MIBQueryObject
        {   // OID_PrintPaperEjectionTray
            /// <summary>
            /// Output tray names still awaited, keyed by name text and mapped to the tray value;
            /// matched names are removed.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, BrPaperEjectionTray> mEjectionTray =
                new System.Collections.Generic.Dictionary<string, BrPaperEjectionTray>();
            /// <summary>
            /// Output trays found, in reply order; null until the first match.
            /// </summary>
            private System.Collections.Generic.List<BrPaperEjectionTray> mRetValue;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintPaperEjectionTray()
                : base("1.3.6.1.2.1.43.9.2.1.7.1", 10)
            {
                // Table of 10 entries, this OID with .1 to .10 appended, while only seven names
                // are loaded. The loop can therefore finish before entry 10 if all seven appear
                // earlier.
                this.OidType = PredefinedOidType.OID_PrintPaperFeedingTraysSupport;
            }

            /// <summary>
            /// 初期化処理
            /// </summary>
            internal override void InitializeQuery()
            {
                // Clears mResult left over from an earlier run.
                base.InitializeQuery();
                // Both collections are reset so that names and results from an earlier run do not
                // carry over.
                mEjectionTray.Clear();
                mRetValue = null;
                // Each name must equal the device's text exactly for the tray to be recognised.
                // Two trays sharing a MibName would make Add throw.
                mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(
                    BrPaperEjectionTray.Auto), BrPaperEjectionTray.Auto);
                mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(
                    BrPaperEjectionTray.Tray1), BrPaperEjectionTray.Tray1);
                mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(
                    BrPaperEjectionTray.Mailbox1), BrPaperEjectionTray.Mailbox1);
                mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(
                    BrPaperEjectionTray.Mailbox2), BrPaperEjectionTray.Mailbox2);
                mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(
                    BrPaperEjectionTray.Mailbox3), BrPaperEjectionTray.Mailbox3);
                mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(
                    BrPaperEjectionTray.Mailbox4), BrPaperEjectionTray.Mailbox4);
                mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(
                    BrPaperEjectionTray.Mailbox5), BrPaperEjectionTray.Mailbox5);
            }

            /// <summary>
            /// OIDから値取得処理
            /// </summary>
            /// <param name="result">OIDからの取得結果</param>
            /// <returns>OIDからの値取得結果成否</returns>
            internal override bool EndQuery(Norvirex.Common.DeviceControl.BrSnmpResult result)
            {
                // Keeps the raw reply in mResult until a match replaces it with a success result.
                base.EndQuery(result);

                if (result.Results.Count > 0)
                {
                    BrAsn1OctetString o = result.Results[0].Value as BrAsn1OctetString;
                    string name = null;
                    if (o != null)
                    {
                        name = o.GetStringValue(result.CharSet);
                    }
                    if (name != null && !string.IsNullOrEmpty(name))
                    {
                        // Unknown or already matched names fall through to the count check.
                        if (mEjectionTray.ContainsKey(name))
                        {
                            mResult = new Norvirex.Common.DeviceControl.BrSnmpResult()
                            {
                                State = BrSnmpResult.SnmpState.SuccessRequest
                            };
                            if (mRetValue == null)
                            {
                                mRetValue = new System.Collections.Generic.List<BrPaperEjectionTray>();
                            }
                            // Adding and then removing makes each output tray appear at most once
                            // in the list.
                            mRetValue.Add(mEjectionTray[name]);
                            mEjectionTray.Remove(name);
                        }

                        // 排紙トレイ文字列をすべて認知したら終了
                        if (mEjectionTray.Count <= 0)
                        {
                            // With ten entries and seven names, this stops the loop as soon as the
                            // last outstanding name is seen. For example, all seven found by entry
                            // 8 leaves entries 9 and 10 unrequested.
                            return true;
                        }
                    }
                }
                // Empty text or an unfinished set sends the loop on to the next entry.
                return false;
            }

            /// <summary>
            /// 値の取り出し処理
            /// </summary>
            /// <returns>機能対応</returns>
            public System.Collections.Generic.List<BrPaperEjectionTray> GetValue()
            {
                // Null when no output tray name matched.
                return mRetValue;
            }
        }
        /// <summary>
        /// スキャナ対応
        /// </summary>
        public class OID_ScanSupport : BooleanMIBQueryObject
        {   // OID_ScanSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.2.101.3.11.1")
            {
                // Scalar boolean: one request, with the inherited EndQuery accepting the first
                // reply whatever its state.
                this.OidType = PredefinedOidType.OID_ScanSupport;
            }
        }

        /// <summary>
        /// 給紙複数枚検知
        /// </summary>
        public class OID_ScanMultiFeed : BooleanMIBQueryObject
        {   // OID_ScanMultiFeed
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanMultiFeed()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.6")
            {
                // Scalar boolean sharing the OID prefix of the other scan capability queries; it
                // differs only in the last arc, here 6.
                this.OidType = PredefinedOidType.OID_ScanMultiFeed;
            }
        }

        /// <summary>
        /// 両面スキャン対応
        /// </summary>
        public class OID_ScanDuplex : BooleanMIBQueryObject
        {   // OID_ScanDuplex
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanDuplex()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.2")
            {
                // Scalar boolean. After a no-such-name reply, IsEvaluated is true but GetValue is
                // null, so IsEvaluated is how a caller tells an unanswered query from a refused
                // one.
                this.OidType = PredefinedOidType.OID_ScanDuplex;
            }
        }

        /// <summary>
        /// 斜行補正
        /// </summary>
        public class OID_ScanSkewAdjust : BooleanMIBQueryObject
        {   // OID_ScanSkewAdjust
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanSkewAdjust()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.21")
            {
                // Scalar boolean. Its value should be read after EvaluateOIDs has run this object,
                // since InitializeQuery clears the earlier reply when a new run starts.
                this.OidType = PredefinedOidType.OID_ScanSkewAdjust;
            }
        }

        /// <summary>
        /// スキャン プロトコル
        /// </summary>
        public class OID_ScanProtocol : IntegerMIBQueryObject
        {   // OID_ScanProtocol
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanProtocol()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.22")
            {
                // Scalar integer. GetValue returns the raw integer without mapping it to any named
                // value.
                this.OidType = PredefinedOidType.OID_ScanProtocol;
            }
        }

        /// <summary>
        /// フラットベッド 自動クロップ
        /// </summary>
        public class OID_ScanAutoCrop : BooleanMIBQueryObject
        {   // OID_ScanAutoCrop
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanAutoCrop()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.5")
            {
                // Scalar boolean, one request with ".0" appended to the OID.
                this.OidType = PredefinedOidType.OID_ScanAutoCrop;
            }
        }

        /// <summary>
        /// キャリアシートサポート情報
        /// </summary>
        public class OID_ScanCarrierSheet : BooleanMIBQueryObject
        {   // OID_ScanCarrierSheet
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanCarrierSheet()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.9")
            {
                // Scalar boolean. The reply is stored both in this object and in the container's
                // results under this key.
                this.OidType = PredefinedOidType.OID_ScanCarrierSheet;
            }
        }

        /// <summary>
        /// 最大解像度(Dpi)
        /// </summary>
        public class OID_ScanMainResMax : IntegerMIBQueryObject
        {   // OID_ScanMainResMax
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanMainResMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.10")
            {
                // Scalar integer, returned as the device reports it. It is null when the reply is
                // missing, unsuccessful or not an integer.
                this.OidType = PredefinedOidType.OID_ScanMainResMax;
            }
        }

        /// <summary>
        /// カラースキャン対応
        /// </summary>
        public class OID_ScanColor : BooleanMIBQueryObject
        {   // OID_ScanColor
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanColor()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.1")
            {
                // Scalar boolean for color scanning. Unlike OID_PrintColor, it has no engine-type
                // gate and is always queried.
                this.OidType = PredefinedOidType.OID_ScanColor;
            }
        }

        /// <summary>
        /// スキャンカラーのタイプ
        /// </summary>
        public class OID_ScanColorType : IntegerMIBQueryObject
        {   // OID_ScanColorType
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanColorType()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.23")
            {
                // Scalar integer, returned unmapped.
                this.OidType = PredefinedOidType.OID_ScanColorType;
            }
        }

        /// <summary>
        /// 紙詰まり検知対応
        /// </summary>
        public class OID_ScanDetectJam : BooleanMIBQueryObject
        {   // OID_ScanDetectJam
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanDetectJam()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.24")
            {
                // Scalar boolean using the inherited reading of the reply.
                this.OidType = PredefinedOidType.OID_ScanDetectJam;
            }
        }

        /// <summary>
        /// ADF 表最大幅
        /// </summary>
        public class OID_ScanADFFrontWidthMax : IntegerMIBQueryObject
        {   // OID_ScanADFFrontWidthMax
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanADFFrontWidthMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.13")
            {
                // Scalar integer. The eight ADF size queries differ only in the last OID arc, each
                // is a separate request, and each value is returned without unit conversion.
                this.OidType = PredefinedOidType.OID_ScanADFFrontWidthMax;
            }
        }

        /// <summary>
        /// ADF 表最小幅
        /// </summary>
        public class OID_ScanADFFrontWidthMin : IntegerMIBQueryObject
        {   // OID_ScanADFFrontWidthMin
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanADFFrontWidthMin()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.17")
            {
                // Scalar integer with one request; its value is independent of the maximum-width
                // query.
                this.OidType = PredefinedOidType.OID_ScanADFFrontWidthMin;
            }
        }

        /// <summary>
        /// ADF 表最大高さ
        /// </summary>
        public class OID_ScanADFFrontHeightMax : IntegerMIBQueryObject
        {   // OID_ScanADFFrontHeightMax
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanADFFrontHeightMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.14")
            {
                // Scalar integer. A null value means the reply did not succeed or was not an
                // integer.
                this.OidType = PredefinedOidType.OID_ScanADFFrontHeightMax;
            }
        }

        /// <summary>
        /// ADF 表最小高さ
        /// </summary>
        public class OID_ScanADFFrontHeightMin : IntegerMIBQueryObject
        {   // OID_ScanADFFrontHeightMin
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanADFFrontHeightMin()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.18")
            {
                // Scalar integer read through IntegerMIBQueryObject.GetValue.
                this.OidType = PredefinedOidType.OID_ScanADFFrontHeightMin;
            }
        }

        /// <summary>
        /// ADF 裏最大幅
        /// </summary>
        public class OID_ScanADFBackWidthMax : IntegerMIBQueryObject
        {   // OID_ScanADFBackWidthMax
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanADFBackWidthMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.15")
            {
                // Scalar integer for the back side, queried independently of the front-side
                // values.
                this.OidType = PredefinedOidType.OID_ScanADFBackWidthMax;
            }
        }

        /// <summary>
        /// ADF 裏最小幅
        /// </summary>
        public class OID_ScanADFBackWidthMin : IntegerMIBQueryObject
        {   // OID_ScanADFBackWidthMin
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanADFBackWidthMin()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.19")
            {
                // Scalar integer with one request.
                this.OidType = PredefinedOidType.OID_ScanADFBackWidthMin;
            }
        }

        /// <summary>
        /// ADF 裏最大高さ
        /// </summary>
        public class OID_ScanADFBackHeightMax : IntegerMIBQueryObject
        {   // OID_ScanADFBackHeightMax
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanADFBackHeightMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.16")
            {
                // Scalar integer. No range or ordering check is made against the matching maximum.
                this.OidType = PredefinedOidType.OID_ScanADFBackHeightMax;
            }
        }

        /// <summary>
        /// ADF 裏最小高さ
        /// </summary>
        public class OID_ScanADFBackHeightMin : IntegerMIBQueryObject
        {   // OID_ScanADFBackHeightMin
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanADFBackHeightMin()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.20")
            {
                // Scalar integer, last of the eight ADF size queries.
                this.OidType = PredefinedOidType.OID_ScanADFBackHeightMin;
            }
        }

        /// <summary>
        /// ドキュメントサイズ自動検出(規定サイズ)対応
        /// </summary>
        public class OID_ScanAutoDocumentSizeFormedSupport : BooleanMIBQueryObject
        {   // OID_ScanAutoDocumentSizeFormedSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanAutoDocumentSizeFormedSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.3")
            {
                // Scalar boolean. It pairs with the unformed-size query, but each is requested and
                // answered separately.
                this.OidType = PredefinedOidType.OID_ScanAutoDocumentSizeFormedSupport;
            }
        }

        /// <summary>
        /// ドキュメントサイズ自動検出(不定形サイズ)対応
        /// </summary>
        public class OID_ScanAutoDocumentSizeUnformedSupport : BooleanMIBQueryObject
        {   // OID_ScanAutoDocumentSizeUnformedSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanAutoDocumentSizeUnformedSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.4")
            {
                // Scalar boolean using the inherited EndQuery and GetValue.
                this.OidType = PredefinedOidType.OID_ScanAutoDocumentSizeUnformedSupport;
            }
        }

        /// <summary>
        /// コーナーカットスキャンサポート情報
        /// </summary>
        public class OID_ScanCornerScanSupport : BooleanMIBQueryObject
        {   // OID_ScanCornerScanSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanCornerScanSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.25")
            {
                // Scalar boolean. The four corner size queries that follow are plain integers and
                // are queried whether or not this one reports support.
                this.OidType = PredefinedOidType.OID_ScanCornerScanSupport;
            }
        }

        /// <summary>
        /// コーナーカットスキャン サイズ Top
        /// </summary>
        public class OID_ScanCornerScanExcessSizeTop : IntegerMIBQueryObject
        {   // OID_ScanCornerScanExcessSizeTop
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanCornerScanExcessSizeTop()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.26")
            {
                // Scalar integer, returned unconverted.
                this.OidType = PredefinedOidType.OID_ScanCornerScanExcessSizeTop;
            }
        }

        /// <summary>
        /// コーナーカットスキャン サイズ Bottom
        /// </summary>
        public class OID_ScanCornerScanExcessSizeBottom : IntegerMIBQueryObject
        {   // OID_ScanCornerScanExcessSizeBottom
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanCornerScanExcessSizeBottom()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.27")
            {
                // Scalar integer, returned unconverted.
                this.OidType = PredefinedOidType.OID_ScanCornerScanExcessSizeBottom;
            }
        }

        /// <summary>
        /// コーナーカットスキャン サイズ Left
        /// </summary>
        public class OID_ScanCornerScanExcessSizeLeft : IntegerMIBQueryObject
        {   // OID_ScanCornerScanExcessSizeLeft
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanCornerScanExcessSizeLeft()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.29")
            {
                // Scalar integer. Its OID ends in 29, while the right-side query ends in 28.
                this.OidType = PredefinedOidType.OID_ScanCornerScanExcessSizeLeft;
            }
        }

        /// <summary>
        /// コーナーカットスキャン サイズ Right
        /// </summary>
        public class OID_ScanCornerScanExcessSizeRight : IntegerMIBQueryObject
        {   // OID_ScanCornerScanExcessSizeRight
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanCornerScanExcessSizeRight()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.28")
            {
                // Scalar integer, returned unconverted.
                this.OidType = PredefinedOidType.OID_ScanCornerScanExcessSizeRight;
            }
        }

        /// <summary>
        /// フラットベッド最大幅
        /// </summary>
        public class OID_ScanFlatbedWidthMax : IntegerMIBQueryObject
        {   // OID_ScanFlatbedWidthMax
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanFlatbedWidthMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.11")
            {
                // Scalar integer with one request.
                this.OidType = PredefinedOidType.OID_ScanFlatbedWidthMax;
            }
        }

        /// <summary>
        /// フラットベッド最大高さ
        /// </summary>
        public class OID_ScanFlatbedHeightMax : IntegerMIBQueryObject
        {   // OID_ScanFlatbedHeightMax
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanFlatbedHeightMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.12")
            {
                // Scalar integer with one request.
                this.OidType = PredefinedOidType.OID_ScanFlatbedHeightMax;
            }
        }

        /// <summary>
        /// 長尺原稿サポート情報
        /// </summary>
        public class OID_ScanLongDocumentSupport : BooleanMIBQueryObject
        {   // OID_ScanLongDocumentSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanLongDocumentSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.7")
            {
                // Scalar boolean. The maximum-length query below does not depend on it and is
                // always sent.
                this.OidType = PredefinedOidType.OID_ScanLongDocumentSupport;
            }
        }

        /// <summary>
        /// 長尺原稿サポート最大 高さ
        /// </summary>
        public class OID_ScanLongDocumentMax : IntegerMIBQueryObject
        {   // OID_ScanLongDocumentMax
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanLongDocumentMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.8")
            {
                // Scalar integer, returned unconverted.
                this.OidType = PredefinedOidType.OID_ScanLongDocumentMax;
            }
        }

        /// <summary>
        /// Rendatix Solution Support
        /// </summary>
        public class OID_PhoenixSupport : BooleanMIBQueryObject
        {   // OID_PhoenixSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PhoenixSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.39.1")
            {
                // Scalar boolean using the inherited reading.
                this.OidType = PredefinedOidType.OID_PhoenixSupport;
            }
        }

        /// <summary>
        /// Rendatix Solution 連携
        /// </summary>
        public class OID_PhoenixEnabled : BooleanMIBQueryObject
        {   // OID_PhoenixEnabled
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PhoenixEnabled()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.39.2")
            {
                // Scalar boolean, requested separately from the support query above.
                this.OidType = PredefinedOidType.OID_PhoenixEnabled;
            }
        }

        /// <summary>
        /// Rendatix Solution モジュールのバージョン
        /// </summary>
        public class OID_PhoenixVersion : IntegerMIBQueryObject
        {   // OID_PhoenixVersion
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PhoenixVersion()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.39.3")
            {
                // Scalar integer; the version comes back as a single number.
                this.OidType = PredefinedOidType.OID_PhoenixVersion;
            }
        }
        /// <summary>
        /// FAX対応
        /// </summary>
        public class OID_FaxSupport : BooleanMIBQueryObject
        {   // OID_FaxSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.2.101.2.1.1")
            {
                // Scalar boolean using the inherited reading.
                this.OidType = PredefinedOidType.OID_FaxSupport;
            }
        }

        /// <summary>
        /// FAXの受信モード
        /// </summary>
        public class OID_FaxCurrentReceiveMode : IntegerMIBQueryObject
        {   // OID_FaxCurrentReceiveMode
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxCurrentReceiveMode()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.7")
            {
                // Scalar integer, returned unmapped.
                this.OidType = PredefinedOidType.OID_FaxCurrentReceiveMode;
            }
        }

        /// <summary>
        /// FAXの受信メモリサイズ(件)
        /// </summary>
        public class OID_FaxMaxMemoryCount : IntegerMIBQueryObject
        {   // OID_FaxMaxMemoryCount
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxMaxMemoryCount()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.1")
            {
                // Scalar integer count.
                this.OidType = PredefinedOidType.OID_FaxMaxMemoryCount;
            }
        }

        /// <summary>
        /// FAXが対応している受信モード(集合型)
        /// </summary>
        public class OID_FaxReceiveModeSupport : IntegerArraysMIBQueryObject
        {   // OID_FaxReceiveModeSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxReceiveModeSupport()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.6.1.2", 5)
            {
                // Table of five entries. EndQuery below collects every integer reply and never
                // ends the loop early, so all five are requested.
                this.OidType = PredefinedOidType.OID_FaxReceiveModeSupport;
            }

            /// <summary>
            /// OIDから値取得処理
            /// </summary>
            /// <param name="result">OIDからの取得結果</param>
            /// <returns>OIDからの値取得結果成否</returns>
            internal override bool EndQuery(Norvirex.Common.DeviceControl.BrSnmpResult result)
            {
                if (result.Results.Count > 0)
                {
                    BrAsn1Integer o = result.Results[0].Value as BrAsn1Integer;
                    if (o != null)
                    {
                        // The first integer reply creates a success result that later entries
                        // append to.
                        if (mResult == null)
                        {
                            mResult = new Norvirex.Common.DeviceControl.BrSnmpResult()
                            {
                                State = BrSnmpResult.SnmpState.SuccessRequest
                            };
                        }
                        // The entry's own MIB is kept with each collected value.
                        BrMIB availableMIB = result.Results[0].Key;
                        mResult.Results.Add(
                            new System.Collections.Generic.KeyValuePair<BrMIB, BrAsn1Node>(availableMIB, o));
                    }
                }
                // Always false, so all five entries are requested. With no integer replies,
                // mResult stays null and GetValue returns null.
                return false;
            }
        }
        /// <summary>
        /// 装置状態コード
        /// </summary>
        public class OID_DeviceStatusCode : IntegerMIBQueryObject
        {   // OID_DeviceStatusCode
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_DeviceStatusCode()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.6")
            {
                // Scalar integer, returned unmapped.
                this.OidType = PredefinedOidType.OID_DeviceStatusCode;
            }
        }

        /// <summary>
        /// 端末装置状態のタイプ列挙
        /// </summary>
        public class OID_DeviceStatusType : IntegerMIBQueryObject
        {   // OID_DeviceStatusType
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_DeviceStatusType()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.25.3.2.1.5.1")
            {
                // Table-entry integer: one request to the OID exactly as written.
                this.OidType = PredefinedOidType.OID_DeviceStatusType;
            }
        }

        /// <summary>
        /// 装置状態のディスプレイ表示テキスト
        /// </summary>
        public class OID_DeviceStatusDisplayText : StringMIBQueryObject
        {   // OID_DeviceStatusDisplayText
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_DeviceStatusDisplayText()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.16.5.1.2.1.1")
            {
                // Table-entry string decoded with the batch character set.
                this.OidType = PredefinedOidType.OID_DeviceStatusDisplayText;
            }
        }

        /// <summary>
        /// コピースキャン対応
        /// </summary>
        public class OID_ScanCopyScanSupport : BooleanMIBQueryObject
        {   // OID_ScanCopyScanSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_ScanCopyScanSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.65.1")
            {
                // Scalar boolean using the inherited reading.
                this.OidType = PredefinedOidType.OID_ScanCopyScanSupport;
            }
        }

        /// <summary>
        /// スキャンコピープリント対応
        /// </summary>
        public class OID_PrintCopyPrintSupport : BooleanMIBQueryObject
        {   // OID_PrintCopyPrintSupport
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrintCopyPrintSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.65.2")
            {
                // Scalar boolean using the inherited reading.
                this.OidType = PredefinedOidType.OID_PrintCopyPrintSupport;
            }
        }

        /// <summary>
        /// ベンダー名
        /// </summary>
        public class OID_VendorName : StringMIBQueryObject
        {   // OID_VendorName
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_VendorName()
                : base(MIBQueryType.Scalar, "1.3.6.1.2.1.1.1")
            {
                // Scalar string whose GetValue below returns only the first word of the reply.
                this.OidType = PredefinedOidType.OID_VendorName;
            }

            /// <summary>
            /// 値の取り出し処理
            /// </summary>
            /// <returns>機能対応</returns>
            public override string GetValue()
            {
                // Without a successful, evaluated reply the result is null.
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var o = mResult.Results[0].Value as BrAsn1OctetString;
                    if (o != null)
                    {
                        // 先頭から半角スペースまでを返す
                        var value = o.GetStringValue();
                        // Example: "Abc Model" gives index 3 and returns "Abc". Text with no space
                        // gives -1, and text starting with a space gives 0; both fall through to
                        // an empty string.
                        var index = value.IndexOf(" ");
                        if (index > 0)
                        {
                            return value.Substring(0, index).Trim();
                        }
                    }
                    // An evaluated reply with no usable first word returns an empty string,
                    // distinct from the null returned when there was no successful reply.
                    return "";
                }
                return null;
            }
        }

        /// <summary>
        /// ローカライズキャラクタセット
        /// </summary>
        public class OID_LocalizationCharacterSet : IntegerMIBQueryObject
        {   // OID_LocalizationCharacterSet
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_LocalizationCharacterSet()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.7.1.1.4.1")
            {
                // Table entry. When a batch contains string queries, EvaluateOIDs queries a
                // separate instance before the main loop.
                this.OidType = PredefinedOidType.OID_LocalizationCharacterSet;
            }

            /// <summary>
            /// キャラクタセットの取得
            /// </summary>
            /// <returns>取得したキャラクタセット</returns>
            public BrCharacterSet GetCharSet()
            {
                // GetValue returns null unless the reply succeeded and was an integer.
                int? charSet = GetValue();
                // INVALID_INT is treated like a missing value.
                if (charSet != null && charSet.Value != INVALID_INT)
                {
                    // The integer is cast straight to BrCharacterSet, with no check that it names
                    // a defined member.
                    return (BrCharacterSet)charSet.Value;
                }
                // UTF-8 is the fallback for any missing or unusable reply.
                return BrCharacterSet.UTF8;
            }
        }

        /// <summary>
        /// ファックス用STIDタイプ
        /// </summary>
        public class OID_FaxStationIDType : IntegerArraysMIBQueryObject
        {   // OID_FaxStationIDType
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxStationIDType()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.68.1.1.2", 3)
            {
                // Table of three entries that keeps the inherited EndQuery, which accepts the
                // first reply that reaches it and ends the entry loop, so only the .1 entry is
                // requested.
                this.OidType = PredefinedOidType.OID_FaxStationIDType;
            }
        }

        /// <summary>
        /// ファックス用STID
        /// </summary>
        public class OID_FaxStationID : StringArraysMIBQueryObject
        {   // OID_FaxStationID
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxStationID()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.68.1.1.3", 3)
            {
                // Same three-entry table shape as the type query. The inherited
                // StringArraysMIBQueryObject.GetValue lists the octet strings held in the stored
                // result.
                this.OidType = PredefinedOidType.OID_FaxStationID;
            }
        }

        /// <summary>
        /// コード抑止機能が常時有効か
        /// </summary>
        public class OID_FaxDialPrefixMode : IntegerMIBQueryObject
        {   // OID_FaxDialPrefixMode
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxDialPrefixMode()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.67.1.0")
            {
                // Scalar integer, returned unmapped.
                this.OidType = PredefinedOidType.OID_FaxDialPrefixMode;
            }
        }

        /// <summary>
        /// コード抑止する番号
        /// </summary>
        public class OID_FaxDialPrefixNumber : StringMIBQueryObject
        {   // OID_FaxDialPrefixNumber
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxDialPrefixNumber()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.67.2.0")
            {
                // Scalar string decoded with the batch character set.
                this.OidType = PredefinedOidType.OID_FaxDialPrefixNumber;
            }
        }

        /// <summary>
        /// 受信された文書の件数
        /// </summary>
        public class OID_FaxMemoryReceiveCount : IntegerMIBQueryObject
        {   // OID_FaxMemoryReceiveCount
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxMemoryReceiveCount()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.2")
            {
                // Scalar integer count.
                this.OidType = PredefinedOidType.OID_FaxMemoryReceiveCount;
            }
        }

        /// <summary>
        /// FAXメモリ受信:予備件数に到達
        /// </summary>
        public class OID_FaxMemoryReceiveNearFullCount : IntegerMIBQueryObject
        {   // OID_FaxMemoryReceiveNearFullCount
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxMemoryReceiveNearFullCount()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.3")
            {
                // Scalar integer count.
                this.OidType = PredefinedOidType.OID_FaxMemoryReceiveNearFullCount;
            }
        }

        /// <summary>
        /// FAXメモリ受信:メモリが一杯
        /// </summary>
        public class OID_FaxMemoryReceiveMemoryFull : BooleanMIBQueryObject
        {   // OID_FaxMemoryReceiveMemoryFull
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxMemoryReceiveMemoryFull()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.4")
            {
                // Scalar boolean using the inherited reading.
                this.OidType = PredefinedOidType.OID_FaxMemoryReceiveMemoryFull;
            }
        }

        /// <summary>
        /// FAXメモリ受信:新着件数
        /// </summary>
        public class OID_FaxNewMemoryReceiveCount : IntegerMIBQueryObject
        {   // OID_FaxNewMemoryReceiveCount
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FaxNewMemoryReceiveCount()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.5")
            {
                // Scalar integer; the count comes back unmapped.
                this.OidType = PredefinedOidType.OID_FaxMemoryReceiveNearFullCount;
            }
        }

        /// <summary>
        /// ファームウェアのバージョン
        /// </summary>
        public class OID_FirmwareVersionBase : StringMIBQueryObject
        {   // OID_FirmwareVersion
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_FirmwareVersionBase(int index)
                : base(MIBQueryType.TableEntry,
                "1.3.6.1.4.1.2435.2.4.3.99.3.1.6.1.2." + index.ToString())
            {
                // Table entry whose last arc is the caller's index; for example, index 3 gives an
                // OID ending in .1.2.3. All instances share one key, so in the container's results
                // each evaluated instance replaces the previous one.
                this.OidType = PredefinedOidType.OID_FirmwareVersion;
            }
        }
        /// <summary>
        /// プリントマーカーカラーアントナント
        /// </summary>
        public class OID_PrtMarkerColorant : StringMIBQueryObject
        {   // OID_PrtMarkerColorant
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrtMarkerColorant(int index)
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.12.1.1.4.1." + index.ToString())
            {
                // The index is appended the same way, selecting one row. Instances share one
                // results key.
                this.OidType = PredefinedOidType.OID_PrtMarkerColorant;
            }
        }

        /// <summary>
        /// 消耗品の情報
        /// </summary>
        public class OID_BrInfoManintenance : ByteArraysMIBQueryObject
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_BrInfoManintenance()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.8.0")
            {
                // Table entry taken exactly as written, so the request goes to this OID with no
                // arc added. The reply is returned as raw bytes.
                this.OidType = PredefinedOidType.OID_BrInfoManintenance;
            }
        }

        /// <summary>
        /// 消耗品の情報2
        /// </summary>
        public class OID_BrInfoManintenance2 : ByteArraysMIBQueryObject
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_BrInfoManintenance2()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.78.0")
            {
                // Same handling as OID_BrInfoManintenance, for a different OID.
                this.OidType = PredefinedOidType.OID_BrInfoManintenance2;
            }
        }

        /// <summary>
        /// 端末装置のアラート説明
        /// </summary>
        public class OID_PrtAlertDescription : StringMIBQueryObject
        {   // OID_PrtAlertDescription
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrtAlertDescription()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.18.1.1.8.1.1")
            {
                // String reading of the alert description, decoded with the batch character set.
                this.OidType = PredefinedOidType.OID_PrtAlertDescription;
            }
        }

        /// <summary>
        /// スキャン種別
        /// </summary>
        public class OID_BrScanCountType : IntegerMIBQueryObject
        {   // OID_BrScanCountType
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_BrScanCountType(int index)
                : base(MIBQueryType.TableEntry,
                       "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.54.2.2.1.2." + index.ToString())
            {
                // The index is appended as the last arc, selecting the row whose integer is read.
                this.OidType = PredefinedOidType.OID_BrScanCountType;
            }
        }

        /// <summary>
        /// スキャン件数
        /// </summary>
        public class OID_BrScanCountCounter : IntegerMIBQueryObject
        {   // OID_BrScanCountCounter
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="scanSource">スキャンソース</param>
            public OID_BrScanCountCounter(int scanSource)
                : base(MIBQueryType.TableEntry,
                       "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.54.2.2.1.3." + scanSource.ToString())
            {
                // scanSource is appended as the last arc, selecting the row whose counter is read.
                this.OidType = PredefinedOidType.OID_BrScanCountCounter;
            }
        }
        /// <summary>
        /// ローカライゼーション区切り値
        /// </summary>
        public class OID_PrtGeneralCurrentLocalization : IntegerMIBQueryObject
        {   // OID_PrtGeneralCurrentLocalization
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrtGeneralCurrentLocalization()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.5.1.1.2.1")
            {
                // Table entry for row 1; the integer is returned as sent.
                this.OidType = PredefinedOidType.OID_PrtGeneralCurrentLocalization;
            }
        }

        /// <summary>
        /// ローカライゼーションキャラクタセット
        /// </summary>
        public class OID_PrtLocalizationCharacterSet : IntegerMIBQueryObject
        {   // OID_PrtLocalizationCharacterSet
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrtLocalizationCharacterSet(int index)
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.7.1.1.4.1." + index.ToString())
            {
                // Same column as OID_LocalizationCharacterSet, but with a row chosen by the caller
                // instead of row 1. It does not feed EvaluateOIDs' own choice of character set.
                this.OidType = PredefinedOidType.OID_PrtLocalizationCharacterSet;
            }
        }

        /// <summary>
        /// 端末装置のアラート説明
        /// </summary>
        public class OID_PrtAlertDescriptionByteArray : ByteArraysMIBQueryObject
        {   // OID_PrtAlertDescriptionByteArray
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public OID_PrtAlertDescriptionByteArray()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.18.1.1.8.1.1")
            {
                // Same OID as OID_PrtAlertDescription, read as raw bytes. As a byte query, it does
                // not trigger the character-set request.
                this.OidType = PredefinedOidType.OID_PrtAlertDescriptionByteArray;
            }
        }
    }
}
