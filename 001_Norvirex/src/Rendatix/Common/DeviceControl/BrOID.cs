/*
 * Reads device information over SNMP GET. Each nested query class names one OID, and
 * BrOID.EvaluateOIDs sends one request per row for every query in a caller's list, hands each
 * response to that query's EndQuery, and lets the query decide when to stop walking a table.
 * Scalar and single-entry queries send one request, while table queries send one request per
 * numbered row and either collect every row or stop at the first row holding a wanted value.
 * Before the loop, any string query triggers a two-step lookup of the device character set, and a
 * color query gets an engine-type query placed ahead of it, because the color query only runs when
 * the stored engine-type result is not monochrome. Callers read typed results from each query's
 * GetValue after EvaluateOIDs returns, and InitializeQuery resets a query at the start of each
 * evaluation.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Rendatix.Common.Device;

namespace Rendatix.Common.DeviceControl
{
	/// <summary>
	/// OIDデバイスアクセスを行うクラス
	/// </summary>
	public class BrOID
	{
		/// <summary>
		/// リクエストID
		/// </summary>
		private int RequestID = 0;
		/// <summary>
		/// OIDの結果情報
		/// </summary>
		private Dictionary<PredefinedOidType, BrSnmpResult> _results;
		/// <summary>
		/// SNMPクライアント
		/// </summary>
		private BrSnmpClient _client;

		/// <summary>
		/// The client is required, and a null one throws ArgumentNullException. The results
		/// dictionary starts empty and only EvaluateOIDs writes to it. Nothing removes its entries,
		/// so a response stored in one evaluation stays visible to CanQuery checks in later
		/// evaluations on the same instance.
		/// </summary>
		public BrOID(BrSnmpClient client)
		{
			if (client == null) throw new ArgumentNullException();
			_client = client;
			_results = new Dictionary<PredefinedOidType, BrSnmpResult>();
		}

		/// <summary>
		/// OIDデータの取得
		/// </summary>
		/// <param name="oids">取得対象OID一覧</param>
		/// <param name="timeout">タイムアウト値</param>
		/// <param name="tryCount">リトライ回数</param>
		public virtual void EvaluateOIDs(List<MIBQueryObject> oids, int timeout, int tryCount)
		{
            // One pass over the caller's list sets three things: whether any string query needs
            // the device character set, where the color query sits, and whether an engine-type
            // query must still be added. isEngineTypeOIDExist starts true and is cleared when an
            // engine-type query is already present, so true afterwards means one has to be
            // inserted.
            bool isStringOrArray = false;
            int colorOIDIndex = -1;
            bool isEngineTypeOIDExist = true;

            // OID_PrintColorとOID_PrintEngineType、文字列を含むOIDを分ける挿入を行う。
            for (int count = 0; count < oids.Count; count++)
            {
                if (oids[count].OidType == PredefinedOidType.OID_PrintColor)
                {
                    // If the list holds more than one color query, the index of the last one is
                    // kept.
                    colorOIDIndex = count;
                }
                else if (oids[count].OidType == PredefinedOidType.OID_PrintEngineType)
                {
                    isEngineTypeOIDExist = false;
                }
                if (!isStringOrArray)
                {
	                // The is checks also match subclasses, so every subclass of
	                // StringMIBQueryObject or StringArraysMIBQueryObject counts, such as
	                // OID_ModelName or OID_PrintPapersSupport.
	                if (oids[count] is StringMIBQueryObject || oids[count] is StringArraysMIBQueryObject)
	                {
                        isStringOrArray = true;
	                }
                }
            }

            // Inserting at the color query's index pushes the color query one place later, so the
            // engine-type response is in _results before OID_PrintColor.CanQuery reads it. On a
            // fresh instance, without this insertion the color query would find no engine type and
            // would not be sent. The caller's list is changed in place, and an engine-type query
            // already in the list is left where it is.
            if (colorOIDIndex >= 0 && isEngineTypeOIDExist)
            {
                oids.Insert(colorOIDIndex, new OID_PrintEngineType());
            }
			// UTF8 is the default for lists with no string query, which saves the extra requests
			// GetDeviceCharacterSet makes. Integer and byte results are not decoded with a
			// character set.
			BrCharacterSet charset = BrCharacterSet.UTF8;
            // OIDに文字列が含まれていたらキャラクタセットを決定する。
            if (isStringOrArray)
            {
				// These lookup requests go out before any query in the list and also take numbers
				// from RequestID, but their responses are not stored in _results.
				charset = GetDeviceCharacterSet(timeout, tryCount);
            }

			foreach (MIBQueryObject obj in oids)
			{
				// Clearing the query first matters for queries that build up a result across rows,
				// such as the array and tray queries. Without it they would mix rows from an
				// earlier evaluation into this one.
				obj.InitializeQuery();
				// For scalar and single-entry queries, Entries holds the query itself, so the body
				// runs once. For table queries it holds one child per row and not the table object
				// itself. For example, OID_PrintDuplex has five entries, rows .1 to .5 of its base
				// OID.
				for (int counter = 0; counter < obj.Entries.Count; counter++)
				{
					MIBQueryObject subObj = obj.Entries[counter];
					// CanQuery is asked of the parent query on every row, not of the row object. A
					// false answer skips that row and moves on to the next one, so a query that
					// refuses every row sends no request and its mResult stays null.
					if (!obj.CanQuery(this))
					{
						continue;
					}
					// Each request takes the next RequestID from a counter shared by every request
					// this instance sends, including the character-set lookups. Only the row
					// object's Mib is added, as the single varbind.
					BrSnmpRequest request = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.GetRequest,RequestID++, 0, "public");
					request.AddVarbind(subObj.Mib);
					
					BrSnmpResult result = _client.RequestGet(request, timeout, tryCount);
					// The character set is stamped on every response here. String queries read
					// mResult.CharSet when decoding, so this line is what makes them use the
					// device character set.
					result.CharSet = charset;
					// The key is the parent's OidType, so each row overwrites the previous one and
					// the dictionary keeps only the latest response per type. Two queries with the
					// same OidType also overwrite each other. OID_PrintColor reads the entry
					// stored here for OID_PrintEngineType.
					this._results[obj.OidType] = result;
					// EndQuery returning true ends the row walk early, while single-entry queries
					// end after one row anyway. For example, if OID_PrintDuplex row 2 returns 3,
					// rows 3 to 5 are never requested.
					bool endQuery = obj.EndQuery(result);
					
					if (endQuery)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// 使用キャラクタセット取得。
		/// </summary>
		/// <param name="timeout">タイムアウト値</param>
		/// <param name="tryCount">リトライ回数</param>
		/// <returns>デバイスのキャラクタセット</returns>
		public BrCharacterSet GetDeviceCharacterSet(int timeout, int tryCount)
		{
			// The lookup makes two requests in sequence: the first reads the current localization
			// index, and the second uses that index to address the character-set entry. Any
			// failure along the way falls back to UTF8.
			OID_GeneralCurrentLocalization charset1 = new OID_GeneralCurrentLocalization();
			
			BrSnmpRequest request1 = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.GetRequest,RequestID++, 0, "public");
			request1.AddVarbind(charset1.Mib);
			
			BrSnmpResult result1 = _client.RequestGet(request1, timeout, tryCount);
			// The base EndQuery always returns true after storing the response, so whether the
			// nested code runs depends on IsEvaluated.
			if (charset1.EndQuery(result1))
			{
				if (charset1.IsEvaluated())
				{
					var value  = charset1.GetValue();
					// A null value covers both a NoSuchName answer and a non-integer node, and
					// both give UTF8 without a second request.
					if (!value.HasValue)
					{
						return BrCharacterSet.UTF8;
					}
					// The index is appended to the table OID, so an index of 3 addresses the entry
					// ending in .1.3.
					OID_LocalizationCharacterSet charset2 = new OID_LocalizationCharacterSet(value.Value);
					
					BrSnmpRequest request2 = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.GetRequest,RequestID++, 0, "public");
					request2.AddVarbind(charset2.Mib);
					
					BrSnmpResult result2 = _client.RequestGet(request2, timeout, tryCount);
					if (charset2.EndQuery(result2))
					{
						if (charset2.IsEvaluated())
						{
							// GetCharSet casts the returned integer directly to BrCharacterSet. It
							// falls back to UTF8 only when no integer came back or the value
							// equals INVALID_INT.
							return charset2.GetCharSet();
						}
					}
				}
			}
			// This line is reached when the first response is in any state other than
			// SuccessRequest or NoSuchName, and when the second response is not evaluated.
			return BrCharacterSet.UTF8;
		}
		
		/// <summary>
		/// 検索OIDパターン
		/// </summary>
		internal enum MIBQueryType
		{
			/// <summary>
			/// Scalarパターン
			/// </summary>
			Scalar = 0,
			/// <summary>
			/// TableEntryパターン
			/// </summary>
			TableEntry = 1,
			/// <summary>
			/// Tableパターン
			/// </summary>
			Table = 2
		}

		/// <summary>
		/// OIDのデータコンテナ
		/// </summary>
		public class MIBQueryObject
		{
			/// <summary>
			/// TableEntryの場合のみ使用する
			/// </summary>
			private MIBQueryObject _parent;
			/// <summary>
			/// TableEntryの場合のみ使用する
			/// </summary>
			public List<MIBQueryObject> Entries { get; private set; }
			/// <summary>
			/// OIDのタイプ
			/// </summary>
			public PredefinedOidType OidType { get; protected set; }
			/// <summary>
			/// OIDデータ
			/// </summary>
			public BrMIB Mib { get; protected set; }

			/// <summary>
			/// Holds the response for the last row handed to EndQuery, except that the array and
			/// tray subclasses replace it with their own object. IsEvaluated and every GetValue
			/// read it, and InitializeQuery sets it back to null.
			/// </summary>
			protected BrSnmpResult mResult;

			/// <summary>
			/// 検索パターン
			/// </summary>
			internal MIBQueryType MibType { get; private set; }

			#region constructor

			/// <summary>
			/// 検索パターンを指定するコンストラクタ
			/// </summary>
			/// <param name="m">検索パターン</param>
			/// <param name="o">OID</param>
			internal MIBQueryObject(MIBQueryType m, string o)
			{
				// Scalar appends .0 to the OID, so OID_Location's base OID ending in .1.6 is
				// requested as .1.6.0. TableEntry requests the OID exactly as given. Table keeps
				// the base OID in Mib, but the row loop only sends the child rows' Mibs.
				MibType = m;
				if (MibType == MIBQueryType.Table)
				{
					// A table starts with an empty Entries list, and the (oid, tableCount)
					// constructor fills it with rows after this constructor returns.
					Entries = new List<MIBQueryObject>();
					Mib = new BrMIB(o);
				}
				else
				{
					Entries = new List<MIBQueryObject>();
					// Putting the query itself in Entries lets EvaluateOIDs treat scalars and
					// single entries as a one-row table.
					Entries.Add(this);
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
			/// Tableの場合のコンストラクタ
			/// </summary>
			/// <param name="oid"></param>
			/// <param name="tableCount"></param>
			internal MIBQueryObject(string oid, int tableCount)
				: this(MIBQueryType.Table, oid)
			{
				// Rows are numbered from 1 through tableCount, and each row OID is the base plus
				// .i, so a tableCount of 3 gives base.1, base.2 and base.3. A tableCount of 0 or
				// less adds no rows, so nothing is requested for that query and it is never
				// evaluated.
				for (int i = 1; i < tableCount + 1; i++)
				{
					var value = oid + "." + i.ToString();
					Entries.Add(new MIBQueryObject(value, this));
				}
			}

			/// <summary>
			/// TableEntryの場合のコンストラクタ
			/// </summary>
			internal MIBQueryObject(string o, MIBQueryObject parent)
			{
				// A row object only carries a Mib for the request. Its response is given to the
				// parent, which EvaluateOIDs passes to EndQuery.
				this._parent = parent;
				MibType = MIBQueryType.TableEntry;
				OidType = _parent.OidType;
				Mib = new BrMIB(o);
			}
			#endregion

			/// <summary>
			/// 初期化
			/// </summary>
			internal virtual void InitializeQuery()
			{
				// Resetting to null lets ArraysMIBQueryObject.EndQuery start a new collector on
				// the next evaluation. It also makes IsEvaluated report false until a response
				// arrives.
				mResult = null;
			}

			/// <summary>
			/// OIDの検索可能状況
			/// </summary>
			/// <param name="container"></param>
			/// <returns>OIDの検索可能状況</returns>
			internal virtual bool CanQuery(BrOID container)
			{
				// The default lets every row be requested. OID_PrintColor overrides this so that
				// its request depends on another query's stored result.
				return true;
			}

			/// <summary>
			/// OIDの検索結果を登録する
			/// </summary>
			/// <param name="result"></param>
			internal virtual bool EndQuery(BrSnmpResult result)
			{
				// The base keeps the latest response and returns true, which stops a table walk
				// after its first row. Table subclasses that want more rows call this method and
				// then return their own decision.
				mResult = result;
				return true;
			}

			/// <summary>
			/// OIDは検索されましたか。
			/// </summary>
			/// <returns>OIDは検索されましたか。</returns>
			public bool IsEvaluated()
			{
				// NoSuchName counts as evaluated, meaning the device answered. The GetValue
				// methods still require SuccessRequest, so such a query reports evaluated but
				// yields null. A null result or any other state reports false.
				if (mResult == null)
				{
					return false;
				}
				if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest || mResult.State == BrSnmpResult.SnmpState.ErrorRequestNoSuchName)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// 文字列
		/// </summary>
		public class StringMIBQueryObject : MIBQueryObject
		{
			#region constructor

			internal StringMIBQueryObject(MIBQueryType m, string o)
				: base(m, o)
			{ }

			internal StringMIBQueryObject(string oid, int tableCount)
				: base(oid, tableCount)
			{ }

			#endregion

			/// <summary>
			/// OIDデータを文字列型に変換して返す
			/// </summary>
			/// <returns>OIDデータを文字列型で返す</returns>
			public virtual string GetValue()
			{
				// Returns null when the query is not evaluated, when the answer is NoSuchName, or
				// when the node is not an octet string. Only the first varbind is read.
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						BrAsn1OctetString value = mResult.Results[0].Value as BrAsn1OctetString;
						if (value != null)
						{
							// The string is decoded with the character set EvaluateOIDs stamped on
							// the response, which for a string query is the result of
							// GetDeviceCharacterSet.
							return value.GetStringValue(mResult.CharSet);
						}
					}
				}
				return null;
			}
		}

		/// <summary>
		/// ブール型
		/// </summary>
		public class BooleanMIBQueryObject : MIBQueryObject
		{
			#region constructor

			internal BooleanMIBQueryObject(MIBQueryType m, string o)
				: base(m, o)
			{ }

			internal BooleanMIBQueryObject(string oid, int tableCount)
				: base(oid, tableCount)
			{ }

			#endregion

			/// <summary>
			/// OIDデータをブール型に変換して返す
			/// </summary>
			/// <returns>OIDデータをブール型で返す</returns>
			public virtual bool? GetValue()
			{
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						BrAsn1Integer value = mResult.Results[0].Value as BrAsn1Integer;
						if (value != null)
						{
							// Only the integer 1 gives true. Any other integer, including 0 and 2,
							// gives false, and a non-integer node gives null.
							return value.GetValue() == 1;
						}
					}
				}
				return null;
			}
		}


		/// <summary>
		/// 整数型
		/// </summary>
		public class IntegerMIBQueryObject : MIBQueryObject
		{
			/// <summary>
			/// 無効Int
			/// </summary>
			public const int INVALID_INT = int.MaxValue;
#region constructor
			internal IntegerMIBQueryObject(MIBQueryType m, string o)
				: base(m, o)
			{ }

			internal IntegerMIBQueryObject(string oid, int tableCount)
				: base(oid, tableCount)
			{ }
#endregion
			/// <summary>
			/// OIDデータを整数型に変換して返す
			/// </summary>
			/// <returns>OIDデータを整数型で返す</returns>
			public virtual int? GetValue()
			{
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						BrAsn1Integer value = mResult.Results[0].Value as BrAsn1Integer;
						if (value != null)
						{
							// The raw integer is returned unchanged.
							// OID_LocalizationCharacterSet.GetCharSet treats int.MaxValue as no
							// value.
							return value.GetValue();
						}
					}
				}
				return null;
			}
		}

		/// <summary>
		/// 配列物MIBの抽象クラス
		/// </summary>
		/// <typeparam name="T">MIB値</typeparam>
		public abstract class ArraysMIBQueryObject<T> : MIBQueryObject
		{
			/// <summary>
			/// OIDテーブルのカウント数
			/// </summary>
			private readonly int tableCount;
			
			/// <summary>
			/// The subclass converts each row's node. A false first item drops that row from
			/// GetValue's list rather than adding a placeholder.
			/// </summary>
			protected abstract Tuple<bool, T> GetValueFromNode(BrAsn1Node node);

			#region constructor
			internal ArraysMIBQueryObject(MIBQueryType m, string o, int tableCount)
				: base(m, o)
			{
				this.tableCount = tableCount;
			}

			internal ArraysMIBQueryObject(string oid, int tableCount)
				: base(oid, tableCount)
			{
				this.tableCount = tableCount;
			}
			#endregion

			/// <summary>
			/// OIDデータを配列型に変換して返す
			/// </summary>
			/// <returns>OIDデータを配列型で返す</returns>
			public virtual List<T> GetValue()
			{
				// Returns null unless the collected state is SuccessRequest. Otherwise it returns
				// a list, possibly empty, in row order, leaving out rows whose node had the wrong
				// type.
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						List<T> retList = new List<T>();

						foreach (KeyValuePair<BrMIB, BrAsn1Node> valuePair in mResult.Results)
						{
							var retValue = GetValueFromNode(valuePair.Value);
							if (retValue.Item1)
							{
								retList.Add(retValue.Item2);
							}
						}
						return retList;
					}
				}
				return null;
			}

			internal override void InitializeQuery()
			{
				base.InitializeQuery();
			}

			/// <summary>
			/// Collects one entry per row into a single result instead of keeping only the latest
			/// response. It always returns false, so EvaluateOIDs requests every row.
			/// </summary>
			internal override bool EndQuery(BrSnmpResult result)
			{
				//結果セット用のインスタンスがなければ生成
				if (mResult == null)
				{
					// The collected result is a new object, so it takes the CharSet that
					// EvaluateOIDs set on the first response.
					mResult = new BrSnmpResult();
					// The first row's state becomes the starting state. A first row answered with
					// NoSuchName leaves the whole result at NoSuchName unless a later row brings
					// another state, and GetValue then returns null.
					mResult.State = result.State;
					mResult.CharSet = result.CharSet;
				}

				//成功・NoSuchName以外の状態は上書き
				if (result.State != BrSnmpResult.SnmpState.ErrorRequestNoSuchName)
				{
					if (result.State != BrSnmpResult.SnmpState.SuccessRequest)
					{
						// Once another state has been recorded, later successful rows do not clear
						// it. For example, rows answering SuccessRequest, then a different state,
						// then SuccessRequest leave that state in place, and GetValue returns null
						// although two rows succeeded.
						mResult.State = result.State;
					}
				}

				// Only the first varbind of each response is kept. A response with no varbinds
				// adds nothing but can still change the state above.
				if (result.Results.Count > 0)
				{
					mResult.Results.Add(new KeyValuePair<BrMIB, BrAsn1Node>(result.Results[0].Key,result.Results[0].Value));
				}
				return false;
			}
		}

		/// <summary>
		/// 文字列　配列型
		/// </summary>
		public class StringArraysMIBQueryObject : ArraysMIBQueryObject<string>
		{
			#region constructor
			internal StringArraysMIBQueryObject(MIBQueryType m, string o, int tableCount)
				: base(m, o, tableCount)
			{ }

			internal StringArraysMIBQueryObject(string oid, int tableCount)
				: base(oid, tableCount)
			{ }
			#endregion

			/// <summary>
			/// OIDデータを文字列型に変換して返す
			/// </summary>
			/// <returns>OIDデータを文字列型で返す</returns>
			protected override Tuple<bool, string> GetValueFromNode(BrAsn1Node node)
			{
				BrAsn1OctetString value = node as BrAsn1OctetString;
				if (value != null && mResult != null)
				{
					// Decodes with the character set copied from the first row's response, which
					// EvaluateOIDs set to the device lookup result.
					return new Tuple<bool, string>(true, value.GetStringValue(GetCharacterSet()));
				}
				return new Tuple<bool, string>(false, null);
			}

			/// <summary>
			/// デバイスのキャラクタセットを返す。
			/// </summary>
			/// <returns>デバイスのキャラクタセット</returns>
			protected virtual BrCharacterSet GetCharacterSet()
			{
				// This method is virtual so a subclass can decode with a different character set
				// from the one stored on the collected result.
				return mResult.CharSet;
			}
		}

		/// <summary>
		/// 整数　配列型
		/// </summary>
		public class IntegerArraysMIBQueryObject : ArraysMIBQueryObject<int>
		{
			#region constructor
			internal IntegerArraysMIBQueryObject(string oid, int tableCount)
				: base(oid, tableCount)
			{ }
			#endregion

			/// <summary>
			/// OIDデータを整数型に変換して返す
			/// </summary>
			/// <returns>OIDデータを整数型で返す</returns>
			protected override Tuple<bool, int> GetValueFromNode(BrAsn1Node node)
			{
				BrAsn1Integer value = node as BrAsn1Integer;
				if (value != null && mResult != null)
				{
					// A non-integer node returns false with 0, and that 0 never reaches GetValue's
					// list.
					return new Tuple<bool, int>(true, value.GetValue());
				}
				return new Tuple<bool, int>(false, 0);
			}
		}

		/// <summary>
		/// バイナリ　配列型
		/// </summary>
		public class ByteArraysMIBQueryObject : MIBQueryObject
		{
			#region constructor
			internal ByteArraysMIBQueryObject(MIBQueryType m, string o)
				: base(m, o)
			{ }

			internal ByteArraysMIBQueryObject(string oid, int tableCount)
				: base(oid, tableCount)
			{ }
			#endregion

			/// <summary>
			/// OIDデータをバイナリ型に変換して返す
			/// </summary>
			/// <returns>OIDデータをバイナリ型で返す</returns>
			public virtual byte[] GetValue()
			{
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						BrAsn1OctetString value = mResult.Results[0].Value as BrAsn1OctetString;
						if (value != null)
						{
							// The octet string's bytes are returned without decoding, so no
							// character set applies. That is why byte queries alone do not trigger
							// the character-set lookup in EvaluateOIDs.
							return value.GetValue();
						}
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Serial No.問い合わせ
		/// </summary>
		public class OID_SerialNumber : StringMIBQueryObject
		{
			/// <summary>
			/// This is a scalar query, so .0 is appended and one request is sent.
			/// </summary>
			public OID_SerialNumber()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.1")
			{
				OidType = PredefinedOidType.OID_SerialNumber;
			}
		}

		/// <summary>
		/// ベンダーID
		/// </summary>
		public class OID_VendorID : ByteArraysMIBQueryObject
		{
			public OID_VendorID()
				: base(MIBQueryType.Scalar, "1.3.6.1.2.1.1.2")
			{
				OidType = PredefinedOidType.OID_VendorID;
			}
		}

		/// <summary>
		/// 装置ステータス表示
		/// </summary>
		public class OID_StatusDisplay : StringMIBQueryObject
		{
			public OID_StatusDisplay()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.11.2.3.9.1.1.3")
			{
				OidType = PredefinedOidType.OID_StatusDisplay;
			}
		}

		/// <summary>
		/// NIC MACアドレス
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
		/// モデル名
		/// </summary>
		public class OID_ModelName : StringMIBQueryObject
		{
			/// <summary>
			/// As a TableEntry query, this exact OID is requested once, with no .0 appended.
			/// </summary>
			public OID_ModelName()
				: base(MIBQueryType.TableEntry, "1.3.6.1.2.1.25.3.2.1.3.1")
			{
				OidType = PredefinedOidType.OID_ModelName;
			}
		}

		/// <summary>
		/// NodeName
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
		/// LAN Mac
		/// </summary>
		public class OID_LanMac : ByteArraysMIBQueryObject
		{
			public OID_LanMac()
				: base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.4.1240.5.2.1.1.5.1")
			{
				OidType = PredefinedOidType.OID_LanMac;
			}
		}

		/// <summary>
		/// WLAN Mac
		/// </summary>
		public class OID_WlanMac : ByteArraysMIBQueryObject
		{
			public OID_WlanMac()
				: base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.4.1240.5.2.1.1.5.2")
			{
				OidType = PredefinedOidType.OID_WlanMac;
			}
		}

		/// <summary>
		/// WIDI Mac
		/// </summary>
		public class OID_WidiMac : ByteArraysMIBQueryObject
		{
			public OID_WidiMac()
				: base(MIBQueryType.TableEntry, "1.3.6.1.4.1.2435.2.4.4.1240.5.2.1.1.5.3")
			{
				OidType = PredefinedOidType.OID_WidiMac;
			}
		}

		/// <summary>
		/// デバイスの設置場所情報を返すMIB値。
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
		/// 管理者情報を返すMIB値。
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
		/// IPアドレス
		/// </summary>
		public class OID_IPAddress : ByteArraysMIBQueryObject
		{
			public OID_IPAddress()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.5.2.3")
			{
				OidType = PredefinedOidType.OID_IPAddress;
			}
		}

		/// <summary>
		/// カラーの可否を返すMIB値。
		/// </summary>
		public class OID_PrintEngineType : IntegerMIBQueryObject
		{
			/// <summary>
			/// EvaluateOIDs places this query ahead of OID_PrintColor, and its stored response is
			/// what the color query's CanQuery reads.
			/// </summary>
			public OID_PrintEngineType()
				: base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.10.2.1.2.1.1")
			{
				OidType = PredefinedOidType.OID_PrintEngineType;
			}
		}

		/// <summary>
		/// カラーの可否を返すMIB値。
		/// </summary>
		public class OID_PrintColor : BooleanMIBQueryObject
		{
			/// <summary>
			/// EndQuery and GetValue compare against COLOR_SUPPORT_VALUE. CanQuery compares the
			/// engine-type result against MONOCHROME_ENGINE_VALUE.
			/// </summary>
			private const int COLOR_SUPPORT_VALUE = 4;
			private const int MONOCHROME_ENGINE_VALUE = 2;

			public OID_PrintColor()
				: base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.10.2.1.6.1.1")
			{
				OidType = PredefinedOidType.OID_PrintColor;
			}

			/// <summary>
			/// The color request is allowed only when the stored engine-type response holds an
			/// integer other than MONOCHROME_ENGINE_VALUE. A missing entry, an empty response or a
			/// non-integer node also returns false, and then the color query is not sent and
			/// GetValue returns null. The stored entry may come from an earlier EvaluateOIDs on the
			/// same instance.
			/// </summary>
			internal override bool CanQuery(BrOID container)
			{
				BrSnmpResult result;
				container._results.TryGetValue(PredefinedOidType.OID_PrintEngineType, out result);
				if (result != null)
				{
					if (result.Results.Count > 0)
					{
						BrAsn1Integer value = result.Results[0].Value as BrAsn1Integer;
						if (value != null)
						{
							//モノクロ機の場合はfalseで終了
							return (value.GetValue() != MONOCHROME_ENGINE_VALUE);
						}
					}
				}
				return false;
			}

			/// <summary>
			/// Returns true when the value equals COLOR_SUPPORT_VALUE. Because this is a
			/// single-entry query, the row loop ends after this one row whatever is returned.
			/// </summary>
			internal override bool EndQuery(BrSnmpResult result)
			{
				base.EndQuery(result);

				if (mResult.Results.Count > 0)
				{
					BrAsn1Integer value = mResult.Results[0].Value as BrAsn1Integer;
					if (value != null)
					{
						if (value.GetValue() == COLOR_SUPPORT_VALUE)
						{
							return true;
						}
					}
				}
				return false;
			}

			/// <summary>
			/// OIDデータをブール型に変換して返す
			/// </summary>
			/// <returns>OIDデータをブール型で返す</returns>
			public override bool? GetValue()
			{
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						BrAsn1Integer value = mResult.Results[0].Value as BrAsn1Integer;
						// Unlike the base Boolean query, a non-integer node gives false here
						// rather than null, and only the value 4 counts as color.
						return value != null && value.GetValue() == COLOR_SUPPORT_VALUE;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// 両面対応可否を返すMIB値。
		/// </summary>
		public class OID_PrintDuplex : BooleanMIBQueryObject
		{
			private const int DUPLEX_SUPPORT_VALUE1 = 3;
			private const int DUPLEX_SUPPORT_VALUE2 = 4;
			private const int ENTRY_COUNT = 5;

			public OID_PrintDuplex()
				: base("1.3.6.1.2.1.43.13.4.1.9.1", ENTRY_COUNT)
			{
				OidType = PredefinedOidType.OID_PrintDuplex;
			}

			/// <summary>
			/// The base stores every row, so mResult ends up as the matching row or, with no match,
			/// the last row requested. Returning true on 3 or 4 stops the walk. For example, rows 1
			/// to 5 answering 1, 1, 4 stop after row 3, and GetValue then reads that row and
			/// returns true.
			/// </summary>
			internal override bool EndQuery(BrSnmpResult result)
			{
				base.EndQuery(result);

				if (result.Results.Count > 0)
				{
					BrAsn1Integer value = result.Results[0].Value as BrAsn1Integer;
					if (value != null)
					{
						if (value.GetValue() == DUPLEX_SUPPORT_VALUE1 || value.GetValue() == DUPLEX_SUPPORT_VALUE2)
						{
							return true;
						}
					}
				}
				return false;
			}

			/// <summary>
			/// OIDデータをブール型に変換して返す
			/// </summary>
			/// <returns>OIDデータをブール型で返す</returns>
			public override bool? GetValue()
			{
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						BrAsn1Integer value = mResult.Results[0].Value as BrAsn1Integer;
						// GetValue checks only the row kept in mResult, which is why the walk has
						// to stop on a match. Without the stop, a later non-matching row would
						// replace the match.
						return value != null && (value.GetValue() == DUPLEX_SUPPORT_VALUE1 || value.GetValue() == DUPLEX_SUPPORT_VALUE2);
					}
				}
				return null;
			}
		}

		/// <summary>
		/// PostScript対応可否を返すMIB値。
		/// </summary>
		public class OID_PrintPostScriptSupport : BooleanMIBQueryObject
		{
			private const int POSTSCRIPT_SUPPORT_VALUE = 6;
			private const int ENTRY_COUNT = 45;

			public OID_PrintPostScriptSupport()
				: base("1.3.6.1.2.1.43.15.1.1.2.1", ENTRY_COUNT)
			{
				OidType = PredefinedOidType.OID_PrintPostScriptSupport;
			}

			/// <summary>
			/// Walks up to 45 rows and stops at the first whose integer equals
			/// POSTSCRIPT_SUPPORT_VALUE. As with the duplex query, GetValue reads only the row left
			/// in mResult.
			/// </summary>
			internal override bool EndQuery(BrSnmpResult result)
			{
				base.EndQuery(result);

				if (result.Results.Count > 0)
				{
					BrAsn1Integer value = result.Results[0].Value as BrAsn1Integer;
					if (value != null)
					{
						if (value.GetValue() == POSTSCRIPT_SUPPORT_VALUE)
						{
							return true;
						}
					}
				}
				return false;
			}

			/// <summary>
			/// OIDデータをブール型に変換して返す
			/// </summary>
			/// <returns>OIDデータをブール型で返す</returns>
			public override bool? GetValue()
			{
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						BrAsn1Integer value = mResult.Results[0].Value as BrAsn1Integer;
						return value != null && value.GetValue() == POSTSCRIPT_SUPPORT_VALUE;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// HBP対応可否を返すMIB値。
		/// </summary>
		public class OID_PrintHBPSupport : BooleanMIBQueryObject
		{															 
			private const string HBP_SUPPORT_VALUE1 = "HBP";
			private const string HBP_SUPPORT_VALUE2 = "PCL";
			private const string HBP_SUPPORT_VALUE3 = "XL2HB";

			public OID_PrintHBPSupport()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.1.1.7")
			{
				OidType = PredefinedOidType.OID_PrintHBPSupport;
			}

			/// <summary>
			/// This is a scalar query, so the value returned only mirrors the check and does not
			/// change how many requests are sent.
			/// </summary>
			internal override bool EndQuery(BrSnmpResult result)
			{
				base.EndQuery(result);

				if (mResult.Results.Count > 0)
				{
					BrAsn1OctetString value = mResult.Results[0].Value as BrAsn1OctetString;
					if (value != null)
					{
						// EndQuery decodes with the character set stamped on the response.
						// GetValue calls the overload without a character-set argument.
						if (Support(value.GetStringValue(result.CharSet)))
						{
							return true;
						}
					}
				}
				return false;
			}

			/// <summary>
			/// OIDデータをブール型に変換して返す
			/// </summary>
			/// <returns>OIDデータをブール型で返す</returns>
			public override bool? GetValue()
			{
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						BrAsn1OctetString value = mResult.Results[0].Value as BrAsn1OctetString;
						return value != null && Support(value.GetStringValue());
					}
				}
				return null;
			}

			/// <summary>
			/// Looks only inside the CMD: field, from just after CMD: up to the next semicolon, and
			/// checks for any of the three tokens as substrings. For example, with CMD:PJL,PCL;
			/// found is 0, start is 4 and end is 11, so the field is PJL,PCL and the PCL token
			/// makes the result true. Text with no semicolon after CMD: returns false.
			/// </summary>
			private static bool Support(string data)
			{
				string tmp = data;
				string cmdStr = "CMD:";
				int found = tmp.IndexOf(cmdStr);
				// When "CMD:" is missing, found is -1 and no search for ";" is made. The found
				// >= 0 check below rejects that case anyway.
				int start = found + cmdStr.Length;
				int end = (found >= 0) ? tmp.IndexOf(";", start) : -1;
				if ((found >= 0) && (end >= 0))
				{
					string val = tmp.Substring(start, end - start);
					if ((val.Contains(HBP_SUPPORT_VALUE1)) || (val.Contains(HBP_SUPPORT_VALUE2)) || (val.Contains(HBP_SUPPORT_VALUE3)))
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// BRJPC対応可否を返すMIB値。
		/// </summary>
		public class OID_PrintRendatixCommonPDLSupport : BooleanMIBQueryObject
		{
			private const int BRJPC_SUPPORT_VALUE = 17;
			private const int ENTRY_COUNT = 45;

			public OID_PrintRendatixCommonPDLSupport()
				: base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.70.1.1.2", ENTRY_COUNT)
			{
				OidType = PredefinedOidType.OID_PrintRendatixCommonPDLSupport;
			}

			/// <summary>
			/// Uses the same row walk as the PostScript query, up to 45 rows, stopping on
			/// BRJPC_SUPPORT_VALUE.
			/// </summary>
			internal override bool EndQuery(BrSnmpResult result)
			{
				base.EndQuery(result);

				if (result.Results.Count > 0)
				{
					BrAsn1Integer value = result.Results[0].Value as BrAsn1Integer;
					if (value != null)
					{
						if (value.GetValue() == BRJPC_SUPPORT_VALUE)
						{
							return true;
						}
					}
				}
				return false;
			}

			/// <summary>
			/// OIDデータをブール型に変換して返す
			/// </summary>
			/// <returns>OIDデータをブール型で返す</returns>
			public override bool? GetValue()
			{
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						BrAsn1Integer value = mResult.Results[0].Value as BrAsn1Integer;
						return value != null && value.GetValue() == BRJPC_SUPPORT_VALUE;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// BRJPC対応オートローテートを返すMIB値。
		/// </summary>
		public class OID_PrintRendatixCommonPDLAutoRotate : BooleanMIBQueryObject
		{
			public OID_PrintRendatixCommonPDLAutoRotate()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.2.1")
			{
				OidType = PredefinedOidType.OID_PrintRendatixCommonPDLAutoRotate;
			}
		}

		/// <summary>
		/// サポートしている用紙サイズ情報を返すMIB値。
		/// </summary>
		public class OID_PrintPapersSupport : StringArraysMIBQueryObject
		{
			/// <summary>
			/// A 45-row string table. Every row is requested because the array EndQuery never stops
			/// early, and GetValue returns the decoded strings in row order.
			/// </summary>
			public OID_PrintPapersSupport()
				: base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.71.12.1.2", 45)
			{
				OidType = PredefinedOidType.OID_PrintPapersSupport;
			}
		}

		/// <summary>
		/// サポートしている給紙トレー情報を返すMIB値。
		/// </summary>
		public class OID_PrintPaperFeedingTraysSupport : MIBQueryObject
		{
			private List<BrPaperFeedingTray> mRetValue = null;

			private Dictionary<String, BrPaperFeedingTray> mFeedingTrays = new Dictionary<String, BrPaperFeedingTray>();

			public OID_PrintPaperFeedingTraysSupport()
				: base("1.3.6.1.2.1.43.8.2.1.13.1", 7)
			{
				OidType = PredefinedOidType.OID_PrintPaperFeedingTraysSupport;
			}

			/// <summary>
			/// Rebuilds the lookup of seven tray names on each evaluation, because EndQuery removes
			/// names as it finds them. Dictionary.Add throws if two trays share a MibName.
			/// </summary>
			internal override void InitializeQuery()
			{
				// 親クラスメソッド呼び出し
				base.InitializeQuery();

				// 給紙トレー情報を、辞書に登録
				mRetValue = null;
				mFeedingTrays.Clear();
				mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(BrPaperFeedingTray.AutoTray), BrPaperFeedingTray.AutoTray);
				mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(BrPaperFeedingTray.MPTray), BrPaperFeedingTray.MPTray);
				mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(BrPaperFeedingTray.Tray1), BrPaperFeedingTray.Tray1);
				mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(BrPaperFeedingTray.Tray2), BrPaperFeedingTray.Tray2);
				mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(BrPaperFeedingTray.Tray3), BrPaperFeedingTray.Tray3);
				mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(BrPaperFeedingTray.Tray4), BrPaperFeedingTray.Tray4);
				mFeedingTrays.Add(BrPaperFeedingTrayExtention.MibName(BrPaperFeedingTray.Tray5), BrPaperFeedingTray.Tray5);
			}

			/// <summary>
			/// Each row's string is compared exactly against the remaining tray names. On a match
			/// the tray is appended to the list and its name removed, so a name seen on two rows is
			/// listed once, and list order follows row order. mResult is then replaced by an empty
			/// SuccessRequest result, but the next row's base.EndQuery overwrites it again.
			/// </summary>
			internal override bool EndQuery(BrSnmpResult result)
			{
				base.EndQuery(result);

				if (result.Results.Count > 0)
				{

					BrAsn1OctetString value = result.Results[0].Value as BrAsn1OctetString;
					string strValue = null;

					// 文字列に変換
					if (value != null)
					{
						strValue = value.GetStringValue(result.CharSet);
					}

					// 取得後、辞書から取得した給紙トレー情報を削除
					if (strValue != null && !String.IsNullOrEmpty(strValue))
					{
						if (mFeedingTrays.ContainsKey(strValue))
						{
							// 給紙トレー情報をリストに格納
							mResult = new BrSnmpResult();
							mResult.State = BrSnmpResult.SnmpState.SuccessRequest;
							if (mRetValue == null)
							{
								mRetValue = new List<BrPaperFeedingTray>();
							}
							mRetValue.Add(mFeedingTrays[strValue]);
							mFeedingTrays.Remove(strValue);
						}

						// 辞書が空になったら、終了
						if (mFeedingTrays.Count <= 0)
						{
							// With seven rows and seven names, true can only come on the seventh
							// row, after every row has matched a different tray.
							return true;
						}
					}
				}

				return false;
			}

			/// <summary>
			/// 給紙トレー情報を返す
			/// </summary>
			/// <returns>給紙トレー情報</returns>
			public List<BrPaperFeedingTray> GetValue()
			{
				// Returns null, not an empty list, when no row matched any tray. mResult is not
				// consulted.
				return mRetValue;
			}
		}

		/// <summary>
		/// サポートしている排紙トレー情報を返すMIB値。
		/// </summary>
		public class OID_PrintPaperEjectionTray : MIBQueryObject
		{
			private List<BrPaperEjectionTray> mRetValue = null;

			private Dictionary<String, BrPaperEjectionTray> mEjectionTray = new Dictionary<String, BrPaperEjectionTray>();

			public OID_PrintPaperEjectionTray()
				: base("1.3.6.1.2.1.43.9.2.1.7.1", 10)
			{
				OidType = PredefinedOidType.OID_PrintPaperFeedingTraysSupport;
			}

			/// <summary>
			/// Uses the same matching as the feed-tray query, over up to ten rows against seven
			/// names. The walk can therefore end early from row seven on, once all names have been
			/// found.
			/// </summary>
			internal override void InitializeQuery()
			{
				// 親クラスメソッド呼び出し
				base.InitializeQuery();

				// 排紙トレー情報を、辞書に登録
				mRetValue = null;
				mEjectionTray.Clear();
				mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(BrPaperEjectionTray.Auto), BrPaperEjectionTray.Auto);
				mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(BrPaperEjectionTray.Tray1), BrPaperEjectionTray.Tray1);
				mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(BrPaperEjectionTray.Mailbox1), BrPaperEjectionTray.Mailbox1);
				mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(BrPaperEjectionTray.Mailbox2), BrPaperEjectionTray.Mailbox2);
				mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(BrPaperEjectionTray.Mailbox3), BrPaperEjectionTray.Mailbox3);
				mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(BrPaperEjectionTray.Mailbox4), BrPaperEjectionTray.Mailbox4);
				mEjectionTray.Add(BrPaperEjectionTrayExtention.MibName(BrPaperEjectionTray.Mailbox5), BrPaperEjectionTray.Mailbox5);
			}

			internal override bool EndQuery(BrSnmpResult result)
			{
				base.EndQuery(result);

				if (result.Results.Count > 0)
				{

					BrAsn1OctetString value = result.Results[0].Value as BrAsn1OctetString;
					string strValue = null;

					// 文字列に変換
					if (value != null)
					{
						strValue = value.GetStringValue(result.CharSet);
					}

					// 取得後、辞書から取得した排紙トレー情報を削除
					if (strValue != null && !String.IsNullOrEmpty(strValue))
					{
						if (mEjectionTray.ContainsKey(strValue))
						{
							// 排紙トレー情報をリストに格納
							mResult = new BrSnmpResult();
							mResult.State = BrSnmpResult.SnmpState.SuccessRequest;
							if (mRetValue == null)
							{
								mRetValue = new List<BrPaperEjectionTray>();
							}
							mRetValue.Add(mEjectionTray[strValue]);
							mEjectionTray.Remove(strValue);
						}

						// 辞書が空になったら、終了
						if (mEjectionTray.Count <= 0)
						{
							return true;
						}
					}
				}

				return false;
			}

			/// <summary>
			/// 排紙トレー情報を返す
			/// </summary>
			/// <returns>排紙トレー情報</returns>
			public List<BrPaperEjectionTray> GetValue()
			{
				return mRetValue;
			}
		}

		/// <summary>
		/// スキャン対応可否を返すMIB値。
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
		/// マルチフィード可否を返すMIB値。
		/// </summary>
		public class OID_ScanMultiFeed : BooleanMIBQueryObject
		{
			public OID_ScanMultiFeed()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.6")
			{
				OidType = PredefinedOidType.OID_ScanMultiFeed;
			}
		}

		/// <summary>
		/// 両面スキャン対応可否を返すMIB値。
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
		/// スキュー補正可否を返すMIB値。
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
		/// スキャン通信プロトコルを返すMIB値。
		/// </summary>
		public class OID_ScanProtocol : IntegerMIBQueryObject
		{
			public OID_ScanProtocol()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.22")
			{
				OidType = PredefinedOidType.OID_ScanProtocol;
			}
		}

		/// <summary>
		/// オートクロップ可否を返すMIB値。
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
		/// キャリアーシート対応可否を返すMIB値。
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
		/// スキャン最大解像度を返すMIB値。
		/// </summary>
		public class OID_ScanMainResMax : IntegerMIBQueryObject
		{
			public OID_ScanMainResMax()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.10")
			{
				OidType = PredefinedOidType.OID_ScanMainResMax;
			}
		}

		/// <summary>
		/// カラースキャン読取対応可否を返すMIB値。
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
		/// スキャンカラー読取可色数を返すMIB値。
		/// </summary>
		public class OID_ScanColorType : IntegerMIBQueryObject
		{
			public OID_ScanColorType()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.23")
			{
				OidType = PredefinedOidType.OID_ScanColorType;
			}
		}

		/// <summary>
		/// ジャム検出対応可否を返すMIB値。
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
		/// 書類サイズ(ADF送り)横最大を返すMIB値。
		/// </summary>
		public class OID_ScanADFFrontWidthMax : IntegerMIBQueryObject
		{
			public OID_ScanADFFrontWidthMax()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.13")
			{
				OidType = PredefinedOidType.OID_ScanADFFrontWidthMax;
			}
		}

		/// <summary>
		/// 書類サイズ(ADF送り)横最小を返すMIB値。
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
		/// 書類サイズ(ADF送り)縦最大を返すMIB値。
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
		/// 書類サイズ(ADF送り)縦最小を返すMIB値。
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
		/// 書類サイズ(ADF送り)反転側横最大を返すMIB値。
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
		/// 書類サイズ(ADF送り)反転側横最小を返すMIB値。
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
		/// 書類サイズ(ADF送り)反転側縦最大を返すMIB値。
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
		/// 書類サイズ(ADF送り)反転側縦最小を返すMIB値。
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
		/// 自動原稿サイズ認識書類対応可否を返すMIB値。
		/// </summary>
		public class OID_ScanAutoDocumentSizeFormedSupport : BooleanMIBQueryObject
		{
			public OID_ScanAutoDocumentSizeFormedSupport()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.3")
			{
				OidType = PredefinedOidType.OID_ScanAutoDocumentSizeFormedSupport;
			}
		}

		/// <summary>
		/// 自動原稿サイズ認識形式不定書類対応可否を返すMIB値。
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
		/// 欠け補正スキャン対応可否を返すMIB値。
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
		/// 欠け補正スキャン時のオーバーサイズ指定(上)を返すMIB値。
		/// </summary>
		public class OID_ScanCornerScanExcessSizeTop : IntegerMIBQueryObject
		{
			public OID_ScanCornerScanExcessSizeTop()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.26")
			{
				OidType = PredefinedOidType.OID_ScanCornerScanExcessSizeTop;
			}
		}

		/// <summary>
		/// 欠け補正スキャン時のオーバーサイズ指定(下)を返すMIB値。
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
		/// 欠け補正スキャン時のオーバーサイズ指定(左)を返すMIB値。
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
		/// 欠け補正スキャン時のオーバーサイズ指定(右)を返すMIB値。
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
		/// 書類サイズ(原稿台)横最大を返すMIB値。
		/// </summary>
		public class OID_ScanFlatbedWidthMax : IntegerMIBQueryObject
		{
			public OID_ScanFlatbedWidthMax()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.11")
			{
				OidType = PredefinedOidType.OID_ScanFlatbedWidthMax;
			}
		}

		/// <summary>
		/// 書類サイズ(原稿台)縦最大を返すMIB値。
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
		/// ロングドキュメント対応可否を返すMIB値。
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
		/// ロングドキュメント最大値を返すMIB値。
		/// </summary>
		public class OID_ScanLongDocumentMax : IntegerMIBQueryObject
		{
			public OID_ScanLongDocumentMax()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.1.8")
			{
				OidType = PredefinedOidType.OID_ScanLongDocumentMax;
			}
		}

		/// <summary>
		/// Phoenix対応可否を返すMIB値。
		/// </summary>
		public class OID_PhoenixSupport : BooleanMIBQueryObject
		{
			public OID_PhoenixSupport()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.39.1")
			{
				OidType = PredefinedOidType.OID_PhoenixSupport;
			}
		}

		/// <summary>
		/// Phoenixが有効か否か。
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
		/// Phoenixバージョン。
		/// </summary>
		public class OID_PhoenixVersion : IntegerMIBQueryObject
		{
			public OID_PhoenixVersion()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.39.3")
			{
				OidType = PredefinedOidType.OID_PhoenixVersion;
			}
		}

		/// <summary>
		/// ファックス対応可否を返すMIB値。
		/// </summary>
		public class OID_FaxSupport : BooleanMIBQueryObject
		{
			public OID_FaxSupport()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.2.101.2.1.1")
			{
				OidType = PredefinedOidType.OID_FaxSupport;
			}
		}

		/// <summary>
		/// ファックス受信モード設定を返すMIB値。
		/// </summary>
		public class OID_FaxCurrentReceiveMode : IntegerMIBQueryObject
		{
			public OID_FaxCurrentReceiveMode()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.7")
			{
				OidType = PredefinedOidType.OID_FaxCurrentReceiveMode;
			}
		}

		/// <summary>
		/// ファックスメモリ最大受信枚数を記憶させるためのMIB値。
		/// </summary>
		public class OID_FaxMaxMemoryCount : IntegerMIBQueryObject
		{
			public OID_FaxMaxMemoryCount()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.1")
			{
				OidType = PredefinedOidType.OID_FaxMaxMemoryCount;
			}
		}

		/// <summary>
		/// ファックス受信モード指定 をするためのMIB値。
		/// </summary>
		public class OID_FaxReceiveModeSupport : IntegerArraysMIBQueryObject
		{
			/// <summary>
			/// A five-row integer table in which every row is collected.
			/// </summary>
			public OID_FaxReceiveModeSupport()
				: base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.6.1.2", 5)
			{
				OidType = PredefinedOidType.OID_FaxReceiveModeSupport;
			}
		}

		/// <summary>
		/// デバイスステータスコード(IEEE1284 Status Device ID)文字列値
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
		/// デバイスステータスタイプ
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
		/// デバイスステータス表示テキスト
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
		/// スキャナ・コピー対応可否を返すMIB値。
		/// </summary>
		public class OID_ScanCopyScanSupport : BooleanMIBQueryObject
		{
			public OID_ScanCopyScanSupport()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.65.1")
			{
				OidType = PredefinedOidType.OID_ScanCopyScanSupport;
			}
		}

		/// <summary>
		/// プリンタ・コピー対応可否を返すMIB値。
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
		/// ベンダー名称を返すMIB値。
		/// </summary>
		public class OID_VendorName : StringMIBQueryObject
		{
			public OID_VendorName()
				: base(MIBQueryType.Scalar, "1.3.6.1.2.1.1.1")
			{
				OidType = PredefinedOidType.OID_VendorName;
			}

			/// <summary>
			/// Keeps the text before the first space, trimmed. For example, a value of ABC Printer
			/// 9 gives ABC. A string with no space or starting with a space gives an empty string,
			/// as does a non-octet-string node. A query that is not evaluated, or answered
			/// NoSuchName, gives null.
			/// </summary>
			public override string GetValue()
			{
				if (IsEvaluated())
				{
					if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
					{
						BrAsn1OctetString value = mResult.Results[0].Value as BrAsn1OctetString;
						if (value != null)
						{
							string name = value.GetStringValue();
							int spaceIndex = name.IndexOf(" ");
							if (spaceIndex > 0)
							{
								return name.Substring(0, spaceIndex).Trim();
							}
						}
						return "";
					}
				}
				return null;
			}
		}

		/// <summary>
		/// キャラクタセットを返すMIB値。
		/// </summary>
		public class OID_LocalizationCharacterSet : IntegerMIBQueryObject
		{
			/// <summary>
			/// The index comes from the current localization query, so 3 gives an OID ending in
			/// .4.1.3.
			/// </summary>
			public OID_LocalizationCharacterSet(int index)
				: base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.7.1.1.4.1." + index.ToString())
			{
				OidType = PredefinedOidType.OID_LocalizationCharacterSet;
			}

			/// <summary>
			/// Without an index, the base table OID is requested as given.
			/// </summary>
			public OID_LocalizationCharacterSet()
				: base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.7.1.1.4.1")
			{
				OidType = PredefinedOidType.OID_LocalizationCharacterSet;
			}
			/// <summary>
			/// このオブジェクトのキャラクタセットを返す。
			/// </summary>
			/// <returns>キャラクタセット</returns>
			public BrCharacterSet GetCharSet()
			{
				// Any integer other than INVALID_INT is cast unchanged, even one that
				// BrCharacterSet does not name. NoSuchName and non-integer answers give UTF8.
				var value = this.GetValue();
				if (value.HasValue && value.Value != INVALID_INT)
				{
					return (BrCharacterSet)value.Value;
				}
				return BrCharacterSet.UTF8;
			}
		}

		/// <summary>
		/// FaxサポートしているStationIDの桁数リスト
		/// </summary>
		public class OID_FaxStationIDType : IntegerArraysMIBQueryObject
		{
			/// <summary>
			/// A three-row integer table, collected in full like the station ID strings below.
			/// </summary>
			public OID_FaxStationIDType()
				: base("1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.68.1.1.2", 3)
			{
				OidType = PredefinedOidType.OID_FaxStationIDType;
			}
		}

		/// <summary>
		/// StationID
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
		/// ダイアルプレフィックス機能
		/// </summary>
		public class OID_FaxDialPrefixMode : IntegerMIBQueryObject
		{
			public OID_FaxDialPrefixMode()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.67.1")
			{
				OidType = PredefinedOidType.OID_FaxDialPrefixMode;
			}
		}

		/// <summary>
		/// ダイアルプレフィックス番号（ｂ）
		/// </summary>
		public class OID_FaxDialPrefixNumber : StringMIBQueryObject
		{
			public OID_FaxDialPrefixNumber()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.67.2")
			{
				OidType = PredefinedOidType.OID_FaxDialPrefixNumber;
			}
		}

		/// <summary>
		/// ファックスメモリ受信枚数を返すMIB値。
		/// </summary>
		public class OID_FaxMemoryReceiveCount : IntegerMIBQueryObject
		{
			public OID_FaxMemoryReceiveCount()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.2")
			{
				OidType = PredefinedOidType.OID_FaxMemoryReceiveCount;
			}
		}

		/// <summary>
		/// ファックスメモリ受信枚数なし状態か検知可かMIB値。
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
		/// ファックスメモリ受信枚数0枚状態か検知可かを返すMIB値。
		/// </summary>
		public class OID_FaxMemoryReceiveMemoryFull : BooleanMIBQueryObject
		{
			public OID_FaxMemoryReceiveMemoryFull()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.61.4")
			{
				OidType = PredefinedOidType.OID_FaxMemoryReceiveMemoryFull;
			}
		}

		/// <summary>
		/// ファックス新着メモリ受信枚数を返すMIB値。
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
		/// iPrint&amp;Scanの情報を含む印刷能力を返すMIB値。
		/// </summary>
		public class OID_PrintIPrintInfo : ByteArraysMIBQueryObject
		{
			public OID_PrintIPrintInfo()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.1.2.69.2.2")
			{
				OidType = PredefinedOidType.OID_PrintIPrintInfo;
			}

			/// <summary>
			/// iPrint&amp;Scanの情報を含む印刷能力を取得します。
			/// </summary>
			/// <returns>印刷能力情報</returns>
			public BRJPCInfo GetBRJPCInfo()
			{
				// A query with no usable value passes null, and Parse turns that into an info
				// object whose ID1 is null.
				return BRJPCInfo.Parse(GetValue());
			}


			/// <summary>
			/// iPrint&amp;Scanの情報を含む印刷能力を返すMIB値。
			/// </summary>
			public class BRJPCInfo
			{
				/// <summary>
				/// 画質情報の取得に使うキー(0x01)
				/// </summary>
				public List<QualityInfo> ID1
				{
					get;
					private set;
				}

				private BRJPCInfo()
				{ }

				/// <summary>
				/// iPrint&amp; Scan情報パーサ。
				/// </summary>
				/// <param name="data">取得したバイナリデータ</param>
				/// <returns>解析結果</returns>
				public static BRJPCInfo Parse(byte[] data)
				{
					// Reads a sequence of key, length and payload records. ID1 stays null when
					// data is null or holds no 0x01 key.
					BRJPCInfo info = new BRJPCInfo();

					if (data == null) return info;

					int index = 0;
					int length = data.Length;
					while (index < length)
					{
						byte keyID = data[index++];
						// 0xFF is a one-byte filler with no length byte after it.
						if (keyID == 0xFF) continue;
						// A key with no length byte after it ends parsing.
						if (index >= length) break;
						byte keyLength = data[index++];

						switch (keyID)
						{
							case 0x01:
								// A second 0x01 key replaces the list built from the first one.
								info.ID1 = new List<QualityInfo>();
								// keyLength counts bytes, and each pass reads three bytes and adds
								// three to i. Reading also stops when fewer than three bytes
								// remain. For example, 01 06 01 01 03 02 02 05 gives two entries:
								// Normal, Plain, Res_600x600 and Fine, Inkjet, Res_1200x1200.
								for (int i = 0; i < keyLength && index + 3 <= length; )
								{
									byte quality = data[index++]; i++;
									byte media = data[index++]; i++;
									byte resolution = data[index++]; i++;
									// The casts do not check that a byte names a defined member,
									// so unknown values pass through as plain numbers.
									info.ID1.Add(new QualityInfo()
									{
										Quality = (QualityType)quality,
										Media = (MediaType)media,
										Resolution = (ResolutionType)resolution,
									});
								}
								break;
							default:
								// Unknown keys are skipped by their length byte, a byte count as
								// for key 0x01. For example, key 0x05 with length 3 skips 3
								// bytes.
								index += keyLength;
								break;
						}
					}

					return info;
				}


				/// <summary>
				/// 画質情報。
				/// </summary>
				public class QualityInfo
				{
					/// <summary>
					/// 画質。
					/// </summary>
					public QualityType Quality
					{
						get;
						set;
					}

					/// <summary>
					/// 解像度。
					/// </summary>
					public ResolutionType Resolution { get; set; }

					/// <summary>
					/// 用紙種類。
					/// </summary>
					public MediaType Media { get; set; }
				}

				/// <summary>
				/// 用紙種類。
				/// </summary>
				public enum MediaType : byte
				{
					/// <summary>
					/// 普通紙。
					/// </summary>
					Plain = 0x01,

					/// <summary>
					/// インクジェット紙。
					/// </summary>
					Inkjet = 0x02,

					/// <summary>
					/// 光沢紙。
					/// </summary>
					Glossy = 0x03,
				}

				/// <summary>
				/// 画質。
				/// </summary>
				public enum QualityType : byte
				{
					/// <summary>
					/// 標準。
					/// </summary>
					Normal = 0x01,

					/// <summary>
					/// きれい。
					/// </summary>
					Fine = 0x02,
				}

				/// <summary>
				/// 解像度。
				/// </summary>
				public enum ResolutionType : byte
				{
					/// <summary>
					/// 300x300。
					/// </summary>
					Res_300x300 = 0x01,

					/// <summary>
					/// 600x300。
					/// </summary>
					Res_600x300 = 0x02,

					/// <summary>
					/// 600x600。
					/// </summary>
					Res_600x600 = 0x03,

					/// <summary>
					/// 600x2400。
					/// </summary>
					Res_600x2400 = 0x04,

					/// <summary>
					/// 1200x1200。
					/// </summary>
					Res_1200x1200 = 0x05,

					/// <summary>
					/// 1200x2400。
					/// </summary>
					Res_1200x2400 = 0x06,

					/// <summary>
					/// 1200x600。
					/// </summary>
					Res_1200x600 = 0x07,

					/// <summary>
					/// 300x600。
					/// </summary>
					Res_300x600 = 0x09,

					/// <summary>
					/// 300x1200。
					/// </summary>
					Res_300x1200 = 0x0A,

					/// <summary>
					/// 300x2400。
					/// </summary>
					Res_300x2400 = 0x0B,

					/// <summary>
					/// 300x6000。
					/// </summary>
					Res_300x6000 = 0x0C,

					/// <summary>
					/// 600x1200。
					/// </summary>
					Res_600x1200 = 0x0D,

					/// <summary>
					/// 600x6000。
					/// </summary>
					Res_600x6000 = 0x0E,

					/// <summary>
					/// 1200x300。
					/// </summary>
					Res_1200x300 = 0x0F,

					/// <summary>
					/// 1200x6000。
					/// </summary>
					Res_1200x6000 = 0x10,

					/// <summary>
					/// 機種依存。
					/// </summary>
					Res_DeviceDefault = 0xFF,
				}
			}
		}

		#region ネゴシエーション

		/// <summary>
		/// チャレンジデータ取得値得のデータ。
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
		/// チャレンジ暗号化バージョン。
		/// </summary>
		public class OID_DeviceNegotiationEncryptVer : IntegerMIBQueryObject
		{
			public OID_DeviceNegotiationEncryptVer()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.1.1")
			{
				OidType = PredefinedOidType.OID_DeviceNegotiationEncryptVer;
			}
		}

		/// <summary>
		/// パスワード変更バージョン。
		/// </summary>
		public class OID_DeviceNegotiationPasswordChangeVer : IntegerMIBQueryObject
		{
			public OID_DeviceNegotiationPasswordChangeVer()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.1.3")
			{
				OidType = PredefinedOidType.OID_DeviceNegotiationPasswordChangeVer;
			}
		}

		/// <summary>
		/// パスワード照合用。
		/// </summary>
		public class OID_PasswordVerify : StringMIBQueryObject
		{
			public OID_PasswordVerify()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.6")
			{
				OidType = PredefinedOidType.OID_PasswordVerify;
			}
		}

		/// <summary>
		/// パスワード。
		/// </summary>
		public class OID_Password : StringMIBQueryObject
		{
			public OID_Password()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.7")
			{
				OidType = PredefinedOidType.OID_Password;
			}
		}

		/// <summary>
		/// 相手のパスワードとの確認用パスワード
		/// </summary>
		public class OID_DeviceNegotiationConfirmPassword : StringMIBQueryObject
		{
			public OID_DeviceNegotiationConfirmPassword()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.10.2")
			{
				OidType = PredefinedOidType.OID_DeviceNegotiationConfirmPassword;
			}
		}

		#endregion

		/// <summary>
		/// ローカル、インデックスを返すMIB値。
		/// </summary>
		public class OID_GeneralCurrentLocalization : IntegerMIBQueryObject
		{
			/// <summary>
			/// GetDeviceCharacterSet sends this as the first of its two requests, and the integer
			/// it returns becomes the index for OID_LocalizationCharacterSet.
			/// </summary>
			public OID_GeneralCurrentLocalization()
				: base(MIBQueryType.TableEntry, "1.3.6.1.2.1.43.5.1.1.2.1")
			{
				OidType = PredefinedOidType.OID_GeneralCurrentLocalization;
			}
		}

		/// <summary>
		/// RTCマーク対応可否を返すMIB値。
		/// </summary>
		public class OID_RTCSupport : BooleanMIBQueryObject
		{
			public OID_RTCSupport()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.8.1.7")
			{
				OidType = PredefinedOidType.OID_RTCSupport;
			}
		}

		/// <summary>
		/// スキーマバージョンを返すMIB値。
		/// </summary>
		public class OID_JsonSchema : IntegerMIBQueryObject
		{
			public OID_JsonSchema()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.5.3.3")
			{
				OidType = PredefinedOidType.OID_JsonSchema;
			}
		}

		/// <summary>
		/// Firmware Versionを返すMIB値です。
		/// </summary>
		public class OID_FirmwareDescription : StringMIBQueryObject
		{
			public OID_FirmwareDescription()
				: base(MIBQueryType.Scalar, "1.3.6.1.4.1.1240.2.3.4.6.5")
			{
			}
		}

		/// <summary>
		/// OIDタイプ
		/// </summary>
		public enum PredefinedOidType
		{
			/// <summary>
			/// Members take default values in declaration order starting at 0. Inserting one in the
			/// middle renumbers every later member, which shifts any integer stored or cast from
			/// these values.
			/// </summary>
			OID_SerialNumber,
			OID_VendorID,
			OID_StatusDisplay,
			OID_InterfaceMacAddress,
			OID_ModelName,
			OID_NodeName,
			OID_LanMac,
			OID_WlanMac,
			OID_WidiMac,
			OID_Location,
			OID_Contact,
			OID_IPAddress,
			OID_PrintEngineType,
			OID_PrintColor,
			OID_PrintDuplex,
			OID_PrintPostScriptSupport,
			OID_PrintHBPSupport,
			OID_PrintRendatixCommonPDLSupport,
			OID_PrintRendatixCommonPDLAutoRotate,
			OID_PrintPapersSupport,
			OID_PrintPaperFeedingTraysSupport,
			OID_ScanSupport,
			OID_ScanMultiFeed,
			OID_ScanDuplex,
			OID_ScanSkewAdjust,
			OID_ScanProtocol,
			OID_ScanAutoCrop,
			OID_ScanCarrierSheet,
			OID_ScanMainResMax,
			OID_ScanColor,
			OID_ScanColorType,
			OID_ScanDetectJam,
			OID_ScanADFFrontWidthMax,
			OID_ScanADFFrontWidthMin,
			OID_ScanADFFrontHeightMax,
			OID_ScanADFFrontHeightMin,
			OID_ScanADFBackWidthMax,
			OID_ScanADFBackWidthMin,
			OID_ScanADFBackHeightMax,
			OID_ScanADFBackHeightMin,
			OID_ScanAutoDocumentSizeFormedSupport,
			OID_ScanAutoDocumentSizeUnformedSupport,
			OID_ScanCornerScanSupport,
			OID_ScanCornerScanExcessSizeTop,
			OID_ScanCornerScanExcessSizeBottom,
			OID_ScanCornerScanExcessSizeLeft,
			OID_ScanCornerScanExcessSizeRight,
			OID_ScanFlatbedWidthMax,
			OID_ScanFlatbedHeightMax,
			OID_ScanLongDocumentSupport,
			OID_ScanLongDocumentMax,
			OID_PhoenixSupport,
			OID_PhoenixEnabled,
			OID_PhoenixVersion,
			OID_FaxSupport,
			OID_FaxCurrentReceiveMode,
			OID_FaxMaxMemoryCount,
			OID_FaxReceiveModeSupport,
			OID_FaxReceiveModePrint,
			OID_FaxReceiveModeStorage,
			OID_FaxReceiveModeStoragePrint,
			OID_FaxReceiveModeCache,
			OID_FaxReceiveModeCachePrint,
			OID_DeviceStatusCode,
			OID_DeviceStatusType,
			OID_DeviceStatusDisplayText,
			OID_ScanCopyScanSupport,
			OID_PrintCopyPrintSupport,
			OID_VendorName,
			OID_Custom,
			OID_LocalizationCharacterSet,
			OID_FaxStationIDType,
			OID_FaxStationID,
			OID_FaxDialPrefixMode,
			OID_FaxDialPrefixNumber,
			OID_FaxMemoryReceiveCount,
			OID_FaxMemoryReceiveNearFullCount,
			OID_FaxMemoryReceiveMemoryFull,
			OID_FaxNewMemoryReceiveCount,
			OID_PrintIPrintInfo,
			OID_DeviceNegoticationGetChallenge,
			OID_DeviceNegotiationEncryptVer,
			OID_DeviceNegotiationPasswordChangeVer,
			OID_PasswordVerify,
			OID_Password,
			OID_DeviceNegotiationConfirmPassword,
			OID_GeneralCurrentLocalization,
			OID_RTCSupport,
			OID_JsonSchema,
			OID_FirmwareDescription,
		}
	}
}
