/* Stand-in for the kernel32 geographic-location calls that Mono lacks (GetUserGeoID, GetGeoInfoW,
 * GetUserDefaultLCID). The user's nation and language come from the POSIX locale (LC_ALL, then
 * LC_MESSAGES, then LANG: e.g. "en_US.UTF-8" is language en, nation US). Nations and languages
 * outside the small tables below read as unknown: nation -1 (GEOID_NOT_AVAILABLE), LCID 1033. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

static const struct { const char *iso2, *iso3; int geoid; } nations[] = {
    { "US", "USA", 244 }, { "CA", "CAN", 39 }, { "GB", "GBR", 242 }, { "DE", "DEU", 94 }, { "FR", "FRA", 84 },
    { "JP", "JPN", 122 }, { "IT", "ITA", 118 }, { "ES", "ESP", 217 }, { "NL", "NLD", 176 }, { "AU", "AUS", 12 },
};
static const struct { const char *locale; unsigned lcid; } languages[] = {
    { "en_US", 1033 }, { "en_GB", 2057 }, { "en_CA", 4105 }, { "fr_CA", 3084 }, { "fr_FR", 1036 }, { "de_DE", 1031 },
    { "ja_JP", 1041 }, { "it_IT", 1040 }, { "es_ES", 3082 }, { "nl_NL", 1043 }, { "en_AU", 3081 },
};

static const char *user_locale(void)
{
    const char *names[] = { "LC_ALL", "LC_MESSAGES", "LANG" };
    for (unsigned i = 0; i < 3; i++) {
        const char *v = getenv(names[i]);
        if (v && *v) return v;
    }
    return "";
}

static int nation_index(void)
{
    const char *loc = user_locale(), *u = strchr(loc, '_');
    if (!u || strlen(u) < 3) return -1;
    for (unsigned i = 0; i < sizeof nations / sizeof nations[0]; i++)
        if (strncmp(u + 1, nations[i].iso2, 2) == 0) return (int)i;
    return -1;
}

int GetUserGeoID(int geoClass)
{
    int i = nation_index();
    return geoClass == 16 && i >= 0 ? nations[i].geoid : -1;
}

unsigned GetUserDefaultLCID(void)
{
    const char *loc = user_locale();
    for (unsigned i = 0; i < sizeof languages / sizeof languages[0]; i++)
        if (strncmp(loc, languages[i].locale, 5) == 0) return languages[i].lcid;
    return 1033;
}

/* GEO_ISO2 (4) and GEO_ISO3 (5) of a nation in the table; 0 (failure) for anything else. */
int GetGeoInfoW(int geoid, int geoType, uint16_t *data, int size, uint16_t langid)
{
    (void)langid;
    for (unsigned i = 0; i < sizeof nations / sizeof nations[0]; i++) {
        if (nations[i].geoid != geoid) continue;
        const char *text = geoType == 4 ? nations[i].iso2 : geoType == 5 ? nations[i].iso3 : NULL;
        if (!text) return 0;
        int len = (int)strlen(text);
        if (len + 1 > size) return 0;
        for (int c = 0; c <= len; c++) data[c] = (unsigned char)text[c];
        return len + 1;
    }
    return 0;
}
