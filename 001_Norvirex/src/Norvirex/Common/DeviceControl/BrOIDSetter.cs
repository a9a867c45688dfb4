/*
 * Writes values to a device over SNMP. Each MIBSetObject pairs an OID with an ASN.1 value and
 * keeps the result of its last set request; the OID_ classes fix the OID and choose a string or
 * byte encoding for the value. UpdateOIDs walks the list in order and sends one SetRequest per
 * object with a fixed community and version, retrying only while no result comes back. Afterwards
 * callers read State or IsEvaluated on each object to learn how its set ended.
 */
using System;
using System.Collections.Generic;

namespace Norvirex.Common.DeviceControl
{

    public class BrOIDSetter
    {
        public class MIBSetObject
        {
            public PredefinedOidType OidType { get; protected set; }

            public MIBSetType MibType { get; private set; }

            public BrMIB Mib { get; private set; }

            public BrAsn1Node SetValue { get; set; }

            protected BrSnmpResult mResult;

            /// <summary>
            /// Maps the stored result: success, a failed request and an unknown name each get their
            /// own value. No result, or any other SNMP state, counts as a connection error.
            /// </summary>
            public FunctionState State
            {
                get
                {
                    if (mResult != null)
                    {
                        if (mResult.State == BrSnmpResult.SnmpState.SuccessRequest)
                        {
                            return FunctionState.Success;
                        }
                        else if (mResult.State == BrSnmpResult.SnmpState.ErrorRequestFailed)
                        {
                            return FunctionState.ErrorSet;
                        }
                        else if (mResult.State == BrSnmpResult.SnmpState.ErrorRequestNoSuchName)
                        {
                            return FunctionState.ErrorTargetNotFound;
                        }
                    }
                    return FunctionState.ErrorConnection;
                }
            }

            /// <summary>
            /// A scalar gets ".0" appended, the instance suffix SNMP uses for scalars. A table
            /// entry uses the OID as given, so that OID must already name the row.
            /// </summary>
            internal MIBSetObject(MIBSetType m, String o)
            {
                MibType = m;
                if (MibType == MIBSetType.Scalar)
                {
                    Mib = new BrMIB(o + ".0");
                }
                else
                {
                    Mib = new BrMIB(o);
                }
            }

            /// <summary>
            /// Clears the previous result, so a retry that gets no reply cannot leave a stale
            /// result behind.
            /// </summary>
            internal virtual void InitializeSet()
            {
                mResult = null;
            }

