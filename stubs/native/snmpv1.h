/*
 * Stand-in helper (not a product file): a minimal SNMPv1 client over UDP, shared by the native stand-ins
 * LorlaTix.c and DevConnectSNMP.c (each builds it into its own .so). GET and SET of one variable, BER by hand.
 * The agent port is 161, or STANDIN_SNMP_PORT when set (so tests can run the device stand-in on a free port).
 * Only loopback destinations are contacted.
 */
#ifndef SNMPV1_STANDIN_H
#define SNMPV1_STANDIN_H

#include <arpa/inet.h>
#include <netdb.h>
#include <netinet/in.h>
#include <poll.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#define SNMP_OK 0
#define SNMP_ERR_TOOBIG 1
#define SNMP_ERR_NOSUCHNAME 2
#define SNMP_ERR_BADVALUE 3
#define SNMP_ERR_READONLY 4
#define SNMP_ERR_GENERR 5
#define SNMP_NO_ANSWER (-1)

typedef struct {
    unsigned char type;          /* BER tag of the value */
    long long integer;           /* INTEGER, Counter, Gauge, TimeTicks */
    unsigned char bytes[512];    /* OCTET STRING, IpAddress */
    int length;
} snmp_value;

/* Writes a BER length; returns the number of bytes written. */
static int ber_len(unsigned char *p, int len)
{
    if (len < 128) { p[0] = (unsigned char)len; return 1; }
    if (len < 256) { p[0] = 0x81; p[1] = (unsigned char)len; return 2; }
    p[0] = 0x82; p[1] = (unsigned char)(len >> 8); p[2] = (unsigned char)len; return 3;
}

/* Wraps body[0..len) into tag + length at out; returns the total size. */
static int ber_wrap(unsigned char *out, unsigned char tag, const unsigned char *body, int len)
{
    unsigned char head[4];
    int n;
    head[0] = tag;
    n = 1 + ber_len(head + 1, len);
    memmove(out + n, body, (size_t)len);   /* body may be out itself */
    memcpy(out, head, (size_t)n);
    return n + len;
}

static int ber_int(unsigned char *out, long long v)
{
    unsigned char tmp[9];
    int n = 0, i;
    do { tmp[n++] = (unsigned char)(v & 0xff); v >>= 8; } while (n < 8 && !((v == 0 && !(tmp[n - 1] & 0x80)) || (v == -1 && (tmp[n - 1] & 0x80))));
    out[0] = 0x02;
    out[1] = (unsigned char)n;
    for (i = 0; i < n; i++) out[2 + i] = tmp[n - 1 - i];
    return 2 + n;
}

/* Encodes a dotted OID; returns the size, or -1 when it is not an OID. */
static int ber_oid(unsigned char *out, const char *oid)
{
    unsigned long arcs[128];
    int count = 0, n = 0, i;
    unsigned char body[512];
    const char *p = oid;
    if (p[0] == '.') p++;
    while (*p && count < 128) {
        char *end;
        arcs[count++] = strtoul(p, &end, 10);
        if (end == p) return -1;
        p = *end == '.' ? end + 1 : end;
        if (*end && *end != '.') return -1;
    }
    if (count < 2) return -1;
    body[n++] = (unsigned char)(arcs[0] * 40 + arcs[1]);
    for (i = 2; i < count; i++) {
        unsigned char tmp[5];
        int k = 0;
        unsigned long a = arcs[i];
        do { tmp[k++] = (unsigned char)(a & 0x7f); a >>= 7; } while (a);
        while (k > 1) body[n++] = tmp[--k] | 0x80;
        body[n++] = tmp[0];
    }
    return ber_wrap(out, 0x06, body, n);
}

/* Reads tag and length at *p (bounded by end); returns the start of the contents or NULL. */
static const unsigned char *ber_read(const unsigned char *p, const unsigned char *end, unsigned char *tag, int *len)
{
    int l;
    if (p + 2 > end) return NULL;
    *tag = p[0];
    l = p[1];
    p += 2;
    if (l & 0x80) {
        int k = l & 0x7f;
        l = 0;
        if (k > 3 || p + k > end) return NULL;
        while (k--) l = (l << 8) | *p++;
    }
    if (p + l > end) return NULL;
    *len = l;
    return p;
}

static long long ber_get_int(const unsigned char *p, int len, int is_signed)
{
    long long v = (is_signed && len > 0 && (p[0] & 0x80)) ? -1 : 0;
    while (len--) v = (v << 8) | *p++;
    return v;
}

/* Resolves a loopback destination (IPv4 text or a name that resolves to 127.x). */
static int snmp_resolve(const char *host, struct sockaddr_in *addr)
{
    struct addrinfo hints, *res = NULL;
    const char *port_text = getenv("STANDIN_SNMP_PORT");
    int port = port_text && *port_text ? atoi(port_text) : 161;
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_INET;
    hints.ai_socktype = SOCK_DGRAM;
    if (host == NULL || *host == 0 || getaddrinfo(host, NULL, &hints, &res) != 0 || res == NULL) return -1;
    memcpy(addr, res->ai_addr, sizeof *addr);
    freeaddrinfo(res);
    if ((ntohl(addr->sin_addr.s_addr) >> 24) != 127) return -1;
    addr->sin_port = htons((unsigned short)port);
    return 0;
}

