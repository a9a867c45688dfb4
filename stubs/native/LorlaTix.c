/*
 * Native stand-in for LorlaTix.dll (the device SNMP library that 007 BrBOCSwitch loads as bin\LorlaTix.dll
 * and 032 InstUI as SupportModules\LorlaTix\LorlaTix.dll). Not the product's library: a plain SNMPv1 client
 * (snmpv1.h) that really gets/sets one INTEGER on the destination given, loopback only.
 * Return codes are MIB.LorlaTix.ReturnCode: 0 Success, 1 PDUSizeError, 2 NoSuchError, 3 RequestError,
 * 4 ReadOnlyError (the agent's SNMPv1 error-status), 5 OtherError (agent error 5, no answer, or a value
 * that is not an integer).
 */
#include "snmpv1.h"

#define LORLATIX_COMMUNITY "public"
#define LORLATIX_TIMEOUT_MS 1000
#define LORLATIX_TRIES 2

static int lorlatix_result(int status, const snmp_value *value, int *data)
{
    if (status == SNMP_NO_ANSWER) return SNMP_ERR_GENERR;
    if (status != SNMP_OK) return status;
    /* INTEGER, Counter, Gauge, TimeTicks */
    if (value->type != 0x02 && value->type != 0x41 && value->type != 0x42 && value->type != 0x43) return SNMP_ERR_GENERR;
    if (data) *data = (int)value->integer;
    return SNMP_OK;
}

int GetRequestInt(const char *destination, const char *oid, int *data)
{
    snmp_value value;
    if (oid == NULL) return SNMP_ERR_GENERR;
    return lorlatix_result(snmp_request(destination, LORLATIX_COMMUNITY, 0xA0, oid, 0, &value,
                                        LORLATIX_TIMEOUT_MS, LORLATIX_TRIES), &value, data);
}

int SetRequestInt(const char *destination, const char *oid, int request, int *data)
{
    snmp_value value;
    if (oid == NULL) return SNMP_ERR_GENERR;
    return lorlatix_result(snmp_request(destination, LORLATIX_COMMUNITY, 0xA3, oid, request, &value,
                                        LORLATIX_TIMEOUT_MS, LORLATIX_TRIES), &value, data);
}
