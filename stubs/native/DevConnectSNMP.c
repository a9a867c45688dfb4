/*
 * Native stand-in for DevConnectSNMP.dll (the network device search that 007 BrBOCSwitch loads as
 * BIN\DevConnectSNMP.dll and 032 InstUI as SupportModules\DevConnectSNMP\DevConnectSNMP.dll). Not the product's
 * library: instead of a broadcast it asks each host listed in the dat file (loopback only) over SNMPv1
 * (snmpv1.h) and writes one line per answering device to the result file, UTF-8:
 *   "n","ip","mac","ipmethod","node","model","serial","","","","","0";
 * mac as 00:00:5E:00:53:01 (upper-case hex, colons). Returns 0 when the result file was written.
 * Dat file (agentoid.dat, INI form, section names ignored):
 *   Hosts=127.0.0.1[,127.0.0.2...]    MacAddress=OID  NodeName=OID  ModelName=OID  SerialNumber=OID
 */
#include <stdio.h>
#include "snmpv1.h"

#define DEVCONNECT_COMMUNITY "public"
#define DEVCONNECT_TIMEOUT_MS 700

static void trim(char *s)
{
    char *p = s, *e;
    while (*p == ' ' || *p == '\t') p++;
    memmove(s, p, strlen(p) + 1);
    e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n')) *--e = 0;
}

/* Text of an OCTET STRING (quotes and commas would break the line: they become blanks). */
static void get_text(const char *host, const char *oid, char *out, size_t size)
{
    snmp_value v;
    int i, n = 0;
    out[0] = 0;
    if (*oid == 0 || snmp_request(host, DEVCONNECT_COMMUNITY, 0xA0, oid, 0, &v, DEVCONNECT_TIMEOUT_MS, 1) != SNMP_OK || v.type != 0x04) return;
    for (i = 0; i < v.length && n + 1 < (int)size; i++) out[n++] = (v.bytes[i] == '"' || v.bytes[i] == ',') ? ' ' : (char)v.bytes[i];
    out[n] = 0;
}

int SearchNetworkPrinter(const char *outputfilepath, const char *datfilepath)
{
    char hosts[1024] = "", mac_oid[256] = "", node_oid[256] = "", model_oid[256] = "", serial_oid[256] = "";
    char line[1024], *host, *save = NULL;
    FILE *dat, *out;
    int number = 0;

    if (outputfilepath == NULL || datfilepath == NULL || (dat = fopen(datfilepath, "r")) == NULL) return 1;
    while (fgets(line, sizeof line, dat)) {
        char *eq = strchr(line, '=');
        if (line[0] == ';' || line[0] == '#' || line[0] == '[' || eq == NULL) continue;
        *eq = 0;
        trim(line);
        trim(eq + 1);
        if (strcmp(line, "Hosts") == 0) snprintf(hosts, sizeof hosts, "%s", eq + 1);
        else if (strcmp(line, "MacAddress") == 0) snprintf(mac_oid, sizeof mac_oid, "%s", eq + 1);
        else if (strcmp(line, "NodeName") == 0) snprintf(node_oid, sizeof node_oid, "%s", eq + 1);
        else if (strcmp(line, "ModelName") == 0) snprintf(model_oid, sizeof model_oid, "%s", eq + 1);
        else if (strcmp(line, "SerialNumber") == 0) snprintf(serial_oid, sizeof serial_oid, "%s", eq + 1);
    }
    fclose(dat);
    if (mac_oid[0] == 0 || (out = fopen(outputfilepath, "w")) == NULL) return 1;

    for (host = strtok_r(hosts, ", ", &save); host; host = strtok_r(NULL, ", ", &save)) {
        snmp_value mac;
        char mac_text[64] = "", node[256], model[256], serial[256];
        int i;
        /* a host that does not answer (or is not on loopback) is not listed */
        if (snmp_request(host, DEVCONNECT_COMMUNITY, 0xA0, mac_oid, 0, &mac, DEVCONNECT_TIMEOUT_MS, 2) != SNMP_OK || mac.type != 0x04) continue;
        for (i = 0; i < mac.length && i < 16; i++) sprintf(mac_text + strlen(mac_text), i ? ":%02X" : "%02X", mac.bytes[i]);
        get_text(host, node_oid, node, sizeof node);
        get_text(host, model_oid, model, sizeof model);
        get_text(host, serial_oid, serial, sizeof serial);
        fprintf(out, "\"%d\",\"%s\",\"%s\",\"\",\"%s\",\"%s\",\"%s\",\"\",\"\",\"\",\"\",\"0\";\n", ++number, host, mac_text, node, model, serial);
    }
    fclose(out);
    return 0;
}
