/*
 * Writes values to device MIB entries with SNMP set requests sent through a supplied BrSnmpClient.
 * Each MIBSetObject pairs an OID with an ASN.1 value and keeps the last result it received; State
 * and IsEvaluated are derived from that result. UpdateOIDs walks the objects in list order and
 * retries one only while no result comes back. Its request ID counter is shared across all calls
 * on the same setter. The predefined subclasses fix the OID and OidType for particular password
 * entries.
 */
using System;
using System.Collections.Generic;
using Rendatix.Common.DeviceControl;

namespace Rendatix.Common.DeviceControl
{
  /// <summary>
  /// This class updates the value of device MIBs.
  /// </summary>
  /// <exception cref="ArgumentNullException">Specified argument is null.</exception>
  public class BrOIDSetter
  {
    /// <summary>
    /// Goes up by one for each request sent, retries included, and is never reset while the setter
    /// lives.
    /// </summary>
    private int RequestID = 0;
    private BrSnmpClient _client;
    private static readonly string _community = "internal";
    private static readonly int _version = 0;

    /// <summary>
    /// set value type.
    /// </summary>
    public enum MIBSetType
    {
      Scalar,
      TableEntry
    }

    /// <summary>
    /// oid setting result.
    /// </summary>
    public enum FunctionState
    {
      Success,
      ErrorSet,
      ErrorTargetNotFound,
      ErrorConnection
    }

    /// <summary>
    /// preset oid type.
    /// </summary>
    public enum PredefinedOidType
    {
      OID_DeviceNegoticationGetChallenge = 0,
      OID_DeviceNegotiationEncryptVer = 1,
      OID_DeviceNegotiationPasswordChangeVer = 2,
      OID_PasswordVerify = 3,
      OID_Password = 4,
      OID_DeviceNegotiationConfirmPassword = 5
    }

    /// <summary>
    /// contains set value information.
    /// </summary>
    public class MIBSetObject
    {
      public PredefinedOidType OidType { get; protected set; }
      /// <summary>
      /// Null until EndSet receives a non-null result; InitializeSet clears it before each attempt.
      /// </summary>
      protected BrSnmpResult mResult = null;
      public MIBSetType MibType { get; private set; }
      public BrMIB Mib { get; private set; }
      public BrAsn1Node SetValue { get; set; }

      /// <summary>
      /// Maps the stored SNMP state: Success to Success, request failed to ErrorSet, no such name
      /// to ErrorTargetNotFound. No result, or any other state, reads as ErrorConnection.
      /// </summary>
      public FunctionState State
      {
        get
        {
          if (null != mResult)
          {
            if (BrSnmpResult.SnmpState.Success == mResult.State)
            {
              return FunctionState.Success;
            }
            else if (BrSnmpResult.SnmpState.ErrorRequestFailed == mResult.State)
            {
              return FunctionState.ErrorSet;
            }
            else if (BrSnmpResult.SnmpState.ErrorRequestNoSuchName == mResult.State)
            {
              return FunctionState.ErrorTargetNotFound;
            }
          }
          return FunctionState.ErrorConnection;
        }
      }

      /// <summary>
      /// A scalar is addressed by its ".0" instance, so "1.3.6.1.4.1.1240.2.3.4.1.6" becomes
      /// "1.3.6.1.4.1.1240.2.3.4.1.6.0". Table entries use the OID as given.
      /// </summary>
      internal MIBSetObject(MIBSetType m, string o)
      {
        MibType = m;
        if (MIBSetType.Scalar == MibType)
        {
          Mib = new BrMIB(o + ".0");
        }
        else
        {
          Mib = new BrMIB(o);
        }
      }

      internal virtual void InitializeSet()
      {
        mResult = null;
      }

      /// <summary>
      /// Any non-null result counts as an answer, error states included, so UpdateOIDs retries only
      /// when the result is missing.
      /// </summary>
      internal virtual bool EndSet(BrSnmpResult result)
      {
        if (result != null)
        {
          mResult = result;
          return true;
        }
        return false;
      }

      /// <summary>
      /// True only for the three states that come from a device reply. A missing result or any
      /// other state means the value was not evaluated.
      /// </summary>
      public bool IsEvaluated()
      {
        if (null != mResult)
        {
          if ((BrSnmpResult.SnmpState.Success == mResult.State) ||
              (BrSnmpResult.SnmpState.ErrorRequestNoSuchName == mResult.State) ||
              (BrSnmpResult.SnmpState.ErrorRequestFailed == mResult.State))
          {
            return true;
          }
        }
        return false;
      }
    }

