/* Stand-in for BRCUtility.dll (device utility library of the product, not in the repo).
 * GetLangcode: asks the device over SNMPv1 (UDP 161, the Get community) for its character set,
 * prtLocalizationCharacterSet.1.1 (1.3.6.1.2.1.43.7.1.1.4.1.1), and returns that number
 * (106 = UTF-8); -1 when the device does not answer. */
#include <arpa/inet.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

static const unsigned char OID[] = {0x2B, 6, 1, 2, 1, 43, 7, 1, 1, 4, 1, 1};

static int read_len(const unsigned char *b, int *p, int n)
{
    int len, k;
    if (*p >= n) return -1;
    len = b[(*p)++];
    if (len < 0x80) return len;
    k = len & 0x7F;
    for (len = 0; k > 0 && *p < n; k--) len = (len << 8) | b[(*p)++];
    return len;
}

/* Enters the TLV at p (tag expected) and returns its length, p at its contents. */
static int enter(const unsigned char *b, int *p, int n, unsigned char tag)
{
    if (*p >= n || b[*p] != tag) return -1;
    (*p)++;
    return read_len(b, p, n);
}

static int skip(const unsigned char *b, int *p, int n)
{
    int len;
    (*p)++;
    len = read_len(b, p, n);
    if (len < 0) return -1;
    *p += len;
    return 0;
}

int GetLangcode(const char *ip, const char *getCommunity, const char *setCommunity)
{
    unsigned char req[256], resp[1500];
    int clen = (int)strlen(getCommunity), n, p = 0, i, sock, value = 0, len;
    int vb = 2 + sizeof(OID) + 2, vbl = 2 + vb, pdu = 3 * 3 + 2 + vbl + 3;
    struct sockaddr_in addr;
    struct timeval tv = {2, 0};
    (void)setCommunity;
    if (clen > 64) return -1;

    req[p++] = 0x30; req[p++] = (unsigned char)(3 + 2 + clen + 2 + pdu);
    req[p++] = 0x02; req[p++] = 1; req[p++] = 0;
    req[p++] = 0x04; req[p++] = (unsigned char)clen; memcpy(req + p, getCommunity, clen); p += clen;
    req[p++] = 0xA0; req[p++] = (unsigned char)pdu;
    req[p++] = 0x02; req[p++] = 1; req[p++] = 0x4C;
    req[p++] = 0x02; req[p++] = 1; req[p++] = 0;
    req[p++] = 0x02; req[p++] = 1; req[p++] = 0;
    req[p++] = 0x30; req[p++] = (unsigned char)vbl;
    req[p++] = 0x30; req[p++] = (unsigned char)vb;
    req[p++] = 0x06; req[p++] = sizeof(OID); memcpy(req + p, OID, sizeof(OID)); p += sizeof(OID);
    req[p++] = 0x05; req[p++] = 0;

    memset(&addr, 0, sizeof(addr));
    addr.sin_family = AF_INET;
    addr.sin_port = htons(161);
    if (inet_pton(AF_INET, ip, &addr.sin_addr) != 1) return -1;
    sock = socket(AF_INET, SOCK_DGRAM, 0);
    if (sock < 0) return -1;
    setsockopt(sock, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof(tv));
    n = -1;
    for (i = 0; i < 3 && n <= 0; i++) {
        sendto(sock, req, p, 0, (struct sockaddr *)&addr, sizeof(addr));
        n = (int)recv(sock, resp, sizeof(resp), 0);
    }
    close(sock);
    if (n <= 0) return -1;

    p = 0;
    if (enter(resp, &p, n, 0x30) < 0) return -1;
    if (skip(resp, &p, n) < 0 || skip(resp, &p, n) < 0) return -1;   /* version, community */
    if (enter(resp, &p, n, 0xA2) < 0) return -1;
    for (i = 0; i < 3; i++) if (skip(resp, &p, n) < 0) return -1;   /* id, status, index */
    if (enter(resp, &p, n, 0x30) < 0 || enter(resp, &p, n, 0x30) < 0) return -1;
    if (skip(resp, &p, n) < 0) return -1;                             /* OID */
    len = enter(resp, &p, n, 0x02);
    if (len <= 0 || len > 4 || p + len > n) return -1;
    for (i = 0; i < len; i++) value = (value << 8) | resp[p + i];
    return value;
}
