/*
 * Describes SNMP set targets: each MIBSetObject pairs an OID with an ASN.1 value to write and
 * keeps the result of its last set, from which State and IsEvaluated are derived. Subclasses fix
 * the value type, octet string or integer, and the predefined targets also fix the OID and
 * OidType. A set is bracketed by InitializeSet, which clears any earlier result, and EndSet, which
 * stores the new one.
 */
using System;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB
{
	public class BrOIDSetter
	{
		/// <summary>
		/// Outcome of one set as seen by callers; ErrorConnection also covers the case where no
		/// result has been recorded.
		/// </summary>
		public enum FunctionState
		{
			/// <summary>提示成功</summary>
			Success = 0,
			/// <summary>设定错误</summary>
			ErrorSet,
			/// <summary>找不到服务器</summary>
			ErrorTargetNotFound,
			/// <summary>连接错误</summary>
			ErrorConnection,
		}

        /// <summary> 设定种类，用于设定目标OID的类型，分Scalar和TableEntry
        /// </summary>
		public enum MIBSetType
		{
            /// <summary>Scalar型，代表该OID已经指定到叶子节点位置。如果需要设定不已知的OID，使用该类型.
            /// </summary>
            Scalar = 0,

            /// <summary>Table位置类型，不能确定该Table节点是否存在
            /// </summary>
            TableEntry,
		}

        /// <summary> 预设置OID
        /// </summary>
        public enum PredefinedOidType
        {
            OID_HrSystemDate,
            OID_BrSyncStstemDate,
            OID_Location,
            OID_Contact
        }

        public class MIBSetObject
		{
			/// <summary>设定种类
			/// </summary>
			public PredefinedOidType OidType { get; protected set; }

			/// <summary>设定种类
			/// </summary>
			public MIBSetType MibType { get; private set; }

			/// <summary>目标MIB（OID,Value)
			/// </summary>
			public BrMIB Mib { get; private set; }

			/// <summary>设定值
			/// </summary>
			public BrAsn1Node SetValue { get; set; }

			/// <summary> 设定结果
			/// </summary>
			protected BrSnmpResult mResult;

			/// <summary>设定目标OID的执行结果
			/// </summary>
			public FunctionState State
			{
				// Only three SNMP states are mapped; a missing result or any other state reads as
				// ErrorConnection, which is exactly when IsEvaluated returns false.
				get
				{
					if (mResult != null)
					{
						if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest) return FunctionState.Success;
						else if (mResult.State == BrSnmpResult.SnmpState.ErrorRequestInvalid) return FunctionState.ErrorSet;
						else if (mResult.State == BrSnmpResult.SnmpState.ErrorRequestNoSuchName) return FunctionState.ErrorTargetNotFound;
					}
					return FunctionState.ErrorConnection;
				}
			}

			internal MIBSetObject(MIBSetType m, string o)
			{
				this.MibType = m;
				// Scalar targets get ".0" appended, so "1.3.6.1.2.1.1.6" becomes
				// "1.3.6.1.2.1.1.6.0"; table entries keep the OID as given.
				if (this.MibType == MIBSetType.Scalar)
				{
                    //Scalar型校正：在指定OID后面加"0"
					this.Mib = new BrMIB(o + ".0");
				}
				else
				{
					this.Mib = new BrMIB(o);
				}
			}

            /// <summary>
            /// Clearing the stored result keeps the outcome of an earlier set from being reported
            /// for the next one; State reads ErrorConnection until EndSet stores a result.
            /// </summary>
            internal virtual void InitializeSet()
			{
				this.InitializeSetImplementation();
			}

			internal virtual bool EndSet(BrSnmpResult result)
			{
				return this.EndSetImplementation(result);
			}

			protected virtual void InitializeSetImplementation()
			{
				this.mResult = null;
			}

			/// <summary>
			/// A null result is not stored and returns false, leaving whatever InitializeSet or an
			/// earlier EndSet left in place.
			/// </summary>
			protected virtual bool EndSetImplementation(BrSnmpResult result)
			{
				if (result != null)
				{
					this.mResult = result;
					return true;
				}
				return false;
			}

			/// <summary>如果将对象置为是，获取/设定指令的执行状态返回true
			/// </summary>
			/// <returns>如果将对象置为是，获取/设定指令的执行状态返回true</returns>
			public bool IsEvaluated()
			{
				// True for the same three states that State maps; false with no result or any
				// other state.
				if (this.mResult != null)
				{
					if (this.mResult.State == BrSnmpResult.SnmpState.SuccessRequest ||
						this.mResult.State == BrSnmpResult.SnmpState.ErrorRequestNoSuchName ||
						this.mResult.State == BrSnmpResult.SnmpState.ErrorRequestInvalid)
						return true;
				}
				return false;
			}
		}

		public class StringMIBSetObject : MIBSetObject
		{
			/// <summary>
			/// Text is encoded as UTF-8, while the byte[] overload hands its bytes to the octet
			/// string without any text encoding.
			/// </summary>
			public StringMIBSetObject(MIBSetType mibType, string oid, string value) : base(mibType, oid)
			{
                //Value转换成BrAsn1OctetString类型
				SetValue = new BrAsn1OctetString(value, Norvirex.Common.BrCharacterSet.UTF8);
			}

			public StringMIBSetObject(MIBSetType mibType, string oid, byte[] value) : base(mibType, oid)
			{
                //Value转换为Byte[]型，转换为BrAsn1OctetString类型
				SetValue = new BrAsn1OctetString(value);
			}
		}

		public class IntegerMIBSetObject : MIBSetObject
		{
			public const Int32 INVALID_INT = Int32.MaxValue;
			/// <summary>
			/// Stores the value as an ASN.1 integer; OidType is not set here.
			/// </summary>
			public IntegerMIBSetObject(MIBSetType m, string o, int value) : base(m, o)
			{
                //Value转换成BrAsn1Integer类型
                base.SetValue = new BrAsn1Integer(value);
			}
		}

		public class OID_BrSyncStstemDate : StringMIBSetObject
		{
			/// <summary>
			/// The date arrives as ready-made bytes and is sent as an octet string, so its layout
			/// is up to the caller.
			/// </summary>
			public OID_BrSyncStstemDate(byte[] dateTime) : base(MIBSetType.Scalar, "1.3.6.1.4.1.2435.2.3.9.4.2.1.5.8.1.6", dateTime)
			{
				// Each predefined class sets OidType after the base constructor, because
				// MIBSetObject leaves it at the enum's first member, OID_HrSystemDate.
				this.OidType = BrOIDSetter.PredefinedOidType.OID_BrSyncStstemDate;
			}
		}

		public class OID_HrSystemDate : StringMIBSetObject
		{
			public OID_HrSystemDate(byte[] dateTime) : base(MIBSetType.Scalar, "1.3.6.1.2.1.25.1.2", dateTime)
			{
				this.OidType = BrOIDSetter.PredefinedOidType.OID_HrSystemDate;
			}
		}

		public class OID_Location : StringMIBSetObject
		{
			/// <summary>
			/// Location and contact accept either a string, sent as UTF-8, or raw bytes.
			/// </summary>
			public OID_Location(string location) : base(MIBSetType.Scalar, "1.3.6.1.2.1.1.6", location)
			{
				this.OidType = BrOIDSetter.PredefinedOidType.OID_Location;
			}
			public OID_Location(byte[] location) : base(MIBSetType.Scalar, "1.3.6.1.2.1.1.6", location)
			{
				this.OidType = BrOIDSetter.PredefinedOidType.OID_Location;
			}
		}

		public class OID_Contact : StringMIBSetObject
		{
			public OID_Contact(string contact) : base(MIBSetType.Scalar, "1.3.6.1.2.1.1.4", contact)
			{
				this.OidType = BrOIDSetter.PredefinedOidType.OID_Contact;
			}
			public OID_Contact(byte[] contact) : base(MIBSetType.Scalar, "1.3.6.1.2.1.1.4", contact)
			{
				this.OidType = BrOIDSetter.PredefinedOidType.OID_Contact;
			}
		}
	}
}