            /// <summary>
            /// A null result means no reply was obtained; returning false tells UpdateOIDs to try
            /// again.
            /// </summary>
            internal virtual bool EndSet(BrSnmpResult result)
            {
                if (result != null)
                {
                    mResult = result;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// True only once a reply with one of the three handled states has arrived. State
            /// returns ErrorConnection both when nothing arrived and for any other state, so this
            /// lets a caller tell a handled reply apart.
            /// </summary>
            public bool IsEvaluated()
            {
                if (mResult != null)
                {
                    if ((mResult.State == BrSnmpResult.SnmpState.SuccessRequest) ||
                        (mResult.State == BrSnmpResult.SnmpState.ErrorRequestNoSuchName) ||
                        (mResult.State == BrSnmpResult.SnmpState.ErrorRequestFailed))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public class StringMIBSetObject : MIBSetObject
        {
            public StringMIBSetObject(MIBSetType mibType, String oid, String value, BrCharacterSet charSet) : base(mibType, oid)
            {
                SetValue = new BrAsn1OctetString(value, charSet);
            }

            public StringMIBSetObject(MIBSetType mibType, String oid, byte[] value) : base(mibType, oid)
            {
                SetValue = new BrAsn1OctetString(value);
            }
        }

        public class IntegerMIBSetObject : MIBSetObject
        {
            public const int INVALID_INT = Int32.MaxValue;

            internal IntegerMIBSetObject(MIBSetType m, String o, int value) : base(m, o)
            {
                SetValue = new BrAsn1Integer(value);
            }
        }

        /// <summary>
        /// Each OID_ class fixes one OID and records its PredefinedOidType. The string constructor
        /// encodes the text with the given character set, and the byte constructor sends the bytes
        /// as they are.
        /// </summary>
        public class OID_PasswordVerify : StringMIBSetObject
        {
            public OID_PasswordVerify(String password, BrCharacterSet charSet)
                : base(MIBSetType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.6", password, charSet) { OidType = PredefinedOidType.OID_PasswordVerify; }

            public OID_PasswordVerify(byte[] password)
                : base(MIBSetType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.6", password) { OidType = PredefinedOidType.OID_PasswordVerify; }
        }

        public class OID_Password : StringMIBSetObject
        {
            public OID_Password(String password, BrCharacterSet charSet)
                : base(MIBSetType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.7", password, charSet) { OidType = PredefinedOidType.OID_Password; }

            public OID_Password(byte[] password)
                : base(MIBSetType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.7", password) { OidType = PredefinedOidType.OID_Password; }
        }

        public class OID_DeviceNegotiationConfirmPassword : StringMIBSetObject
        {
            public OID_DeviceNegotiationConfirmPassword(String password, BrCharacterSet charSet)
                : base(MIBSetType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.10.2", password, charSet) { OidType = PredefinedOidType.OID_DeviceNegotiationConfirmPassword; }

            public OID_DeviceNegotiationConfirmPassword(byte[] password)
                : base(MIBSetType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.10.2", password) { OidType = PredefinedOidType.OID_DeviceNegotiationConfirmPassword; }
        }

        public class OID_PCAppWorkflowInfo : StringMIBSetObject
        {
            public OID_PCAppWorkflowInfo(String workflowInfo, BrCharacterSet charSet)
                : base(MIBSetType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.58.2", workflowInfo, charSet) { OidType = PredefinedOidType.OID_PCAppWorkflowInfo; }

            public OID_PCAppWorkflowInfo(byte[] workflowInfo)
                : base(MIBSetType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.58.2", workflowInfo) { OidType = PredefinedOidType.OID_PCAppWorkflowInfo; }
        }

        public enum FunctionState
        {
            Success = 0,
            ErrorSet = 1,
            ErrorTargetNotFound = 2,
            ErrorConnection = 3,
        }

        public enum MIBSetType
        {
            Scalar,
            TableEntry,
        }

        public enum PredefinedOidType
        {
            OID_DeviceNegoticationGetChallenge,
            OID_DeviceNegotiationEncryptVer,
            OID_DeviceNegotiationPasswordChangeVer,
            OID_PasswordVerify,
            OID_Password,
            OID_DeviceNegotiationConfirmPassword,
            OID_PCAppWorkflowInfo,
        }

        /// <summary>
        /// Every request this class sends uses the same community and version.
        /// </summary>
        private static readonly String _community = "internal";
        private static readonly int _version = 0;

        /// <summary>
        /// Shared across all objects and retries, so every request sent by one instance gets a new
        /// ID.
        /// </summary>
        private int RequestID = 0;
        private BrSnmpClient _client;

        public BrOIDSetter(BrSnmpClient client)
        {
            if(client == null)
            {
                throw new System.ArgumentNullException();
            }
            this._client = client;
        }

        /// <summary>
        /// Each object gets up to tryCount attempts, and each attempt is a single try at the client
        /// level with the given timeout. For example, with tryCount 3 and no reply twice, three
        /// requests go out with IDs n, n+1 and n+2. Any reply, even an error, ends the retries. If
        /// tryCount is zero or less, nothing is sent and the object keeps whatever result it had.
        /// </summary>
        public virtual void UpdateOIDs(List<MIBSetObject> oids, int timeout, int tryCount)
        {
            foreach (MIBSetObject obj in oids)
            {
                int i = 0;
                while (i < tryCount)
                {
                    obj.InitializeSet();
                    BrSnmpRequest request = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.SetRequest, this.RequestID++, _version, _community);
                    request.AddVarbind(obj.Mib, obj.SetValue);

                    BrSnmpResult result = this._client.RequestSet(request, timeout, 1);
                    if (obj.EndSet(result))
                    {
                        break;
                    }
                    i++;
                }
            }

        }
    }
}
