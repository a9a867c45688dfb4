/*
 * Holds the outcome of one SNMP request: a state, the returned OID and value pairs, and a
 * character set.
 */
using System.Collections.Generic;

namespace Norvirex.Common.DeviceControl
{
    public class BrSnmpResult
    {
        public enum SnmpState
        {
            SuccessRequest,
            ErrorConnectionFailed,
            ErrorCommunicationFailed,
            ErrorRequestNoSuchName,
            ErrorRequestTimeout,
            ErrorRequestInvalid,
            ErrorRequestCancel,
            ErrorRequestFailed
        }

        public SnmpState State;
        public List<KeyValuePair<BrMIB, BrAsn1Node>> Results { get; set; }
        public BrCharacterSet CharSet { get; set; }

        public BrSnmpResult()
        {
            // Defaults to ErrorRequestInvalid with an empty list, so a result whose state is never
            // set reads as invalid.
            State = SnmpState.ErrorRequestInvalid;
            Results = new List<KeyValuePair<BrMIB, BrAsn1Node>>();
            CharSet = BrCharacterSet.UTF8;
        }
    }
}