    /// <summary>
    /// contains set string value information.
    /// </summary>
    public class StringMIBSetObject : MIBSetObject
    {
      /// <summary>
      /// OidType stays at its default, the enum's zero member, unless a subclass sets it.
      /// </summary>
      public StringMIBSetObject(MIBSetType mibType, string oid, string value, BrCharacterSet charSet)
        : base(mibType, oid)
      {
        SetValue = new BrAsn1OctetString(value, charSet);
      }

      public StringMIBSetObject(MIBSetType mibType, string oid, byte[] value)
        : base(mibType, oid)
      {
        SetValue = new BrAsn1OctetString(value);
      }
    }

    /// <summary>
    /// contains set int value information.
    /// </summary>
    public class IntegerMIBSetObject : MIBSetObject
    {
      public const int INVALID_INT = int.MaxValue;

      internal IntegerMIBSetObject(MIBSetType m, string o, int value)
        : base(m, o)
      {
        SetValue = new BrAsn1Integer(value);
      }
    }

    /// <summary>
    /// update the value of OID_PasswordVerify.
    /// </summary>
    public class OID_PasswordVerify : StringMIBSetObject
    {
      /// <summary>
      /// Both constructors target the same scalar. One encodes the string with the given character
      /// set; the other sends the bytes as they are.
      /// </summary>
      public OID_PasswordVerify(string password, BrCharacterSet charSet)
        : base(MIBSetType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.6", password, charSet)
      {
        OidType = PredefinedOidType.OID_PasswordVerify;
      }
      public OID_PasswordVerify(byte[] password)
        : base(MIBSetType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.6", password)
      {
        OidType = PredefinedOidType.OID_PasswordVerify;
      }
    }

    /// <summary>
    /// update the value of OID_Password.
    /// </summary>
    public class OID_Password : StringMIBSetObject
    {
      public OID_Password(string password, BrCharacterSet charSet)
        : base(MIBSetType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.7", password, charSet)
      {
        OidType = PredefinedOidType.OID_Password;
      }
      public OID_Password(byte[] password)
        : base(MIBSetType.Scalar, "1.3.6.1.4.1.1240.2.3.4.1.7", password)
      {
        OidType = PredefinedOidType.OID_Password;
      }
    }

    /// <summary>
    /// update the value of OID_DeviceNegotiationConfirmPassword.
    /// </summary>
    public class OID_DeviceNegotiationConfirmPassword : StringMIBSetObject
    {
      public OID_DeviceNegotiationConfirmPassword(string password, BrCharacterSet charSet)
        : base(MIBSetType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.10.2", password, charSet)
      {
        OidType = PredefinedOidType.OID_DeviceNegotiationConfirmPassword;
      }
      public OID_DeviceNegotiationConfirmPassword(byte[] password)
        : base(MIBSetType.Scalar, "1.3.6.1.4.1.2435.2.4.3.2435.5.100.10.2", password)
      {
        OidType = PredefinedOidType.OID_DeviceNegotiationConfirmPassword;
      }
    }

    /// <summary>
    /// A null client is rejected here, so UpdateOIDs never has to check it.
    /// </summary>
    public BrOIDSetter(BrSnmpClient client)
    {
      if (client == null)
      {
        throw new System.ArgumentNullException();
      }

      _client = client;
    }

    /// <summary>
    /// Each object gets up to tryCount attempts. A tryCount of zero or less sends nothing and
    /// leaves any earlier result in place. Results are written into the objects, so callers read
    /// State afterwards. A null list throws NullReferenceException at the foreach.
    /// </summary>
    public virtual void UpdateOIDs(List<MIBSetObject> oids, int timeout, int tryCount)
    {
      foreach (MIBSetObject obj in oids)
      {
        int trycnt = 0;
        while (trycnt < tryCount)
        {
          obj.InitializeSet();
          // A new request is built for each attempt, so every retry carries a new request ID.
          BrSnmpRequest request = new BrSnmpRequest(
            BrAsn1ProtocolDataUnit.Function.SetRequest, 
            RequestID++, _version, _community);
          request.AddVarbind(obj.Mib, obj.SetValue);
          // Passes the caller's timeout and a fixed 1 to the client; the loop around this call
          // handles repeated attempts.
          BrSnmpResult result = _client.RequestSet(request, timeout, 1);
          if (obj.EndSet(result))
          {
            break;
          }
          trycnt++;
        }
      }
    }
  }
}
