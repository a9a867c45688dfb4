/*
 * Describes device properties as SNMP GET queries and runs them through a BrSnmpClient. Each
 * MIBQueryObject holds one OID in one of three shapes: a scalar with ".0" appended, a single table
 * entry, or a table expanded into numbered rows. Typed subclasses turn the stored BrSnmpResult
 * into a string, boolean, integer, byte array or list. EvaluateOIDs sends one request per entry,
 * stamps each result with the device character set and records it in _results by OidType. It then
 * passes the result to the object's EndQuery, which decides whether more rows are needed, while
 * CanQuery lets an object depend on earlier results.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Norvirex.Common.Device;
using System.Linq;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// OID is short number corresponding to a specific control in the device.
    /// In this structure, we consider those supported for eMaintenance,EDPC 
    /// </summary>
    public class BrOID    
    {
        /// <summary>
        /// Request identifier for every GetRequest built here. It starts at 0 and is
        /// post-incremented by both EvaluateOIDs and GetDeviceCharacterSet, so ids keep rising
        /// across calls on one instance.
        /// </summary>
        int RequestID;
        /// <summary>
        /// Transport for every request; set once by the constructor, which rejects null.
        /// </summary>
        BrSnmpClient _client;

        /// <summary>
        /// Throws ArgumentNullException for a null client before any state is created. _results
        /// starts empty and nothing in this class clears it later, so stored responses build up
        /// over the lifetime of the instance.
        /// </summary>
        public BrOID(BrSnmpClient client)
        {
            if (client == null) throw new ArgumentNullException();
            _client = client;
            _results = new Dictionary<PredefinedOidType, BrSnmpResult>();
        }
        /// <summary>
        /// Key for results in _results and the value each query class assigns to OidType in its
        /// constructor. OID_PrintColor uses it to find the engine type response. The members carry
        /// explicit values that run without gaps from 0 to 113.
        /// </summary>
        public enum PredefinedOidType
        {
            OID_SerialNumber = 0,
            OID_VendorID = 1 ,
            OID_StatusDisplay = 2,
            OID_InterfaceMacAddress=3,
            OID_ModelName = 4,
            OID_NodeName=5,
            OID_LanMac = 6,
            OID_WlanMac = 7,
            OID_WidiMac = 8,
            OID_Location = 9,
            OID_Contact = 10,
            OID_IPAddress = 11,
            OID_PrintEngineType = 12,
            OID_PrintColor = 13,
            OID_PrintDuplex = 14,
            OID_PrintPSSupport = 15,
            OID_PrintHBPSupport = 16,
            OID_PrintBrCommonPDLSupport = 17,
            OID_PrintBrCommonPDLAutoRotate = 18,
            OID_PrintPapersSupport = 19,
            OID_PrintPaperFeedingTraysSupport = 20,
            OID_ScanSupport = 21,
            OID_ScanMultiFeed = 22,
            OID_ScanDuplex = 23,
            OID_ScanSkewAdjust = 24,
            OID_ScanProtocol = 25,
            OID_ScanAutoCrop = 26,
            OID_ScanCarrierSheet = 27,
            OID_ScanMainResMax = 28,
            OID_ScanColor = 29,
            OID_ScanColorType = 30,
            OID_ScanDetectJam = 31,
            OID_ScanADFFrontWidthMax = 32,
            OID_ScanADFFrontWidthMin = 33,
            OID_ScanADFFrontHeightMax = 34,
            OID_ScanADFFrontHeightMin = 35,
            OID_ScanADFBackWidthMax = 36,
            OID_ScanADFBackWidthMin = 37,
            OID_ScanADFBackHeightMax = 38,
            OID_ScanADFBackHeightMin = 39,
            OID_ScanAutoDocumentSizeFormedSupport = 40,
            OID_ScanAutoDocumentSizeUnformedSupport = 41,
            OID_ScanCornerScanSupport = 42,
            OID_ScanCornerScanExcessSizeTop = 43,
            OID_ScanCornerScanExcessSizeBottom = 44,
            OID_ScanCornerScanExcessSizeLeft = 45,
            OID_ScanCornerScanExcessSizeRight = 46,
            OID_ScanFlatbedWidthMax = 47,
            OID_ScanFlatbedHeightMax = 48,
            OID_ScanLongDocumentSupport = 49,
            OID_ScanLongDocumentMax = 50,
            OID_PhoenixSupport = 51,
            OID_PhoenixEnabled = 52,
            OID_PhoenixVersion = 53,
            OID_FaxSupport = 54,
            OID_FaxCurrentReceiveMode = 55,
            OID_FaxMaxMemoryCount = 56,
            OID_FaxReceiveModeSupport = 57,
            OID_FaxReceiveModePrint = 58,
            OID_FaxReceiveModeStorage = 59,
            OID_FaxReceiveModeStoragePrint = 60,
            OID_FaxReceiveModeCache = 61,
            OID_FaxReceiveModeCachePrint = 62,
            OID_DeviceStatusCode = 63,
            OID_DeviceStatusType = 64,
            OID_DeviceStatusDisplayText = 65,
            OID_ScanCopyScanSupport = 66,
            OID_PrintCopyPrintSupport = 67,

            OID_VendorName  = 68,
            OID_DeviceID = 69,
            OID_Custom = 70,
            OID_LocalizationCharacterSet = 71,

            OID_FaxStationIDType = 72,
            OID_FaxStationID  = 73,
            OID_FaxDialPrefixMode = 74,
            OID_FaxDialPrefixNumber = 75,
            OID_FaxMemoryReceiveCount = 76,
            OID_FaxMemoryReceiveNearFullCount = 77,
            OID_FaxMemoryReceiveMemoryFull = 78,
            OID_FaxNewMemoryReceiveCount = 79,
            OID_PrintIPrintInfo = 80,
            OID_DeviceNegoticationGetChallenge = 81,
            OID_DeviceNegotiationEncryptVer = 82,
            OID_DeviceNegotiationPasswordChangeVer = 83,
            OID_PasswordVerify = 84,
            OID_Password = 85,
            OID_DeviceNegotiationConfirmPassword = 86,
            OID_GeneralCurrentLocalization = 87,
            OID_RTCSupport = 88,
            OID_JsonSchema = 89,
            OID_FirmwareDescription = 90,
            OID_BrBOCLongPin = 91,
            OID_BrMySoraClientEnable = 92,
            OID_BrMySoraClientStatus = 93,
            OID_BrMySoraClientSupported = 94,
            OID_PrintLabelPrintSupport = 95,
            OID_PrintLabelPrintFormat = 96,
            OID_FirmwareRomSubVersion = 97,
            OID_PCAppWorkflowSupport = 98,
            OID_MediaColDatabaseCount = 99,
            OID_MediaColDatabaseKey = 100,
            OID_MediaColDatabaseSizeXDimension = 101,
            OID_MediaColDatabaseSizeYDimension = 102,
            OID_MediaColDatabaseSourceFeedDirection = 103,
            OID_MediaColDatabaseSourceFeedOrientation = 104,
            OID_CapablityLandscapePaperCount = 105,
            OID_CapablityLandscapePaperIndex = 106,
            OID_CapablityLandscapePaperName = 107,
            OID_PrinterPageRotateCommandSuppress = 108,
            OID_PhoenixCapabilityType = 109,
            OID_PhoenixCapabilityStatus = 110,
            OID_BOCEnable = 111,
            OID_BOCSupport = 112,
            OID_BOCOPEEnable = 113,
        }

        /// <summary>
        ///  Data structure for OID, its SNMP Response, and Response Data
        /// </summary>
        public class MIBQueryObject
        {
            /// <summary>
            /// Selects how the constructor builds Mib and Entries. Table is the only kind whose
            /// Entries list does not contain the object itself.
            /// </summary>
            protected enum MIBQueryType
            {
                Scalar,
                TableEntry,
                Table
            }
          
            /// <summary>
            /// Entries that EvaluateOIDs sends requests for. For Scalar and TableEntry it holds
            /// only this object; for Table it holds one child per row. Row objects built by the
            /// parent constructor leave it null, which is harmless because EvaluateOIDs walks only
            /// the Entries of top-level objects.
            /// </summary>
            public List<MIBQueryObject> Entries { get; private set; }
            /// <summary>
            /// Key under which EvaluateOIDs stores this object's latest raw response in _results.
            /// It is assigned by each concrete constructor after the base constructor has finished.
            /// </summary>
            public PredefinedOidType OidType { get; protected set; }

            /// <summary>
            /// OID that a request asks for. For a Table it is only the column prefix and is never
            /// sent itself; the children's Mib values are sent instead.
            /// </summary>
            public BrMIB Mib { get; protected set; }
            protected MIBQueryType MibType { get; private set; }



            /// <summary>
            /// For Scalar, ".0" is appended, so "1.3.6.1.2.1.1.6" is requested as
            /// "1.3.6.1.2.1.1.6.0". TableEntry keeps the string exactly as given. Table starts with
            /// an empty Entries list that the row constructor below fills.
            /// </summary>
            protected MIBQueryObject(MIBQueryType m, string o)
            {
                MibType = m;
                if (MibType == MIBQueryType.Table)
                {
                    Entries = new List<MIBQueryObject>();
                    Mib = new BrMIB(o);
                }
                else
                {
                    // The object is its own single entry, so EvaluateOIDs sends exactly one
                    // request for it and passes the response to its own EndQuery.
                    Entries = new List<MIBQueryObject>(new [] { this});
                    if (MibType == MIBQueryType.Scalar)
                    {
                        Mib = new BrMIB(o + ".0");
                    }
                    else
                    {
                        Mib = new BrMIB(o);
                    }
                }
            }

            /// <summary>
            /// In tables, each row has OID whose minimum number is 1.
            /// </summary>
            protected MIBQueryObject(string oid, int tableCount)
                : this(MIBQueryType.Table, oid)
            {
                // Rows are numbered from 1 to tableCount inclusive, so tableCount 3 with oid "X"
                // gives X.1, X.2 and X.3. A tableCount of 0 or less adds no rows: EvaluateOIDs
                // then sends nothing for this object and mResult stays null.
                for (int i = 1; i < tableCount + 1; i++)
                {
                    string child = oid + "." + i.ToString();
                    // Each child only holds the Mib for its row. The response for that row goes to
                    // the parent's EndQuery, not to the child.
                    Entries.Add(new MIBQueryObject(child  , this));
                }
            }
            /// <summary>
            /// Specialized constructor for entry inside "Table"
            /// </summary>
            protected MIBQueryObject(string o, MIBQueryObject parent)
            {
                // Row objects get no Entries list. Their CanQuery, EndQuery and result fields are
                // never used by EvaluateOIDs, which drives everything through the parent.
                _parent = parent;
                MibType = MIBQueryType.TableEntry;
                OidType = _parent.OidType;
                Mib = new BrMIB(o);
            }
            /// <summary>
            /// Read only by the row constructor above, to copy OidType.
            /// </summary>
            private MIBQueryObject _parent;
            /// <summary>
            /// Called before Request sent, to prepare BrMIB for request.
            /// </summary>
            internal virtual void InitializeQuery()
            {
                // Clearing the previous result matters for objects reused across EvaluateOIDs
                // calls. Array objects accumulate rows into mResult and would otherwise append to
                // the rows of an old run.
                mResult = null;
            }
            /// <summary>
            /// Outcome of the last query, null until EndQuery runs. Base EndQuery replaces it with
            /// each response, array objects build their own accumulated copy, and the tray objects
            /// may swap in a synthesized success result.
            /// </summary>
            protected BrSnmpResult mResult;

            /// <summary>
            /// Consulted by EvaluateOIDs before every entry and given the running BrOID, so an
            /// override can read responses already stored in _results. Returning false skips that
            /// entry's request but does not stop the loop over later entries.
            /// </summary>
            internal virtual bool CanQuery(BrOID container)
            {
                return true;
            }
            /// <summary>
            ///  Analyzes the result of SnmpRequest procedure.  Call it once for each physicap query.
            /// </summary>
            /// <returns> true if no more request needed.</returns>
            internal virtual bool EndQuery(BrSnmpResult result)
            {
                // Keeps only the latest response and returns true, so EvaluateOIDs stops after the
                // first entry. A Table object relying on this base behaviour would only ever have
                // row 1 requested.
                mResult = result; return true;
            }

            /// <summary>
            /// NoSuchName counts as evaluated, since the device did answer. The typed GetValue
            /// methods still return null in that case because they also require SuccessRequest. Any
            /// other state, or no result at all, is not evaluated.
            /// </summary>
            public bool IsEvaluated()
            {
                if (mResult != null)
                {
                    if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest || mResult.State == BrSnmpResult.SnmpState.ErrorRequestNoSuchName)
                    {
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// Returns the stored result object itself. It is null before evaluation and may be a
            /// synthesized result for the tray objects.
            /// </summary>
            public BrSnmpResult GetSnmpResult()
            {
                return mResult;
            }
        }
        /// <summary>
        /// Send message for each OID
        /// </summary>
        public virtual void EvaluateOIDs(List<MIBQueryObject> oids, int timeout, int tryCount)
        {
            // Three preparation steps run before any request: locate OID_PrintColor, note whether
            // OID_PrintEngineType is already listed, and decide whether text values will need the
            // device character set.
            bool shouldGetCharacterSet = false;
            int printColorIndex = -1;
            bool shouldAddPrintEngineTypeQuery = true;
            // If several OID_PrintColor objects are listed, printColorIndex ends up at the last
            // one.
            for(int i = 0; i < oids.Count; i++)
            {
                if (oids[i].OidType == PredefinedOidType.OID_PrintColor)
                {
                    printColorIndex = i;
                }
                else if (oids[i].OidType == PredefinedOidType.OID_PrintEngineType) // if we found a PrintEngineType OID in the list, we do not need to add it
                {
                    shouldAddPrintEngineTypeQuery = false;
                }
                // Only objects derived from StringMIBQueryObject or StringArraysMIBQueryObject
                // trigger the character set lookup. Other classes that decode text, such as the
                // tray objects and OID_PrintHBPSupport, get the UTF8 default unless one of those
                // string classes is also in the list.
                if(!shouldGetCharacterSet && 
                    (oids[i] is StringMIBQueryObject ||
                     oids[i] is StringArraysMIBQueryObject))
                {
                    shouldGetCharacterSet = true;
                }
            }
            // The engine type query is inserted directly before OID_PrintColor, so its response is
            // already in _results when OID_PrintColor.CanQuery runs. The insert changes the
            // caller's list: [ModelName, PrintColor] becomes [ModelName, PrintEngineType,
            // PrintColor]. Nothing is inserted when OID_PrintEngineType is already listed, even if
            // it comes after OID_PrintColor.
            if (printColorIndex >= 0 && shouldAddPrintEngineTypeQuery)
            {
                oids.Insert(printColorIndex, new OID_PrintEngineType());
            }
            // UTF8 is used when no string query is present or when the lookup fails. The lookup
            // costs up to two extra requests, and these consume request ids before the main loop
            // starts.
            var charSet = BrCharacterSet.UTF8;
            if (shouldGetCharacterSet)
            {
                charSet = GetDeviceCharacterSet(timeout, tryCount);
            }

            foreach (MIBQueryObject oid in oids)
            {
                // Reset before the first entry so state from an earlier run does not leak into
                // this one. The tray objects also rebuild their candidate names here.
                oid.InitializeQuery();
                foreach (var entry in oid.Entries)
                {
                    // CanQuery and EndQuery are always called on the top-level object, while the
                    // request uses the Mib of the current row. A Table's row objects never see
                    // their own responses.
                    if (oid.CanQuery(this))
                    {
                        // RequestID is post-incremented, so the first request of a fresh BrOID
                        // carries id 0.
                        BrSnmpRequest request = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.GetRequest, RequestID++, 0, "public");
                        var mib = entry.Mib;
                        request.AddVarbind(mib);
                        var result = _client.RequestGet(request, timeout, tryCount);
                        // The character set is stamped on the response before EndQuery runs,
                        // because string decoding in EndQuery and GetValue reads it from the
                        // result.
                        result.CharSet = charSet;
                        // Every row writes to the same key. After a Table object finishes,
                        // _results therefore holds the response for the last row requested, not an
                        // accumulated set.
                        _results[oid.OidType] = result;
                        // When EndQuery returns true the remaining rows of this object are
                        // skipped; for example, OID_PrintDuplex stops at the first row reporting
                        // duplex. Array objects always return false, so every row is requested.
                        if (oid.EndQuery(result))
                        {
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Latest raw response per OidType, shared by all queries within and across EvaluateOIDs
        /// calls and read by OID_PrintColor.CanQuery. Objects that report the same OidType share
        /// one slot, and the last write wins.
        /// </summary>
        Dictionary<PredefinedOidType, BrSnmpResult> _results;


        /// <summary>
        /// Retrieve the corresponding character code depending on the value obtained from OID_GeneralCurrentLocalization
        /// </summary>
        public BrCharacterSet GetDeviceCharacterSet(int timeout, int tryCount)
        {
            // Two chained lookups: first the current localization index from
            // OID_GeneralCurrentLocalization, then the character set stored at that index. Any
            // failure along the way yields UTF8.
            var localizationObj = new OID_GeneralCurrentLocalization();
            BrSnmpRequest request = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.GetRequest, RequestID++, 0, "public");
            request.AddVarbind(localizationObj.Mib);
            var result = _client.RequestGet(request, timeout, tryCount);
            // The query objects are new, so no InitializeQuery is needed. EndQuery always returns
            // true for these integer objects, and IsEvaluated rejects error states. A NoSuchName
            // answer passes IsEvaluated, but GetValue then returns null and the method ends at
            // UTF8.
            if (localizationObj.EndQuery(result) && localizationObj.IsEvaluated())
            {
                var localizationValue = localizationObj.GetValue();
                if (localizationValue != null)
                {
                    // The index becomes the final OID component, so index 3 gives
                    // "1.3.6.1.2.1.43.7.1.1.4.1.3".
                    var characterSetObj = new OID_LocalizationCharacterSet(localizationValue.Value);
                    BrSnmpRequest request2 = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.GetRequest, RequestID++, 0, "public");
                    request2.AddVarbind(characterSetObj.Mib);
                    // Neither of these two responses is recorded in _results, and neither has its
                    // CharSet set.
                    var result2 = _client.RequestGet(request2, timeout, tryCount);
                    if (characterSetObj.EndQuery(result2) && characterSetObj.IsEvaluated())
                    {
                        // GetCharSet falls back to UTF8 by itself when the value is INVALID_INT.
                        return characterSetObj.GetCharSet();
                    }
                }
            }
            return BrCharacterSet.UTF8;
        }
        //=== Helper classes to handle different types of returned Var Binds

        /// <summary>
        /// Returned Var Bind is String
        /// </summary>
        public class StringMIBQueryObject : MIBQueryObject
        {
            /// <summary>
            /// Adds only a typed reader; request handling is the base behaviour, so a scalar or
            /// single entry is read once and the walk stops.
            /// </summary>
            protected StringMIBQueryObject(MIBQueryType m, string o) : base(m, o) { }
            protected StringMIBQueryObject(string oid, int tableCount) : base(oid, tableCount) { }

            public virtual string GetValue()
            {
                // Reads the first varbind only and decodes it with the character set that
                // EvaluateOIDs stamped on the result. Returns null for NoSuchName, any error
                // state, no evaluation yet, or a value that is not an octet string.
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var entry = mResult.Results[0];
                    var nd = entry.Value as BrAsn1OctetString;
                    if (nd != null)
                    {
                        return nd.GetStringValue(mResult.CharSet);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returned Var Bind is Boolean
        /// </summary>
        public class BooleanMIBQueryObject : MIBQueryObject
        {
            protected BooleanMIBQueryObject(MIBQueryType m, string o) : base(m, o) { }
            protected BooleanMIBQueryObject(string oid, int tableCount) : base(oid, tableCount) { }

            public virtual bool? GetValue()
            {
                // An integer of exactly 1 gives true and any other integer gives false, so 2 reads
                // as false. A non-integer value or an unsuccessful query gives null.
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var entry = mResult.Results[0];
                    var nd = entry.Value as BrAsn1Integer;
                    if (nd != null)
                    {
                        return nd.GetValue() == 1;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returned Var Bind is Integer
        /// </summary>
        public class IntegerMIBQueryObject : MIBQueryObject
        {
            /// <summary>
            /// GetValue never produces this value. OID_LocalizationCharacterSet.GetCharSet compares
            /// against it and treats it as invalid.
            /// </summary>
            public const int INVALID_INT = Int32.MaxValue;
            protected IntegerMIBQueryObject(MIBQueryType m, string o) : base(m, o) { }
            protected IntegerMIBQueryObject(string oid, int tableCount) : base(oid, tableCount) { }

            public virtual int? GetValue()
            {
                // Returns the raw integer of the first varbind, or null when the query did not
                // succeed or the value is not an integer.
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var entry = mResult.Results[0];
                    var nd = entry.Value as BrAsn1Integer;
                    if (nd != null)
                    {
                        return nd.GetValue();
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returned Var Binds are a table of values
        /// </summary>
        public abstract class ArraysMIBQueryObject<T> : MIBQueryObject
        {
            private readonly int tableCount;
            protected ArraysMIBQueryObject(MIBQueryType m, string o, int tableCount) : base(m, o)
            {
                this.tableCount = tableCount;
            }
            protected ArraysMIBQueryObject(string oid, int tableCount) : base(oid, tableCount)
            {
                this.tableCount = tableCount;
            }

            /// <summary>
            /// Builds a new list on each call from the accumulated rows, in request order. Rows
            /// whose value does not convert are skipped, so the list can be shorter than the row
            /// count and positions need not match row numbers. For example, rows 1 to 3 where row 2
            /// has the wrong type give a two-element list.
            /// </summary>
            public virtual List<T> GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    List<T> retValue = new List<T>();
                    foreach (var entry in mResult.Results)
                    {
                        var nd = GetValueFromNode(entry.Value);
                        if (nd.Item1)
                        {
                            retValue.Add(nd.Item2);
                        }
                    }
                    return retValue;
                }
                return null;
            }

            /// <summary>
            /// Returns (true, value) when the node has the expected type, otherwise (false,
            /// default).
            /// </summary>
            protected abstract Tuple<bool, T> GetValueFromNode(BrAsn1Node node);

            /// <summary>
            /// Only the base reset runs, so the next EndQuery starts a fresh accumulated result.
            /// </summary>
            internal override void InitializeQuery()
            {
                base.InitializeQuery();
            }

            internal override bool EndQuery(BrSnmpResult result)
            {
                // The first row's response creates the accumulated result, copying its state and
                // character set but none of its varbinds.
                if (mResult == null)
                {
                    mResult = new BrSnmpResult(){State = result.State, CharSet = result.CharSet};
                }
                // Later rows can only downgrade the state: an error state on any row replaces it,
                // so one failed row makes GetValue return null for the whole set. SuccessRequest
                // and NoSuchName on later rows leave it alone. If row 1 answered NoSuchName, the
                // state stays that way and GetValue returns null even when later rows succeed.
                if (result.State != BrSnmpResult.SnmpState.ErrorRequestNoSuchName && result.State != BrSnmpResult.SnmpState.SuccessRequest)
                {
                    mResult.State = result.State;
                }
                // Only the first varbind of each response is kept.
                if (result.Results.Count > 0)
                {
                    mResult.Results.Add(new KeyValuePair<BrMIB, BrAsn1Node>(result.Results[0].Key, result.Results[0].Value));
                }
                // Always false, so EvaluateOIDs requests every row of the table.
                return false;
            }
        }

        public class StringArraysMIBQueryObject : ArraysMIBQueryObject<string>
        {
            protected StringArraysMIBQueryObject(MIBQueryType m, string o, int tableCount) : base(m, o, tableCount) { }
            protected StringArraysMIBQueryObject(string oid, int tableCount) : base(oid, tableCount) { }

            protected override Tuple<bool, string> GetValueFromNode(BrAsn1Node node)
            {
                // A node that is not an octet string, or a missing accumulated result, is reported
                // as not convertible and left out of GetValue's list.
                var nd = node as BrAsn1OctetString;
                if (nd == null || mResult == null)
                {
                    return new Tuple<bool, string>(false, null);
                }
                return new Tuple<bool, string>(true, nd.GetStringValue(GetCharacterSet()));
            }

            /// <summary>
            /// Virtual so a subclass can decode with a different character set. By default it uses
            /// the one copied from the first row's response.
            /// </summary>
            protected virtual BrCharacterSet GetCharacterSet()
            {
                return mResult.CharSet;
            }
        }

        public class IntegerArraysMIBQueryObject : ArraysMIBQueryObject<int>
        {
            /// <summary>
            /// Internal constructor, so outside the assembly this class is reached only through its
            /// derived query classes.
            /// </summary>
            internal IntegerArraysMIBQueryObject(string oid, int tableCount) : base(oid, tableCount) { }

            protected override Tuple<bool, int> GetValueFromNode(BrAsn1Node node)
            {
                // Non-integer nodes are left out rather than reported as 0.
                var nd = node as BrAsn1Integer;
                if (nd == null || mResult == null)
                {
                    return new Tuple<bool, int>(false, 0);
                }
                return new Tuple<bool, int>(true, nd.GetValue());
            }
        }

        /// <summary>
        /// Returned Var Bind is Byte Array
        /// </summary>
        public class ByteArraysMIBQueryObject : MIBQueryObject
        {
            protected ByteArraysMIBQueryObject(MIBQueryType m, string o) : base(m, o) { }
            protected ByteArraysMIBQueryObject(string oid, int tableCount) : base(oid, tableCount) { }

            /// <summary>
            /// Returns the raw octets of the first varbind, undecoded, or null when the query did
            /// not succeed or the value is not an octet string.
            /// </summary>
            public virtual byte[] GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var entry = mResult.Results[0];
                    var nd = entry.Value as BrAsn1OctetString;
                    if (nd != null)
                    {
                        return nd.GetValue();
                    }
                }
                return null;
            }
        }

        //=== Sample actual OIDs
        /// <summary>
        /// SerialNumber
        /// </summary>
        public class OID_SerialNumber : StringMIBQueryObject
        {
            /// <summary>
            /// Scalar text query, so the request OID ends in ".0". Having it in the list makes
            /// EvaluateOIDs fetch the device character set before any request.
            /// </summary>
            public OID_SerialNumber()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.1")
            {
                OidType = PredefinedOidType.OID_SerialNumber;
            }
        }

        /// <summary>
        /// VendorID
        /// </summary>
        public class OID_VendorID : ByteArraysMIBQueryObject
        {
            /// <summary>
            /// Read as raw bytes, not text, so it does not trigger the character set lookup.
            /// </summary>
            public OID_VendorID()
                : base(MIBQueryType.Scalar, "1.3.6.1.2.1.1.2")
            {
                OidType = PredefinedOidType.OID_VendorID;
            }
        }

        /// <summary>
        /// Scalar text query. Like every StringMIBQueryObject, listing it makes EvaluateOIDs look
        /// up the device character set first.
        /// </summary>
        public class OID_StatusDisplay : StringMIBQueryObject
        {
            public OID_StatusDisplay()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.11.2.3.9.1.1.3")
            {
                OidType= PredefinedOidType.OID_StatusDisplay;
            }
        }
        /// <summary>
        /// TableEntry query: the OID is sent exactly as written with no ".0" appended, and GetValue
        /// returns the raw bytes.
        /// </summary>
        public class OID_InterfaceMacAddress : ByteArraysMIBQueryObject
        {
            public OID_InterfaceMacAddress()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.2.2.1.6.1")
            {
                OidType = PredefinedOidType.OID_InterfaceMacAddress;
            }
        }
        /// <summary>
        /// Single-entry text query; the OID is used as written and the value is decoded with the
        /// stamped character set.
        /// </summary>
        public class OID_ModelName : StringMIBQueryObject
        {
            public OID_ModelName()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.25.3.2.1.3.1")
            {
                OidType = PredefinedOidType.OID_ModelName;
            }
        }
        /// <summary>
        /// Scalar text query decoded with the stamped character set.
        /// </summary>
        public class OID_NodeName : StringMIBQueryObject
        {
            public OID_NodeName()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.1")
            {
                OidType = PredefinedOidType.OID_NodeName;
            }
        }

        /// <summary>
        /// The three MAC queries differ only in the last OID component. Each reads one entry as raw
        /// bytes with no formatting.
        /// </summary>
        public class OID_LanMac : ByteArraysMIBQueryObject
        {
            public OID_LanMac()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.4.1240.5.2.1.1.5.1")
            {
                OidType = PredefinedOidType.OID_LanMac;
            }
        }
        public class OID_WlanMac : ByteArraysMIBQueryObject
        {
            public OID_WlanMac()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.4.1240.5.2.1.1.5.2")
            {
                OidType = PredefinedOidType.OID_WlanMac;
            }
        }
        public class OID_WidiMac : ByteArraysMIBQueryObject
        {
            public OID_WidiMac()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.4.1240.5.2.1.1.5.3")
            {
                OidType = PredefinedOidType.OID_WidiMac;
            }
        }

        /// <summary>
        /// Scalar text query; the request OID gets ".0" appended.
        /// </summary>
        public class OID_Location : StringMIBQueryObject
        {
            public OID_Location()
                : base(MIBQueryType.Scalar, "1.3.6.1.2.1.1.6")
            {
                OidType = PredefinedOidType.OID_Location;
            }
        }

        /// <summary>
        /// Scalar text query; the request OID gets ".0" appended.
        /// </summary>
        public class OID_Contact : StringMIBQueryObject
        {
            public OID_Contact()
                : base(MIBQueryType.Scalar, "1.3.6.1.2.1.1.4")
            {
                OidType = PredefinedOidType.OID_Contact;
            }
        }

        /// <summary>
        /// Read as raw bytes. No conversion to a dotted address happens here.
        /// </summary>
        public class OID_IPAddress: ByteArraysMIBQueryObject
        {
            public OID_IPAddress()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.5.2.3")
            {
                OidType = PredefinedOidType.OID_IPAddress;
            }
        }

        /// <summary>
        /// PrintEngineType
        /// </summary>
        public class OID_PrintEngineType : IntegerMIBQueryObject
        {
            /// <summary>
            /// Besides being listed directly, an instance is inserted by EvaluateOIDs before
            /// OID_PrintColor when none is listed, because OID_PrintColor.CanQuery reads its
            /// response.
            /// </summary>
            public OID_PrintEngineType()
                : base(MIBQueryType.TableEntry , "1.3.6.1.2.1.43.10.2.1.2.1.1")
            {
                OidType = PredefinedOidType.OID_PrintEngineType;
            }
        }

        /// <summary>
        /// Color Printer or Monochrome Printer
        /// </summary>
        public class OID_PrintColor : BooleanMIBQueryObject
        {
            /// <summary>
            /// The only reading that EndQuery and GetValue treat as color.
            /// </summary>
            private const int COLOR_SUPPORT_VALUE = 4;

            public OID_PrintColor()
                : base(MIBQueryType.TableEntry , "1.3.6.1.2.1.43.10.2.1.6.1.1")
            {
                OidType = PredefinedOidType.OID_PrintColor;
            }
            /// <summary>
            /// Reads the engine type from _results, which holds the raw response even if it was an
            /// error. The query runs only when that response has an integer first value other than
            /// 2. With no stored response, no varbind or a non-integer, this returns false: the
            /// request is never sent, mResult stays null and GetValue returns null.
            /// </summary>
            internal override bool CanQuery(BrOID container)
            {
                //if we have the PrintEngineType and it is not INKJET, return true otherwise false

                BrSnmpResult peInfo;
                container._results.TryGetValue(PredefinedOidType.OID_PrintEngineType, out peInfo);

                if (peInfo != null && peInfo.Results.Count > 0)
                {
                    var nd = peInfo.Results[0].Value as BrAsn1Integer;
                    if (nd != null)
                    {
                        return nd.GetValue() != 2;
                    }
                }

                return false;
            }
            /// <summary>
            /// With a single entry the return value does not change what EvaluateOIDs does; it only
            /// reports whether the stored value equals COLOR_SUPPORT_VALUE.
            /// </summary>
            internal override bool EndQuery(BrSnmpResult result)
            {
                base.EndQuery(result);
                if (mResult.Results.Count > 0)
                {
                    var nd = mResult.Results[0].Value as BrAsn1Integer;
                    if (nd != null)
                    {
                        if (nd.GetValue() == COLOR_SUPPORT_VALUE)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            /// <summary>
            /// Unlike the base reader, a successful non-integer value gives false rather than null.
            /// Only COLOR_SUPPORT_VALUE gives true.
            /// </summary>
            public override bool? GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var nd = mResult.Results[0].Value as BrAsn1Integer;
                    return nd != null && nd.GetValue() == COLOR_SUPPORT_VALUE;
                }
                return null;
            }
        }

        /// <summary>
        /// Whether printer supports duplex
        /// </summary>
        public class OID_PrintDuplex : BooleanMIBQueryObject
        {
            /// <summary>
            /// Either of these two row values counts as duplex.
            /// </summary>
            private const int DUPLEX_SUPPORT_VALUE1 = 3;
            private const int DUPLEX_SUPPORT_VALUE2 = 4;
            /// <summary>
            /// Rows 1 to 5 of the column are examined, one request each.
            /// </summary>
            private const int ENTRY_COUNT = 5;
            public OID_PrintDuplex()
                : base("1.3.6.1.2.1.43.13.4.1.9.1" , ENTRY_COUNT)
            {
                OidType = PredefinedOidType.OID_PrintDuplex;
            }

            /// <summary>
            /// Base EndQuery keeps each row's response, and returning true on the first row holding
            /// 3 or 4 stops the walk there. For example, if rows 1 and 2 answer 1 and 3, the walk
            /// stops after row 2 with that response stored. If no row matches, the row 5 response
            /// remains.
            /// </summary>
            internal override bool EndQuery(BrSnmpResult result)
            {
                base.EndQuery(result);
                if (result.Results.Count > 0)
                {
                    var nd = result.Results[0].Value as BrAsn1Integer;
                    if (nd != null)
                    {
                        if (nd.GetValue() == DUPLEX_SUPPORT_VALUE1 || nd.GetValue() == DUPLEX_SUPPORT_VALUE2)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            /// <summary>
            /// Reads whichever row response was kept last, so it is true only when the walk stopped
            /// on a matching row.
            /// </summary>
            public override bool? GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var nd = mResult.Results[0].Value as BrAsn1Integer;
                    return nd != null && (nd.GetValue() == DUPLEX_SUPPORT_VALUE1 || nd.GetValue() == DUPLEX_SUPPORT_VALUE2);
                }
                return null;
            }
        }
        
        /// <summary>
        /// Whether printer supports PS
        /// </summary>
        public class OID_PrintPSSupport : BooleanMIBQueryObject
        {
            /// <summary>
            /// The integer value counted as PostScript support.
            /// </summary>
            private const int POSTSCRIPT_SUPPORT_VALUE = 6;
            /// <summary>
            /// Up to 45 rows are tried, one request each.
            /// </summary>
            private const int ENTRY_COUNT = 45;
            public OID_PrintPSSupport()
                : base("1.3.6.1.2.1.43.15.1.1.2.1", ENTRY_COUNT)
            {
                OidType = PredefinedOidType.OID_PrintPSSupport;
            }
            /// <summary>
            /// Same early-stop pattern as OID_PrintDuplex. The walk ends on the first row whose
            /// integer equals POSTSCRIPT_SUPPORT_VALUE; otherwise the row 45 response remains for
            /// GetValue.
            /// </summary>
            internal override bool EndQuery(BrSnmpResult result)
            {
                base.EndQuery(result);
                if (result.Results.Count > 0)
                {
                    var nd = result.Results[0].Value as BrAsn1Integer;
                    if (nd != null && nd.GetValue() == POSTSCRIPT_SUPPORT_VALUE)
                    {
                        return true;
                    }
                }
                return false;
            }

            public override bool? GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var nd = mResult.Results[0].Value as BrAsn1Integer;
                    return nd != null && nd.GetValue() == POSTSCRIPT_SUPPORT_VALUE;
                }
                return null;
            }
        }

        /// <summary>
        /// Whether printer supports HBP
        /// </summary>
        public class OID_PrintHBPSupport : BooleanMIBQueryObject
        {
            /// <summary>
            /// Any of these substrings inside the command list counts as support.
            /// </summary>
            private const string HBP_SUPPORT_VALUE1 = "HBP";
            private const string HBP_SUPPORT_VALUE2 = "PCL";
            private const string HBP_SUPPORT_VALUE3 = "XL2HB";

            public OID_PrintHBPSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.1.1.7")
            {
                OidType = PredefinedOidType.OID_PrintHBPSupport;
            }

            /// <summary>
            /// Decodes with the character set on the response. As a BooleanMIBQueryObject, this
            /// class does not trigger the character set lookup on its own. The return value has no
            /// effect, since the object is its own single entry.
            /// </summary>
            internal override bool EndQuery(BrSnmpResult result)
            {
                base.EndQuery(result);
                if (mResult.Results.Count > 0)
                {
                    var nd = mResult.Results[0].Value as BrAsn1OctetString;
                    if (nd != null)
                    {
                        if (Support(nd.GetStringValue(result.CharSet)))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Decodes with the parameterless GetStringValue rather than the stored character set,
            /// then applies the same Support test. A non-text value gives false, not null.
            /// </summary>
            public override bool? GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var entry = mResult.Results[0];
                    var nd = entry.Value as BrAsn1OctetString;
                    return nd != null && Support(nd.GetStringValue());
                }
                return null;
            }

            /// <summary>
            /// Takes the text from just after "CMD:" up to the next ';'. For example,
            /// "MFG:X;CMD:PJL,PCL,HBP;MDL:Y;" gives "PJL,PCL,HBP". When "CMD:" is absent, iStart
            /// becomes -1 + 4 = 3 and no ';' is looked for, so the result is false.
            /// </summary>
            private static bool Support(string data)
            {
                var s = data;
                String targetString = "CMD" + ":";

                int iStart = s.IndexOf(targetString) + targetString.Length;
                int iEnd = iStart >= targetString.Length ? s.IndexOf(";", iStart) : -1;
                if (iStart >= 0 && iEnd >= 0)
                {
                    string results = s.Substring(iStart, iEnd - iStart);

                    // Matching is by substring, so a token such as "PCLXL" also counts because it
                    // contains "PCL".
                    if (results.Contains(HBP_SUPPORT_VALUE1) || results.Contains(HBP_SUPPORT_VALUE2) || results.Contains(HBP_SUPPORT_VALUE3))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Whether printer supports BrCommonPDL
        /// </summary>
        public class OID_PrintBrCommonPDLSupport : BooleanMIBQueryObject
        {
            /// <summary>
            /// The integer value that counts as support in this column.
            /// </summary>
            private const int BRJPC_SUPPORT_VALUE = 17;
            private const int ENTRY_COUNT = 45;
            public OID_PrintBrCommonPDLSupport()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.70.1.1.2", ENTRY_COUNT)
            {
                OidType = PredefinedOidType.OID_PrintBrCommonPDLSupport;
            }
            /// <summary>
            /// Stops on the first of up to 45 rows equal to BRJPC_SUPPORT_VALUE, as
            /// OID_PrintPSSupport does. If none matches, the last row's response is what GetValue
            /// reads.
            /// </summary>
            internal override bool EndQuery(BrSnmpResult result)
            {
                base.EndQuery(result);
                if (result.Results.Count > 0)
                {
                    var nd = result.Results[0].Value as BrAsn1Integer;
                    if (nd != null && nd.GetValue() == BRJPC_SUPPORT_VALUE)
                    {
                        return true;
                    }
                }
                return false;
            }

            public override bool? GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var nd = mResult.Results[0].Value as BrAsn1Integer;
                    return nd != null && nd.GetValue() == BRJPC_SUPPORT_VALUE;
                }
                return null;
            }
        }

        /// <summary>
        /// Whether printer supports PDL Autorotate
        /// </summary>
        public class OID_PrintBrCommonPDLAutoRotate : BooleanMIBQueryObject
        {
            /// <summary>
            /// Plain scalar boolean: integer 1 reads as true, any other integer as false.
            /// </summary>
            public OID_PrintBrCommonPDLAutoRotate()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.2.1")
            {
                OidType = PredefinedOidType.OID_PrintBrCommonPDLAutoRotate;
            }
        }

        /// <summary>
        /// Whether printer supported papers
        /// </summary>
        public class OID_PrintPapersSupport : StringArraysMIBQueryObject
        {
            /// <summary>
            /// Reads rows 1 to 45 as text. Rows that are not octet strings are dropped, and a row
            /// with an error state makes the whole list null.
            /// </summary>
            public OID_PrintPapersSupport()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.71.12.1.2", 45)
            {
                OidType = PredefinedOidType.OID_PrintPapersSupport;
            }
        }

        /// <summary>
        /// Whether printer paper tray bin supported papers
        /// </summary>
        public class OID_PrintPaperFeedingTraysSupport : MIBQueryObject
        {
            /// <summary>
            /// Seven rows of text are compared against known tray names. Unlike the string array
            /// classes, listing this does not trigger the character set lookup.
            /// </summary>
            public OID_PrintPaperFeedingTraysSupport()
                : base("1.3.6.1.2.1.43.8.2.1.13.1", 7)
            {
                OidType = PredefinedOidType.OID_PrintPaperFeedingTraysSupport;
            }

            /// <summary>
            /// Tray names not yet seen, keyed by MibName(). It is empty until InitializeQuery fills
            /// it, so EndQuery matches nothing unless InitializeQuery has run first, as
            /// EvaluateOIDs ensures.
            /// </summary>
            Dictionary<string, BrPaperFeedingTray> mFeedingTrays = new Dictionary<string, BrPaperFeedingTray>();

            internal override void InitializeQuery()
            {
                base.InitializeQuery();
                mFeedingTrays.Clear();
                mRetValue = null;
                // The dictionary is rebuilt on each run so that a tray found in an earlier run can
                // be found again.
                mFeedingTrays.Add(BrPaperFeedingTray.AutoTray.MibName(), BrPaperFeedingTray.AutoTray);
                mFeedingTrays.Add(BrPaperFeedingTray.MPTray.MibName(), BrPaperFeedingTray.MPTray);
                mFeedingTrays.Add(BrPaperFeedingTray.Tray1.MibName(), BrPaperFeedingTray.Tray1);
                mFeedingTrays.Add(BrPaperFeedingTray.Tray2.MibName(), BrPaperFeedingTray.Tray2);
                mFeedingTrays.Add(BrPaperFeedingTray.Tray3.MibName(), BrPaperFeedingTray.Tray3);
                mFeedingTrays.Add(BrPaperFeedingTray.Tray4.MibName(), BrPaperFeedingTray.Tray4);
                mFeedingTrays.Add(BrPaperFeedingTray.Tray5.MibName(), BrPaperFeedingTray.Tray5);
            }

            /// <summary>
            /// Trays found in this run, in the order their rows answered; null until the first
            /// match.
            /// </summary>
            List<BrPaperFeedingTray> mRetValue;

            internal override bool EndQuery(BrSnmpResult result)
            {
                // base.EndQuery first stores the raw response. A match below replaces it with a
                // synthesized success result, and a later non-matching row stores its raw response
                // again.
                base.EndQuery(result);
                if (result.Results.Count > 0)
                {
                    var nd = result.Results[0].Value as BrAsn1OctetString;
                    string foundMibValue = null;
                    if (nd != null)
                    {
                        foundMibValue = nd.GetStringValue(result.CharSet);
                    }
                    if (foundMibValue != null && !String.IsNullOrEmpty(foundMibValue))
                    {
                        // A matched name is removed, so a tray reported by two rows is listed
                        // once. Names not in the dictionary are ignored.
                        if (mFeedingTrays.ContainsKey(foundMibValue))
                        {
                            // The synthesized result carries only a success state, which makes
                            // IsEvaluated report true.
                            mResult = new BrSnmpResult() { State = BrSnmpResult.SnmpState.SuccessRequest };
                            if (mRetValue == null)
                            {
                                mRetValue = new List<BrPaperFeedingTray>();
                            }
                            mRetValue.Add(mFeedingTrays[foundMibValue]);
                            mFeedingTrays.Remove(foundMibValue);
                        }
                        // Once all seven candidates have been found, no further rows are
                        // requested.
                        if (mFeedingTrays.Count <= 0)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Always returns a new list ending with DefaultTray, even when nothing was found or
            /// nothing was queried; with no matches the result is just [DefaultTray].
            /// </summary>
            public List<BrPaperFeedingTray> GetValue()
            {
                List<BrPaperFeedingTray> retValue = new List<BrPaperFeedingTray>();
                if (mRetValue != null)
                {
                    retValue.AddRange(mRetValue);
                }
                retValue.Add(BrPaperFeedingTray.DefaultTray);
                return retValue;
            }
        }


        /// <summary>
        /// Whether printer paper ejection tray supported papers
        /// </summary>
        public class OID_PrintPaperEjectionTray : MIBQueryObject
        {
            /// <summary>
            /// Ten rows are compared against seven candidate exit names, using the same
            /// find-and-remove matching as OID_PrintPaperFeedingTraysSupport.
            /// </summary>
            public OID_PrintPaperEjectionTray()
                : base("1.3.6.1.2.1.43.9.2.1.7.1", 10)
            {
                OidType = PredefinedOidType.OID_PrintPaperFeedingTraysSupport;
            }

            /// <summary>
            /// Exit names not yet seen, keyed by MibName(); filled only by InitializeQuery.
            /// </summary>
            Dictionary<string, BrPaperEjectionTray> mEjectionTray = new Dictionary<string, BrPaperEjectionTray>();

            internal override void InitializeQuery()
            {
                base.InitializeQuery();
                mEjectionTray.Clear();
                mRetValue = null;
                mEjectionTray.Add(BrPaperEjectionTray.Auto.MibName(), BrPaperEjectionTray.Auto);
                mEjectionTray.Add(BrPaperEjectionTray.Tray1.MibName(), BrPaperEjectionTray.Tray1);
                mEjectionTray.Add(BrPaperEjectionTray.Mailbox1.MibName(), BrPaperEjectionTray.Mailbox1);
                mEjectionTray.Add(BrPaperEjectionTray.Mailbox2.MibName(), BrPaperEjectionTray.Mailbox2);
                mEjectionTray.Add(BrPaperEjectionTray.Mailbox3.MibName(), BrPaperEjectionTray.Mailbox3);
                mEjectionTray.Add(BrPaperEjectionTray.Mailbox4.MibName(), BrPaperEjectionTray.Mailbox4);
                mEjectionTray.Add(BrPaperEjectionTray.Mailbox5.MibName(), BrPaperEjectionTray.Mailbox5);
            }

            List<BrPaperEjectionTray> mRetValue;

            /// <summary>
            /// Same steps as the feeding tray version: each matched name is added once and removed,
            /// and the walk stops when all seven are found.
            /// </summary>
            internal override bool EndQuery(BrSnmpResult result)
            {
                base.EndQuery(result);
                if (result.Results.Count > 0)
                {
                    var nd = result.Results[0].Value as BrAsn1OctetString;
                    string foundMibValue = null;
                    if (nd != null)
                    {
                        foundMibValue = nd.GetStringValue(result.CharSet);
                    }
                    if (foundMibValue != null && !String.IsNullOrEmpty(foundMibValue))
                    {
                        if (mEjectionTray.ContainsKey(foundMibValue))
                        {
                            mResult = new BrSnmpResult() { State = BrSnmpResult.SnmpState.SuccessRequest };
                            if (mRetValue == null)
                            {
                                mRetValue = new List<BrPaperEjectionTray>();
                            }
                            mRetValue.Add(mEjectionTray[foundMibValue]);
                            mEjectionTray.Remove(foundMibValue);
                        }
                        if (mEjectionTray.Count <= 0)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }

            public List<BrPaperEjectionTray> GetValue()
            {
                // Returns null when no exit matched, unlike the feeding tray reader, which always
                // returns a list.
                if (mRetValue == null)
                {
                    return null;
                }
                // Copies the found list so the added pseudo-trays never enter mRetValue.
                var retValue = new List<BrPaperEjectionTray>(mRetValue);
                // If all Mxs are supported, another abstract Mx tray called "Mx Sorter" is supported.
                if (retValue.Contains(BrPaperEjectionTray.Mailbox1) && retValue.Contains(BrPaperEjectionTray.Mailbox2) &&
                    retValue.Contains(BrPaperEjectionTray.Mailbox3) && retValue.Contains(BrPaperEjectionTray.Mailbox4))
                {
                    retValue.Add(BrPaperEjectionTray.Mx_Sorter);
                }
                // Mx_Stacker is added when at least one of Mailbox1 to Mailbox4 is present, so a
                // device with all four gets both Mx_Sorter and Mx_Stacker. Mailbox5 affects
                // neither. For example, [Tray1, Mailbox2] gives [Tray1, Mailbox2, Mx_Stacker].
                if (retValue.Contains(BrPaperEjectionTray.Mailbox1) || retValue.Contains(BrPaperEjectionTray.Mailbox2) ||
                    retValue.Contains(BrPaperEjectionTray.Mailbox3) || retValue.Contains(BrPaperEjectionTray.Mailbox4))
                {
                    retValue.Add(BrPaperEjectionTray.Mx_Stacker);
                }
                return retValue;
            }
        }

        /// <summary>
        /// Scalar boolean. Like the other scalar boolean scan queries below, integer 1 reads as
        /// true, any other integer as false, and NoSuchName as null.
        /// </summary>
        public class OID_ScanSupport : BooleanMIBQueryObject
        {
            public OID_ScanSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.2.101.3.11.1")
            {
                OidType = PredefinedOidType.OID_ScanSupport;
            }

        }

        /// <summary>
        ///  Whether scanner supports MultiFeed 
        /// </summary>
        public class OID_ScanMultiFeed : BooleanMIBQueryObject
        {
            /// <summary>
            /// Scalar boolean read from one OID with ".0" appended.
            /// </summary>
            public OID_ScanMultiFeed()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.6")
            {
                OidType = PredefinedOidType.OID_ScanMultiFeed;
            }
        }
        /// <summary>
        ///  Whether scanner supports Duplex
        /// </summary>
        public class OID_ScanDuplex : BooleanMIBQueryObject
        {
            public OID_ScanDuplex()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.2")
            {
                OidType = PredefinedOidType.OID_ScanDuplex;
            }
        }

        /// <summary>
        ///  Whether scanner supports Skew Adjust 
        /// </summary>
        public class OID_ScanSkewAdjust : BooleanMIBQueryObject
        {
            public OID_ScanSkewAdjust()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.21")
            {
                OidType = PredefinedOidType.OID_ScanSkewAdjust;
            }
        }
        /// <summary>
        ///  Which protocol scanner uses (iScan/WIA/TWAIN/SANE). 
        ///  0: none
        ///  1: SANE
        ///  2: TWAIN
        ///  3: WIA
        ///  4: iScan
        ///  5: BrStudio
        ///  6: XDM
        /// </summary>
        public class OID_ScanProtocol : IntegerMIBQueryObject
        {
            /// <summary>
            /// Returns the raw integer. GetValue does not check it against the listed codes, so a
            /// value outside 0 to 6 comes through unchanged.
            /// </summary>
            public OID_ScanProtocol()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.22")
            {
                OidType = PredefinedOidType.OID_ScanProtocol;
            }
        }
        /// <summary>
        ///  Whether scanner supports Auto Crop
        /// </summary>
        public class OID_ScanAutoCrop : BooleanMIBQueryObject
        {
            public OID_ScanAutoCrop()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.5")
            {
                OidType = PredefinedOidType.OID_ScanAutoCrop;
            }
        }

        /// <summary>
        ///  Whether scanner supports Carrier Sheet
        /// </summary>
        public class OID_ScanCarrierSheet : BooleanMIBQueryObject
        {
            public OID_ScanCarrierSheet()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.9")
            {
                OidType = PredefinedOidType.OID_ScanCarrierSheet;
            }
        }

        /// <summary>
        ///  Maximum ScanMainResolution [dpi]
        /// </summary>
        public class OID_ScanMainResMax : IntegerMIBQueryObject
        {
            /// <summary>
            /// Plain scalar integer, returned unchanged; null when the device answers NoSuchName.
            /// </summary>
            public OID_ScanMainResMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.10")
            {
                OidType = PredefinedOidType.OID_ScanMainResMax;
            }
        }

        /// <summary>
        ///  Whether device supports Color Scan
        /// </summary>
        public class OID_ScanColor : BooleanMIBQueryObject
        {
            public OID_ScanColor()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.1")
            {
                OidType = PredefinedOidType.OID_ScanColor;
            }
        }


        /// <summary>
        /// Color Scan Type
        /// </summary>
        public class OID_ScanColorType : IntegerMIBQueryObject
        {
            /// <summary>
            /// Raw integer code from a scalar; no mapping to named types happens here.
            /// </summary>
            public OID_ScanColorType()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.23")
            {
                OidType = PredefinedOidType.OID_ScanColorType;
            }
    }
    
        /// <summary>
        /// Whether scanner can detect scanner jam.
        /// </summary>
        public class OID_ScanDetectJam : BooleanMIBQueryObject
        {
            public OID_ScanDetectJam()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.24")
            {
                OidType = PredefinedOidType.OID_ScanDetectJam;
            }
        }

        /// <summary>
        /// Max width of AutoDocumentFeeder(Front)
        /// </summary>
        public class OID_ScanADFFrontWidthMax : IntegerMIBQueryObject
        {
            /// <summary>
            /// The ADF size queries in this group are plain scalars returning the raw integer. No
            /// unit conversion or min/max check is done here.
            /// </summary>
            public OID_ScanADFFrontWidthMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.13")
            {
                OidType = PredefinedOidType.OID_ScanADFFrontWidthMax;
            }
        }
        /// <summary>
        /// Min width of AutoDocumentFeeder(Front)
        /// </summary>
        public class OID_ScanADFFrontWidthMin : IntegerMIBQueryObject
        {
            public OID_ScanADFFrontWidthMin()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.17")
            {
                OidType = PredefinedOidType.OID_ScanADFFrontWidthMin;
            }
        }
        /// <summary>
        /// Max height of AutoDocumentFeeder(Front)
        /// </summary>
        public class OID_ScanADFFrontHeightMax : IntegerMIBQueryObject
        {
            public OID_ScanADFFrontHeightMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.14")
            {
                OidType = PredefinedOidType.OID_ScanADFFrontHeightMax;
            }
        }
        /// <summary>
        /// Min height of AutoDocumentFeeder(Front)
        /// </summary>
        public class OID_ScanADFFrontHeightMin : IntegerMIBQueryObject
        {
            public OID_ScanADFFrontHeightMin()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.18")
            {
                OidType = PredefinedOidType.OID_ScanADFFrontHeightMin;
            }
        }
        /// <summary>
        /// Max width of AutoDocumentFeeder(Back)
        /// </summary>
        public class OID_ScanADFBackWidthMax : IntegerMIBQueryObject
        {
            public OID_ScanADFBackWidthMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.15")
            {
                OidType = PredefinedOidType.OID_ScanADFBackWidthMax;
            }
        }
        /// <summary>
        /// Min width of AutoDocumentFeeder(Back)
        /// </summary>
        public class OID_ScanADFBackWidthMin : IntegerMIBQueryObject
        {
            public OID_ScanADFBackWidthMin()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.19")
            {
                OidType = PredefinedOidType.OID_ScanADFBackWidthMin;
            }
        }
        /// <summary>
        /// Max height of AutoDocumentFeeder(Back)
        /// </summary>
        public class OID_ScanADFBackHeightMax : IntegerMIBQueryObject
        {
            public OID_ScanADFBackHeightMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.16")
            {
                OidType = PredefinedOidType.OID_ScanADFBackHeightMax;
            }
        }
        /// <summary>
        /// Min height of AutoDocumentFeeder(Back)
        /// </summary>
        public class OID_ScanADFBackHeightMin : IntegerMIBQueryObject
        {
            public OID_ScanADFBackHeightMin()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.20")
            {
                OidType = PredefinedOidType.OID_ScanADFBackHeightMin;
            }
        }

        /// <summary>
        /// Auto Document Size Formed [Support]
        /// </summary>
        public class OID_ScanAutoDocumentSizeFormedSupport : BooleanMIBQueryObject
        {
            /// <summary>
            /// Scalar boolean: integer 1 reads as true.
            /// </summary>
            public OID_ScanAutoDocumentSizeFormedSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.3")
            {
                OidType = PredefinedOidType.OID_ScanAutoDocumentSizeFormedSupport;
            }
        }

        /// <summary>
        /// Auto Document Size Unformed [Support]
        /// </summary>
        public class OID_ScanAutoDocumentSizeUnformedSupport : BooleanMIBQueryObject
        {
            public OID_ScanAutoDocumentSizeUnformedSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.4")
            {
                OidType = PredefinedOidType.OID_ScanAutoDocumentSizeUnformedSupport;
            }
        }

        /// <summary>
        ///  Whether Corner Scan [Support]
        /// </summary>
        public class OID_ScanCornerScanSupport : BooleanMIBQueryObject
        {
            public OID_ScanCornerScanSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.25")
            {
                OidType = PredefinedOidType.OID_ScanCornerScanSupport;
            }
        }

        /// <summary>
        /// Whether Scan Area size determined by Corner Scan has positive 
        /// or negative value based on Document Size is determined(visual)
        /// </summary>
        public class OID_ScanCornerScanExcessSizeTop : IntegerMIBQueryObject
        {
            /// <summary>
            /// Raw integer read from a scalar; GetValue applies no sign or unit handling of its
            /// own.
            /// </summary>
            public OID_ScanCornerScanExcessSizeTop()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.26")
            {
                OidType = PredefinedOidType.OID_ScanCornerScanExcessSizeTop;
            }
        }
        /// <summary>
        /// Corner Scan excess size at the bottom
        /// </summary>
        public class OID_ScanCornerScanExcessSizeBottom : IntegerMIBQueryObject
        {
            public OID_ScanCornerScanExcessSizeBottom()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.27")
            {
                OidType = PredefinedOidType.OID_ScanCornerScanExcessSizeBottom;
            }
        }
        /// <summary>
        /// Corner Scan excess size at the left
        /// </summary>
        public class OID_ScanCornerScanExcessSizeLeft : IntegerMIBQueryObject
        {
            public OID_ScanCornerScanExcessSizeLeft()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.29")
            {
                OidType = PredefinedOidType.OID_ScanCornerScanExcessSizeLeft;
            }
        }
        /// <summary>
        /// Corner Scan excess size at the right
        /// </summary>
        public class OID_ScanCornerScanExcessSizeRight : IntegerMIBQueryObject
        {
            public OID_ScanCornerScanExcessSizeRight()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.28")
            {
                OidType = PredefinedOidType.OID_ScanCornerScanExcessSizeRight;
            }
        }

        /// <summary>
        /// Max width of Flatbed
        /// </summary>
        public class OID_ScanFlatbedWidthMax : IntegerMIBQueryObject
        {
            /// <summary>
            /// Flatbed size queries are plain scalars returning the raw integer.
            /// </summary>
            public OID_ScanFlatbedWidthMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.11")
            {
                OidType = PredefinedOidType.OID_ScanFlatbedWidthMax;
            }
        }
        /// <summary>
        /// Max height of Flatbed
        /// </summary>
        public class OID_ScanFlatbedHeightMax : IntegerMIBQueryObject
        {
            public OID_ScanFlatbedHeightMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.12")
            {
                OidType = PredefinedOidType.OID_ScanFlatbedHeightMax;
            }
        }

        /// <summary>
        ///  Whether scanner supports long document
        /// </summary>
        public class OID_ScanLongDocumentSupport : BooleanMIBQueryObject
        {
            public OID_ScanLongDocumentSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.7")
            {
                OidType = PredefinedOidType.OID_ScanLongDocumentSupport;
            }
        }

        /// <summary>
        /// Maximum long document length [mm]
        /// </summary>
        public class OID_ScanLongDocumentMax : IntegerMIBQueryObject
        {
            /// <summary>
            /// Raw integer, returned as the device reports it.
            /// </summary>
            public OID_ScanLongDocumentMax()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.8")
            {
                OidType = PredefinedOidType.OID_ScanLongDocumentMax;
            }
        }

        /// <summary>
        ///  Whether device supports Phoenix
        /// </summary>
        public class OID_PhoenixSupport : BooleanMIBQueryObject
        {
            /// <summary>
            /// Scalar boolean: integer 1 reads as true.
            /// </summary>
            public OID_PhoenixSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.39.1")
            {
                OidType = PredefinedOidType.OID_PhoenixSupport;
            }
        }

        /// <summary>
        ///  Whether Phoenix is enabled(It can be changed by firmware on and off).
        ///  This works with eMaintenance product only.
        /// </summary>
        public class OID_PhoenixEnabled : BooleanMIBQueryObject
        {
            public OID_PhoenixEnabled()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.39.2")
            {
                OidType = PredefinedOidType.OID_PhoenixEnabled;
            }
        }

        /// <summary>
        ///  Phoenix version number
        /// </summary>
        public class OID_PhoenixVersion : IntegerMIBQueryObject
        {
            /// <summary>
            /// Plain scalar integer, returned unchanged.
            /// </summary>
            public OID_PhoenixVersion()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.39.3")
            {
                OidType = PredefinedOidType.OID_PhoenixVersion;
            }
        }

        /// <summary>
        /// The type of would-be-queried capabilities
        /// </summary>
        public class OID_PhoenixCapabilityType : IntegerArraysMIBQueryObject
        {
            /// <summary>
            /// Reads rows 1 to 11 as integers. If it is read alongside OID_PhoenixCapabilityStatus,
            /// positions in the two lists line up only when neither list dropped a row.
            /// </summary>
            public OID_PhoenixCapabilityType()
                : base("1.3.6.1.4.1.2435.2.4.3.2435.5.39.5.1.2", 11)
            {
                OidType = PredefinedOidType.OID_PhoenixCapabilityType;
            }
        }
        /// <summary>
        /// Status that tells whether the capability is supported by the device
        /// </summary>
        public class OID_PhoenixCapabilityStatus : IntegerArraysMIBQueryObject
        {
            /// <summary>
            /// Rows 1 to 11 read as integers; an error on any row makes the whole list null.
            /// </summary>
            public OID_PhoenixCapabilityStatus()
                : base("1.3.6.1.4.1.2435.2.4.3.2435.5.39.5.1.3", 11)
            {
                OidType = PredefinedOidType.OID_PhoenixCapabilityStatus;
            }
        }

        /// <summary>
        /// Whether device supports Fax
        /// </summary>
        public class OID_FaxSupport : BooleanMIBQueryObject
        {
            /// <summary>
            /// Scalar boolean: integer 1 reads as true.
            /// </summary>
            public OID_FaxSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.2.101.2.1.1")
            {
                OidType = PredefinedOidType.OID_FaxSupport;
            }
        }

        /// <summary>
        /// Current Fax Receive mode
        /// </summary>
        public class OID_FaxCurrentReceiveMode : IntegerMIBQueryObject
        {
            /// <summary>
            /// Raw integer mode code from a scalar.
            /// </summary>
            public OID_FaxCurrentReceiveMode()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.7")
            {
                OidType = PredefinedOidType.OID_FaxCurrentReceiveMode;
            }
        }
  
        public class OID_FaxMaxMemoryCount : IntegerMIBQueryObject
        {
            public OID_FaxMaxMemoryCount()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.1")
            {
                OidType = PredefinedOidType.OID_FaxMaxMemoryCount;
            }
        }
        /// <summary>
        /// Rows 1 to 5 read as integers. Non-integer rows are dropped, and an error on any row
        /// makes the list null.
        /// </summary>
        public class OID_FaxReceiveModeSupport : IntegerArraysMIBQueryObject
        {
            public OID_FaxReceiveModeSupport()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.6.1.2", 5)
            {
                OidType = PredefinedOidType.OID_FaxReceiveModeSupport;
            }
        }
        /// <summary>
        /// Scalar integer status code, returned unchanged.
        /// </summary>
        public class OID_DeviceStatusCode : IntegerMIBQueryObject
        {
            public OID_DeviceStatusCode()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.6")
            {
                OidType = PredefinedOidType.OID_DeviceStatusCode;
            }
        }

        /// <summary>
        /// Single table entry used as written; returns the raw integer.
        /// </summary>
        public class OID_DeviceStatusType : IntegerMIBQueryObject
        {
            public OID_DeviceStatusType()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.25.3.2.1.5.1")
            {
                OidType = PredefinedOidType.OID_DeviceStatusType;
            }
        }

        /// <summary>
        /// Single table entry read as text. Being a StringMIBQueryObject, it triggers the character
        /// set lookup.
        /// </summary>
        public class OID_DeviceStatusDisplayText : StringMIBQueryObject
        {
            public OID_DeviceStatusDisplayText()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.16.5.1.2.1.1")
            {
                OidType = PredefinedOidType.OID_DeviceStatusDisplayText;
            }
        }
        /// <summary>
        /// Supports Copy Scan
        /// </summary>
        public class OID_ScanCopyScanSupport : BooleanMIBQueryObject
        {
            /// <summary>
            /// Scalar boolean: integer 1 reads as true.
            /// </summary>
            public OID_ScanCopyScanSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.65.1")
            {
                OidType = PredefinedOidType.OID_ScanCopyScanSupport;
            }
        }

        /// <summary>
        /// Supports Copy Print
        /// </summary>
        public class OID_PrintCopyPrintSupport : BooleanMIBQueryObject
        {
            public OID_PrintCopyPrintSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.65.2")
            {
                OidType = PredefinedOidType.OID_PrintCopyPrintSupport;
            }
        }
        /// <summary>
        /// Supports Label Print
        /// 0: Not Supported
        /// 1: Supported
        /// </summary>
        public class OID_PrintLabelPrintSupport : IntegerMIBQueryObject
        {
            public OID_PrintLabelPrintSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.66.1")
            {
                OidType = PredefinedOidType.OID_PrintLabelPrintSupport;
            }

            /// <summary>
            /// Only exactly 1 counts as supported. Null (not evaluated, NoSuchName or an error) and
            /// any other value give false.
            /// </summary>
            public bool GetIsSupport()
            {
                var retValue = GetValue();
                if (retValue == null)
                {
                    return false;
                }
                if (retValue == 1)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Supports for Format
        /// 0: Unavailable
        /// 1: BrJpc
        /// </summary>
        public class OID_PrintLabelPrintFormat : IntegerArraysMIBQueryObject
        {
            public OID_PrintLabelPrintFormat()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.66.2.1.2", 3)
            {
                OidType = PredefinedOidType.OID_PrintLabelPrintFormat;
            }

            /// <summary>
            /// Maps each returned code, 1 to BRJPC and 2 to HBP; every other code, including 0, is
            /// dropped. Returns null when the array query failed, so callers can tell failure from
            /// an empty list. For example, [1, 0, 2] gives [BRJPC, HBP].
            /// </summary>
            public List<BrLabelFormat> GetFormat()
            {
                var retValue_int = GetValue();
                if (retValue_int == null)
                {
                    return null;
                }
                var retValue = new List<BrLabelFormat>();
                foreach (var val in retValue_int)
                {
                    switch (val)
                    {
                        case 1:
                            retValue.Add(BrLabelFormat.BRJPC);
                            break;
                        case 2:
                            retValue.Add(BrLabelFormat.HBP);
                            break;
                    }
                }
                return retValue;
            }
        }
        /// <summary>
        /// Vendor Name
        /// </summary>
        public class OID_VendorName : StringMIBQueryObject
        {
            public OID_VendorName() :
                base(MIBQueryType.Scalar, "1.3.6.1.2.1.1.1")
            {
                OidType = PredefinedOidType.OID_VendorName;
            }

            /// <summary>
            /// Keeps the words before the first comma, up to but not including the first word
            /// containing "NC". For example, "Maker Model-1 NC-1, rest" splits into Maker, Model-1
            /// and NC-1 and gives "Maker Model-1". If the first word itself contains "NC", the
            /// result is empty.
            /// </summary>
            public override string GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var entry = mResult.Results[0];
                    var nd = entry.Value as BrAsn1OctetString;
                    if (nd != null)
                    {
                        // Decoded with the parameterless overload, not with the stamped character
                        // set.
                        var model = nd.GetStringValue();
                        var idx = model.IndexOf(",");
                        // No comma, or a comma at position 0, falls through to the empty string
                        // below.
                        if (idx > 0)
                        {
                            var sp = model.Substring(0, idx).Split(' ');
                            if (sp != null && sp.Length > 0)
                            {
                                // Defaults to 1, so without an "NC" word the result is the first
                                // word alone.
                                int numPos = 1;
                                for (int i = 0; i < sp.Length; i++)
                                {
                                    if (sp[i].Contains("NC"))
                                    {
                                        numPos = i;
                                        break;
                                    }
                                }
                                var sb = new StringBuilder();
                                for (int i = 0; i < numPos; i++)
                                {
                                    sb.Append(sp[i]);
                                    sb.Append(" ");
                                }
                                return sb.ToString().Trim();
                            }
                        }
                    }
                    // A successful query that cannot be parsed gives an empty string, while a
                    // failed or missing query gives null.
                    return "";
                }
                return null;
            }
        }

        /// <summary>
        /// Device ID
        /// </summary>
        public class OID_DeviceID : StringMIBQueryObject
        {
            public OID_DeviceID() :
                base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.1.1.7")
            {
                OidType = PredefinedOidType.OID_DeviceID;
            }

            /// <summary>
            /// Same as the base reader, except that decoding uses the parameterless overload
            /// instead of the stamped character set.
            /// </summary>
            public override string GetValue()
            {
                if (IsEvaluated() && mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                {
                    var entry = mResult.Results[0];
                    var nd = entry.Value as BrAsn1OctetString;
                    if (nd != null)
                    {
                        return nd.GetStringValue();
                    }
                }
                return null;
            }

            /// <summary>
            /// Returns the text between "MFG:" and the next ';', so "MFG:X;CMD:Y;" gives "X".
            /// Returns null when the query failed or no ';' follows.
            /// </summary>
            public string GetMFG()
            {
                return ExtractValue(GetValue(), "MFG");
            }

            private static string ExtractValue(string data, string target)
            {
                try
                {
                    // A null input becomes the empty string. "MFG:" is then not found, iStart
                    // becomes -1 + 4 = 3, IndexOf with a start past the end throws, and the catch
                    // turns that into null.
                    string s = data ?? string.Empty;
                    String targetString = target + ":";
                    int iStart = s.IndexOf(targetString) + targetString.Length;
                    int iEnd = s.IndexOf(";", iStart);
                    if (iStart >= 0 && iEnd >= 0)
                    {
                        return s.Substring(iStart, (iEnd - iStart));
                    }
                }
                catch (Exception)
                {
                }
                return null;
            }
        }

        /// <summary>
        /// Language Localization
        /// </summary>
        public class OID_LocalizationCharacterSet : IntegerMIBQueryObject
        {
            /// <summary>
            /// The index is appended as a final component to select one row.
            /// </summary>
            public OID_LocalizationCharacterSet(int index) :
                base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.7.1.1.4.1." + index)
            {
                OidType = PredefinedOidType.OID_LocalizationCharacterSet;
            }

            /// <summary>
            /// Without an index the string is sent as written, with no row component added.
            /// </summary>
            public OID_LocalizationCharacterSet() :
                base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.7.1.1.4.1")
            {
                OidType = PredefinedOidType.OID_LocalizationCharacterSet;
            }

            public BrCharacterSet GetCharSet()
            {
                // Casts the raw integer straight to BrCharacterSet. C# allows any integer in such
                // a cast, so a code with no named member comes back as an unnamed enum value
                // rather than UTF8. Only a missing value or INVALID_INT falls back.
                var code = GetValue();
                if(code != null && code.Value != IntegerMIBQueryObject.INVALID_INT)
                {
                    return (BrCharacterSet) code.Value;
                }
                else
                {
                    // use UTF 8 if character set is invalid
                    return BrCharacterSet.UTF8;
                }
            }
        }

        /// <summary>
        /// Rows 1 to 3 read as integers.
        /// </summary>
        public class OID_FaxStationIDType : IntegerArraysMIBQueryObject
        {
            public OID_FaxStationIDType()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.68.1.1.2", 3)
            {
                OidType = PredefinedOidType.OID_FaxStationIDType;
            }
        }

        /// <summary>
        /// Rows 1 to 3 read as text with the stamped character set; a failed row makes the whole
        /// list null.
        /// </summary>
        public class OID_FaxStationID : StringArraysMIBQueryObject
        {
            public OID_FaxStationID()
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.68.1.1.3", 3)
            {
                OidType = PredefinedOidType.OID_FaxStationID;
            }
        }

        /// <summary>
        /// Supports for FaxDialPrefixMode
        /// 0: Unavailable
        /// 1: Dial the prefix number once.
        /// 2: Dial the prefix number every time.
        /// </summary>
        public class OID_FaxDialPrefixMode : IntegerMIBQueryObject
        {
            /// <summary>
            /// Raw integer from a scalar; the summary lists the expected codes, but they are not
            /// checked here.
            /// </summary>
            public OID_FaxDialPrefixMode()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.67.1")
            {
                OidType = PredefinedOidType.OID_FaxDialPrefixMode;
            }
        }

        /// <summary>
        /// Fax Dial Prefix Number
        /// </summary>
        public class OID_FaxDialPrefixNumber : StringMIBQueryObject
        {
            /// <summary>
            /// Scalar text decoded with the stamped character set.
            /// </summary>
            public OID_FaxDialPrefixNumber()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.67.2")
            {
                OidType = PredefinedOidType.OID_FaxDialPrefixNumber;
            }
        }

        /// <summary>
        /// Fax Memory Receive Count
        /// </summary>
        public class OID_FaxMemoryReceiveCount : IntegerMIBQueryObject
        {
            /// <summary>
            /// Plain scalar integer counts, returned unchanged.
            /// </summary>
            public OID_FaxMemoryReceiveCount()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.2")
            {
                OidType = PredefinedOidType.OID_FaxMemoryReceiveCount;
            }
        }

        /// <summary>
        /// Fax Memory Receive Near Full  Count
        /// </summary>
        public class OID_FaxMemoryReceiveNearFullCount : IntegerMIBQueryObject
        {
            public OID_FaxMemoryReceiveNearFullCount()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.3")
            {
                OidType = PredefinedOidType.OID_FaxMemoryReceiveNearFullCount;
            }
        }
        /// <summary>
        /// Fax Memory Receive Memory Full
        /// </summary>
        public class OID_FaxMemoryReceiveMemoryFull : BooleanMIBQueryObject
        {
            /// <summary>
            /// Scalar boolean: integer 1 reads as true.
            /// </summary>
            public OID_FaxMemoryReceiveMemoryFull()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.4")
            {
                OidType = PredefinedOidType.OID_FaxMemoryReceiveMemoryFull;
            }
        }
        /// <summary>
        /// Fax Memory New Receive Packs Count
        /// </summary>
        public class OID_FaxNewMemoryReceiveCount : IntegerMIBQueryObject
        {
            public OID_FaxNewMemoryReceiveCount()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.5")
            {
                OidType = PredefinedOidType.OID_FaxMemoryReceiveNearFullCount;
            }
        }

        /// <summary>
        /// Device Capability
        /// </summary>
        public class OID_PrintIPrintInfo : ByteArraysMIBQueryObject
        {
            public OID_PrintIPrintInfo()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.2.2")
            {
                OidType = PredefinedOidType.OID_PrintIPrintInfo;
            }

            /// <summary>
            /// Returns null when GetValue is null; otherwise it parses the bytes afresh on each
            /// call.
            /// </summary>
            public BRJPCInfo GetBRJPCInfo()
            {
                return BRJPCInfo.Parse(GetValue());
            }

            [DataContract]
            public class BRJPCInfo
            {
                /// <summary>
                /// ID of the BRJPC device information that refers to the output face
                /// </summary>
                private const byte PRINT_INFO_VALID_ID_FACE = 0x10;

                #region Members
                /// <summary>
                /// Quality entries from records with id 1, in data order; triples holding undefined
                /// values are left out.
                /// </summary>
                [DataMember]
                public List<QualityInfo> ID1
                {
                    get;
                    private set;
                }
                /// <summary>
                /// Quality entries from records with id 2, filled the same way as ID1.
                /// </summary>
                [DataMember]
                public List<QualityInfo> ID2
                {
                    get;
                    private set;
                }
                /// <summary>
                /// Set from a record with id 17 when its byte names a PanelType, otherwise left at
                /// UNKNOWN. A later id 17 record overwrites an earlier one.
                /// </summary>
                [DataMember]
                public PanelType ID17
                {
                    get;
                    private set;
                }
                /// <summary>
                /// Filled by ParseOutputFaceUpDirection, not by the main loop. It stays Unavailable
                /// unless a 0x10 record with a one-byte payload is found.
                /// </summary>
                [DataMember]
                public OutputFaceDirection ID10
                {
                    get;
                    private set;
                }
                #endregion

                /// <summary>
                /// Starts with empty lists and the unknown defaults, so a partial parse still
                /// yields a usable object.
                /// </summary>
                public BRJPCInfo()
                {
                    this.ID1 = new List<QualityInfo>();
                    this.ID2 = new List<QualityInfo>();
                    this.ID17 = PanelType.UNKNOWN;
                    this.ID10 = OutputFaceDirection.Unavailable;
                }
                public static BRJPCInfo Parse(byte[] data)
                {
                    // Reads records laid out as id, count, payload. Null input gives null, and an
                    // empty array gives an object with all defaults. For example, 01 03 01 01 03
                    // 11 01 01 gives one ID1 entry (Normal, Plain, Res_600x600) and ID17 = LED.
                    if (data == null) return null;
                    var info = new BRJPCInfo();

                    int i = 0, length = data.Length;
                    while (i < length)
                    {
                        byte id = data[i++];
                        // A 0xFF byte is a one-byte filler: it has no count, and the loop moves on
                        // to the next byte.
                        if (id != 0xff)
                        {
                            // An id in the last byte has no count after it, so parsing ends.
                            if (i >= length)
                            {
                                break;
                            }
                            byte count = data[i++];
                            if (id == 1)
                            {
                                // count is a number of bytes, read three at a time as quality,
                                // media and resolution, so count 6 gives two triples. The i + 2 <
                                // length test stops the loop when fewer than three bytes remain.
                                for (int j = 0; j < count && i + 2 < length;)
                                {
                                    byte q = data[i++]; j++;
                                    byte m = data[i++]; j++;
                                    byte r = data[i++]; j++;

                                    // A triple with any byte outside its enum is consumed but not
                                    // added.
                                    var obj = ParseQualityInfo(q, m, r);
                                    if (obj != null)
                                    {
                                        info.ID1.Add(obj);
                                    }
                                }
                            }
                            else if (id == 2)
                            {
                                for (int j = 0; j < count && i + 2 < length;)
                                {
                                    byte q = data[i++]; j++;
                                    byte m = data[i++]; j++;
                                    byte r = data[i++]; j++;

                                    var obj = ParseQualityInfo(q, m, r);
                                    if (obj != null)
                                    {
                                        info.ID2.Add(obj);
                                    }
                                }
                            }
                            else if (id == 17)
                            {
                                // Only one byte is read, and count is not used to skip: i advances
                                // by exactly one.
                                if (i < length && Enum.IsDefined(typeof(PanelType), data[i]))
                                {
                                    info.ID17 = (PanelType)data[i];
                                }
                                i++;
                            }
                            else
                            {
                                // Other ids, including 0x10, are skipped by count bytes. i may
                                // pass the end, which simply ends the loop.
                                i += count;
                            }
                        }
                    }
                    // The output face is read in a separate pass over the same bytes.
                    ParseOutputFaceUpDirection(data, ref info);
                    return info;
                }

                /// <summary>
                /// Parse Output Face
                /// The Output Face status is key to define device Duplex Setting.
                /// </summary>
                /// <param name="data">BRJPC SNMP Data</param>
                private static void ParseOutputFaceUpDirection(byte[] data, ref BRJPCInfo info)
                {
                    try
                    {
                        // Reads one record as id, length and payload, and recurses on the
                        // remainder before handling the current record. When several 0x10 records
                        // exist, the earliest one is applied last and wins. Recursion stops at a
                        // remainder of one byte or less, or one starting with 0xFF. For example,
                        // 10 01 02 gives FaceDown; input shorter than two bytes throws inside and
                        // is swallowed, leaving ID10 unchanged.
                        var id = data[0];
                        var len = Convert.ToInt32(data[1]);
                        // Skip and Take stop at the end of the array instead of throwing, so a
                        // declared length larger than the data just yields a shorter payload.
                        var submessage = data.Skip(2).Take(len).ToArray();
                        var therest = data.Skip(len + 2).ToArray();

                        if (therest.Length > 1 && !therest[0].Equals((byte)0xFF))
                        {
                            ParseOutputFaceUpDirection(therest, ref info);
                        }
                        if (id == PRINT_INFO_VALID_ID_FACE)
                        {
                            ReadOutputFaceDirection(submessage, ref info);
                        }
                    }
                    catch (IndexOutOfRangeException)
                    {
                    }
                    catch (Exception)
                    {
                    }
                }

                /// <summary>
                /// Set Output Face Direction to result
                /// </summary>
                /// <param name="submessage">Output Face Submsg</param>
                /// <param name="info">Data Result</param>
                private static void ReadOutputFaceDirection(byte[] submessage, ref BRJPCInfo info)
                {
                    // A payload of any length other than one byte is ignored. Enum.ToObject does
                    // not validate, so a byte such as 5 becomes an unnamed OutputFaceDirection
                    // value.
                    if (submessage.Length == 1)
                    {
                        info.ID10 = (OutputFaceDirection)Enum.ToObject(typeof(OutputFaceDirection), submessage[0]);
                    }
                }

                /// <summary>
                /// trying to cast 3 bytes to ParseQualityInfo
                /// </summary>
                /// <returns></returns>
                private static QualityInfo ParseQualityInfo(byte q, byte m, byte r)
                {
                    // All three bytes must be defined members. For example, a resolution byte of 8
                    // has no member, so that triple is rejected.
                    if (Enum.IsDefined(typeof(QualityType), q) &&
                        Enum.IsDefined(typeof(MediaType), m) &&
                        Enum.IsDefined(typeof(ResolutionType), r))
                    {
                        return new QualityInfo()
                        {
                            Quality = (QualityType)q,
                            Media = (MediaType)m,
                            Resolution = (ResolutionType)r
                        };
                    }
                    return null;
                }

                [DataContract]
                public class QualityInfo
                {
                    [DataMember]
                    public QualityType Quality { get; set; }
                    [DataMember]
                    public ResolutionType Resolution { get; set; }

                    [DataMember]
                    public MediaType Media { get; set; }
                }

                /// <summary>
                /// Enum.IsDefined is called with byte values, which works only because this enum
                /// and the other checked ones are byte-backed. The same call against an int-backed
                /// enum throws ArgumentException.
                /// </summary>
                public enum MediaType : byte
                {
                    Plain = 1,
                    Inkjet = 2,
                    Glossy = 3,
                    Label = 4
                }

                /// <summary>
                /// Int-backed, unlike the others. It is filled only through Enum.ToObject, which
                /// accepts the byte without checking.
                /// </summary>
                public enum OutputFaceDirection
                {
                    Unavailable = 0,
                    /// <summary>
                    /// Print to Fixed Face Discharges to top of device. 
                    /// </summary>
                    Faceup = 1,
                    /// <summary>
                    /// Print to Move (Face Down) tray by end tray level configuration. 
                    /// </summary>
                    FaceDown = 2,
                }

                public enum PanelType : byte
                {
                    UNKNOWN = 0,
                    LED = 1,
                    NOTLED = 2,
                }

                public enum QualityType : byte
                {
                    Normal = 1,
                    Fine = 2,
                    Eco = 3
                }

                public enum ResolutionType : byte
                {
                    Res_300x300 = 1,
                    Res_600x300 = 2,
                    Res_600x600 = 3,
                    Res_600x2400 = 4,
                    Res_1200x1200 = 5,
                    Res_1200x2400 = 6,
                    Res_1200x600 = 7,
                    Res_300x600 = 9,
                    Res_300x1200 = 10,
                    Res_300x2400 = 11,
                    Res_300x6000 = 12,
                    Res_600x1200 = 13,
                    Res_600x6000 = 14,
                    Res_1200x300 = 15,
                    Res_1200x6000 = 16,
                    Res_DeviceDefault = 0xFF
                }
            }
        }

        /// <summary>
        /// Returned as raw bytes, with no decoding here.
        /// </summary>
        public class OID_DeviceNegoticationGetChallenge : ByteArraysMIBQueryObject
        {
            public OID_DeviceNegoticationGetChallenge()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.10.1")
            {
                OidType = PredefinedOidType.OID_DeviceNegoticationGetChallenge;
            }
        }

        /// <summary>
        /// Plain scalar integer, returned unchanged.
        /// </summary>
        public class OID_DeviceNegotiationEncryptVer : IntegerMIBQueryObject
        {
            public OID_DeviceNegotiationEncryptVer()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.1.1")
            {
                OidType = PredefinedOidType.OID_DeviceNegotiationEncryptVer;
            }
        }

        public class OID_DeviceNegotiationPasswordChangeVer : IntegerMIBQueryObject
        {
            public OID_DeviceNegotiationPasswordChangeVer()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.1.3")
            {
                OidType = PredefinedOidType.OID_DeviceNegotiationPasswordChangeVer;
            }
        }
        /// <summary>
        /// Text scalar. Listing it triggers the character set lookup, like the other string
        /// queries.
        /// </summary>
        public class OID_PasswordVerify : StringMIBQueryObject
        {
            public OID_PasswordVerify()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.6")
            {
                OidType = PredefinedOidType.OID_PasswordVerify;
            }
        }
        public class OID_Password : StringMIBQueryObject
        {
            public OID_Password()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.7")
            {
                OidType = PredefinedOidType.OID_Password;
            }
        }
        /// <summary>
        /// Text scalar decoded with the stamped character set.
        /// </summary>
        public class OID_DeviceNegotiationConfirmPassword : StringMIBQueryObject
        {
            public OID_DeviceNegotiationConfirmPassword()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.10.2")
            {
                OidType = PredefinedOidType.OID_DeviceNegotiationConfirmPassword;
            }
        }

        /// <summary>
        /// Single table entry. GetDeviceCharacterSet uses its integer as the row index for
        /// OID_LocalizationCharacterSet.
        /// </summary>
        public class OID_GeneralCurrentLocalization : IntegerMIBQueryObject
        {
            public OID_GeneralCurrentLocalization()
                : base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.5.1.1.2.1")
            {
                OidType = PredefinedOidType.OID_GeneralCurrentLocalization;
            }
        }

        /// <summary>
        /// Scalar boolean: integer 1 reads as true.
        /// </summary>
        public class OID_RTCSupport : BooleanMIBQueryObject
        {
            public OID_RTCSupport()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.8.1.7")
            {
                OidType = PredefinedOidType.OID_RTCSupport;
            }
        }

        //1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.3.3
        public class OID_JsonSchema : IntegerMIBQueryObject
        {
            public OID_JsonSchema()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.3.3")
            {
                OidType = PredefinedOidType.OID_JsonSchema;
            }
        }

        /// <summary>
        /// Text scalar decoded with the stamped character set.
        /// </summary>
        public class OID_FirmwareDescription : StringMIBQueryObject
        {
            public OID_FirmwareDescription()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.6.5")
            {

            }
        }

        /// <summary>
        /// Gets/Sets the 8 digit Long Pin
        /// </summary>
        public class OID_BrBOCLongPin : ByteArraysMIBQueryObject
        {
            /// <summary>
            /// Raw bytes; GetValue does no decoding.
            /// </summary>
            public OID_BrBOCLongPin()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.36.21")
            {
                OidType = PredefinedOidType.OID_BrBOCLongPin;
            }
        }

        /// <summary>
        /// Gets/Sets the MySora Client Enable setting 
        /// </summary>
        public class OID_BrMySoraClientEnable : IntegerMIBQueryObject
        {
            /// <summary>
            /// Plain scalar integer, returned unchanged.
            /// </summary>
            public OID_BrMySoraClientEnable()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.36.32")
            {
                OidType = PredefinedOidType.OID_BrMySoraClientEnable;
            }
        }

        /// <summary>
        /// Gets the MySora Client Status 
        /// </summary>
        public class OID_BrMySoraClientStatus : IntegerMIBQueryObject
        {
            public OID_BrMySoraClientStatus()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.36.33")
            {
                OidType = PredefinedOidType.OID_BrMySoraClientStatus;
            }
        }

        /// <summary>
        /// Gets whether MySora Client is supported
        /// </summary>
        public class OID_BrMySoraClientSupported : IntegerMIBQueryObject
        {
            public OID_BrMySoraClientSupported()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.36.13")
            {
                OidType = PredefinedOidType.OID_BrMySoraClientSupported;
            }
        }

        /// <summary>
        /// Gets the BOC Support
        /// </summary>
        public class OID_BOCSupport : IntegerMIBQueryObject
        {
            /// <summary>
            /// Single table entry sent as written; returns the raw integer.
            /// </summary>
            public OID_BOCSupport()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.3.2435.5.44.3.1.4.1")
            {
                OidType = PredefinedOidType.OID_BOCSupport;
            }
        }

        /// <summary>
        /// Gets the BOC Enabled
        /// </summary>
        public class OID_BOCEnable : IntegerMIBQueryObject
        {
            public OID_BOCEnable()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.3.2435.5.44.3.1.5.1")
            {
                OidType = PredefinedOidType.OID_BOCEnable;
            }
        }

        /// <summary>
        /// Gets the BOC OPE Enabled
        /// </summary>
        public class OID_BOCOPEEnable : IntegerMIBQueryObject
        {
            /// <summary>
            /// TableEntry keeps the string as written, so the trailing ".0" is part of the given
            /// OID and no second ".0" is added.
            /// </summary>
            public OID_BOCOPEEnable()
                : base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.3.2435.5.44.4.0")
            {
                OidType = PredefinedOidType.OID_BOCOPEEnable;
            }
        }

        /// <summary>
        /// Firmware ROM 'SubVersion' version on device
        /// </summary>
        public class OID_FirmwareRomSubVersion : StringMIBQueryObject
        {
            /// <summary>
            /// Text scalar decoded with the stamped character set.
            /// </summary>
            public OID_FirmwareRomSubVersion()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.24")
            {
                OidType = PredefinedOidType.OID_FirmwareRomSubVersion;
            }
        }
  
        /// <summary>
        /// Boolean value indicating whether PC APP Workflow is supported
        /// </summary>
        public class OID_PCAppWorkflowSupport : BooleanMIBQueryObject
        {
            /// <summary>
            /// Scalar boolean: integer 1 reads as true.
            /// </summary>
            public OID_PCAppWorkflowSupport()
               : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.58.1")
            {
                OidType = PredefinedOidType.OID_PCAppWorkflowSupport;
            }
        }

        /// <summary>
        /// Hold media database count OID
        /// </summary>
        public class OID_MediaColDatabaseCount : IntegerMIBQueryObject
        {
            /// <summary>
            /// Scalar integer count, returned unchanged.
            /// </summary>
            public OID_MediaColDatabaseCount()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.71.1")
            {
                OidType = PredefinedOidType.OID_MediaColDatabaseCount;
            }
        }

        /// <summary>
        /// Hold media names OID
        /// </summary>
        public class OID_MediaColDatabaseKey : StringArraysMIBQueryObject
        {
            /// <summary>
            /// The row count comes from the caller. Rows 1 to tableCount are read as text, and a
            /// failing row makes the whole list null.
            /// </summary>
            public OID_MediaColDatabaseKey(int tableCount)
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.71.2.1.2", tableCount)
            {
                OidType = PredefinedOidType.OID_MediaColDatabaseKey;
            }
        }

        /// <summary>
        /// Hold media width OID
        /// </summary>
        public class OID_MediaColDatabaseSizeXDimension : IntegerArraysMIBQueryObject
        {
            /// <summary>
            /// Rows 1 to tableCount read as integers; non-integer rows are dropped.
            /// </summary>
            public OID_MediaColDatabaseSizeXDimension(int tableCount)
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.71.2.1.3", tableCount)
            {
                OidType = PredefinedOidType.OID_MediaColDatabaseSizeXDimension;
            }
        }

        /// <summary>
        /// Hold media height OID
        /// </summary>
        public class OID_MediaColDatabaseSizeYDimension : IntegerArraysMIBQueryObject
        {
            public OID_MediaColDatabaseSizeYDimension(int tableCount)
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.71.2.1.4", tableCount)
            {
                OidType = PredefinedOidType.OID_MediaColDatabaseSizeYDimension;
            }
        }

        /// <summary>
        /// Hold media source feed direction OID
        /// </summary>
        public class OID_MediaColDatabaseSourceFeedDirection : StringArraysMIBQueryObject
        {
            /// <summary>
            /// Rows 1 to tableCount read as text with the stamped character set.
            /// </summary>
            public OID_MediaColDatabaseSourceFeedDirection(int tableCount)
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.71.2.1.11", tableCount)
            {
                OidType = PredefinedOidType.OID_MediaColDatabaseSourceFeedDirection;
            }
        }

        /// <summary>
        /// Hold SourceFeed Orientation OID
        /// </summary>
        public class OID_MediaColDatabaseSourceFeedOrientation : IntegerArraysMIBQueryObject
        {
            /// <summary>
            /// Rows 1 to tableCount read as integers.
            /// </summary>
            public OID_MediaColDatabaseSourceFeedOrientation(int tableCount)
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.71.2.1.12", tableCount)
            {
                OidType = PredefinedOidType.OID_MediaColDatabaseSourceFeedOrientation;
            }
        }

        /// <summary>
        /// Hold landscape paper count oid
        /// </summary>
        public class OID_CapablityLandscapePaperCount : IntegerMIBQueryObject
        {
            /// <summary>
            /// Scalar integer count.
            /// </summary>
            public OID_CapablityLandscapePaperCount()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.53.6.1")
            {
                OidType = PredefinedOidType.OID_CapablityLandscapePaperCount;
            }
        }



        /// <summary>
        /// Hold landscape paper index oid
        /// </summary>
        public class OID_CapablityLandscapePaperIndex : IntegerArraysMIBQueryObject
        {
            /// <summary>
            /// Rows 1 to tableCount read as integers; GetMediaSizes converts them.
            /// </summary>
            public OID_CapablityLandscapePaperIndex(int tableCount)
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.53.6.2.1.1", tableCount)
            {
                OidType = PredefinedOidType.OID_CapablityLandscapePaperIndex;
            }

            /// <summary>
            /// Maps the integer rows through _paperNameMaps. Returns an empty list, never null,
            /// when the query failed.
            /// </summary>
            public List<BrMediaSize> GetMediaSizes()
            {
                return ConvertIndexToMediaSize(GetValue());
            }

            /// <summary>
            /// Codes with no entry here are dropped; for example, 26 maps to ISO_A4 and 2 maps to
            /// NA_Letter.
            /// </summary>
            private readonly static Dictionary<int, BrMediaSize> _paperNameMaps = new Dictionary<int, BrMediaSize>()
            {
                {26 , BrMediaSize.ISO_A4},
                {2 , BrMediaSize.NA_Letter},
                {3 , BrMediaSize.NA_Legal},
                {1 , BrMediaSize.NA_Executive},
                {933 , BrMediaSize.ISO_A5},
                {24 , BrMediaSize.ISO_A6},
                {100 , BrMediaSize.ISO_B5},
                {902 , BrMediaSize.Hagaki},
                {45 , BrMediaSize.JIS_B5},
                {903 , BrMediaSize.Folio},
                {924 , BrMediaSize.JIS_B6},
                {939 , BrMediaSize.Chou3Envelope},
                {90 , BrMediaSize.ISO_DLEnvelope},
                {99 , BrMediaSize.ISO_B6},
                {80 , BrMediaSize.NA_Monarch},
                {921 , BrMediaSize.You4Envelope}
            };

            public static List<BrMediaSize> ConvertIndexToMediaSize(List<int> indices)
            {
                var retValue = new List<BrMediaSize>();
                // Null or empty input gives an empty list. Unknown codes are skipped and
                // duplicates kept, so [26, 5, 26] gives [ISO_A4, ISO_A4].
                if (indices?.Count > 0)
                {
                    foreach (var index in indices)
                    {
                        if (_paperNameMaps.ContainsKey(index))
                        {
                            retValue.Add(_paperNameMaps[index]);
                        }
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// Hold landscape paper CATALOG name oid
        /// </summary>
        public class OID_CapablityLandscapePaperName : IntegerArraysMIBQueryObject
        {
            /// <summary>
            /// Reads this column as integers and converts them with a table holding the same codes
            /// as OID_CapablityLandscapePaperIndex.
            /// </summary>
            public OID_CapablityLandscapePaperName(int tableCount)
                : base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.53.6.2.1.2", tableCount)
            {
                OidType = PredefinedOidType.OID_CapablityLandscapePaperName;
            }

            /// <summary>
            /// Returns an empty list, never null, when the query failed or no code is known.
            /// </summary>
            public List<BrMediaSize> GetMediaSizes()
            {
                return ConvertIndexToMediaSize(GetValue());
            }

            private readonly static Dictionary<int, BrMediaSize> _paperNameMaps = new Dictionary<int, BrMediaSize>()
            {
                {26 , BrMediaSize.ISO_A4},
                {2 , BrMediaSize.NA_Letter},
                {3 , BrMediaSize.NA_Legal},
                {1 , BrMediaSize.NA_Executive},
                {933 , BrMediaSize.ISO_A5},
                {24 , BrMediaSize.ISO_A6},
                {100 , BrMediaSize.ISO_B5},
                {902 , BrMediaSize.Hagaki},
                {45 , BrMediaSize.JIS_B5},
                {903 , BrMediaSize.Folio},
                {924 , BrMediaSize.JIS_B6},
                {939 , BrMediaSize.Chou3Envelope},
                {90 , BrMediaSize.ISO_DLEnvelope},
                {99 , BrMediaSize.ISO_B6},
                {80 , BrMediaSize.NA_Monarch},
                {921 , BrMediaSize.You4Envelope}
            };

            public static List<BrMediaSize> ConvertIndexToMediaSize(List<int> indices)
            {
                var retValue = new List<BrMediaSize>();
                // Null or empty input gives an empty list; unknown codes are skipped and
                // duplicates kept.
                if (indices?.Count > 0)
                {
                    foreach (var index in indices)
                    {
                        if (_paperNameMaps.ContainsKey(index))
                        {
                            retValue.Add(_paperNameMaps[index]);
                        }
                    }
                }
                return retValue;
            }
        }

        /// <summary>
        /// printer page rotate command suppress setting oid
        /// </summary>
        public class OID_PrinterPageRotateCommandSuppress : BooleanMIBQueryObject
        {
            /// <summary>
            /// Scalar boolean: integer 1 reads as true.
            /// </summary>
            public OID_PrinterPageRotateCommandSuppress()
                : base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.2.3")
            {
                OidType = PredefinedOidType.OID_PrinterPageRotateCommandSuppress;
            }
        }
    }
}