/*
 * One SNMPv1 request (pdu_tag 0xA0 GET, 0xA3 SET; set_value is sent as INTEGER for SET, NULL for GET).
 * Returns the agent's error-status (0..5), or SNMP_NO_ANSWER when nothing usable came back. On 0, *value
 * holds the answered variable.
 */
static int snmp_request(const char *host, const char *community, unsigned char pdu_tag, const char *oid,
                        long long set_value, snmp_value *value, int timeout_ms, int tries)
{
    struct sockaddr_in addr;
    unsigned char vb[600], vbl[610], pdu[700], msg[800], body[800], answer[1500];
    int n, len, fd, attempt;
    long long request_id;
    static unsigned int counter;

    if (snmp_resolve(host, &addr) != 0) return SNMP_NO_ANSWER;
    request_id = (long long)((((unsigned int)time(NULL)) ^ ((unsigned int)getpid() << 8)) + ++counter) & 0x7fffffff;

    n = ber_oid(vb, oid);
    if (n < 0) return SNMP_ERR_GENERR;
    if (pdu_tag == 0xA3) n += ber_int(vb + n, set_value);
    else { vb[n++] = 0x05; vb[n++] = 0x00; }
    n = ber_wrap(vbl, 0x30, vb, n);                 /* VarBind */
    n = ber_wrap(vbl, 0x30, vbl, n);                /* VarBindList */
    len = ber_int(body, request_id);
    len += ber_int(body + len, 0);
    len += ber_int(body + len, 0);
    memcpy(body + len, vbl, (size_t)n);
    len += n;
    n = ber_wrap(pdu, pdu_tag, body, len);
    len = ber_int(body, 0);                          /* version-1 */
    {
        int clen = (int)strlen(community);
        unsigned char c[300];
        memcpy(c, community, (size_t)clen);
        len += ber_wrap(body + len, 0x04, c, clen);
    }
    memcpy(body + len, pdu, (size_t)n);
    len += n;
    len = ber_wrap(msg, 0x30, body, len);

    fd = socket(AF_INET, SOCK_DGRAM, 0);
    if (fd < 0) return SNMP_NO_ANSWER;
    for (attempt = 0; attempt < tries; attempt++) {
        struct pollfd pfd;
        if (sendto(fd, msg, (size_t)len, 0, (struct sockaddr *)&addr, sizeof addr) != len) break;
        pfd.fd = fd;
        pfd.events = POLLIN;
        while (poll(&pfd, 1, timeout_ms) > 0) {
            const unsigned char *p, *end, *pdu_body, *q;
            unsigned char tag;
            int l, got, status;
            got = (int)recv(fd, answer, sizeof answer, 0);
            if (got <= 0) break;
            end = answer + got;
            if (!(p = ber_read(answer, end, &tag, &l)) || tag != 0x30) continue;
            end = p + l;
            if (!(q = ber_read(p, end, &tag, &l)) || tag != 0x02) continue;      /* version */
            p = q + l;
            if (!(q = ber_read(p, end, &tag, &l)) || tag != 0x04) continue;      /* community */
            p = q + l;
            if (!(pdu_body = ber_read(p, end, &tag, &l)) || tag != 0xA2) continue;
            end = pdu_body + l;
            if (!(q = ber_read(pdu_body, end, &tag, &l)) || tag != 0x02) continue;
            if (ber_get_int(q, l, 1) != request_id) continue;                    /* an old answer */
            p = q + l;
            if (!(q = ber_read(p, end, &tag, &l)) || tag != 0x02) continue;
            status = (int)ber_get_int(q, l, 1);
            p = q + l;
            if (!(q = ber_read(p, end, &tag, &l))) continue;                      /* error-index */
            p = q + l;
            close(fd);
            if (status != SNMP_OK) return status;
            /* VarBindList -> VarBind -> name, value */
            if (!(q = ber_read(p, end, &tag, &l)) || tag != 0x30) return SNMP_ERR_GENERR;
            if (!(q = ber_read(q, end, &tag, &l)) || tag != 0x30) return SNMP_ERR_GENERR;
            if (!(p = ber_read(q, end, &tag, &l)) || tag != 0x06) return SNMP_ERR_GENERR;
            if (!(q = ber_read(p + l, end, &tag, &l))) return SNMP_ERR_GENERR;
            value->type = tag;
            value->length = l < (int)sizeof value->bytes ? l : (int)sizeof value->bytes;
            memcpy(value->bytes, q, (size_t)value->length);
            value->integer = ber_get_int(q, l > 8 ? 8 : l, tag == 0x02);
            return SNMP_OK;
        }
    }
    close(fd);
    return SNMP_NO_ANSWER;
}

#endif
