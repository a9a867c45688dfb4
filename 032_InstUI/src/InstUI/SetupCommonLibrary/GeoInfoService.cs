/*
 * Reads the user's nation from the Windows geo settings through kernel32 and turns it into ISO
 * region codes and a default for a send-information choice. GetGeoInfo_ISO2 and GetGeoInfo_ISO3
 * ask GetGeoInfo for a code of the user's nation geo ID, and fall back to RegionInfo.CurrentRegion
 * when that gives an empty string. A geo ID of -1 is treated as "no location" in every method that
 * checks it.
 */
namespace InstUI.SetupCommonLibrary
{
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text;

    public class GeoInfoService
    {
        public static int GetGeoID()
        {
            return NativeMethods.GetUserGeoID(GeoClass.Nation);
        }

        public static bool GetSendInfomationDefault()
        {
            // True unless the nation geo ID is 39 (GEOID_CANADA) or -1, so an unknown location
            // also yields false; GetUserGeoID is queried once per comparison.
            return (NativeMethods.GetUserGeoID(GeoClass.Nation) != (int)GEO_LOCATION_ID.GEOID_CANADA && NativeMethods.GetUserGeoID(GeoClass.Nation) != -1);
        }

        public static string GetGeoInfo_ISO2()
        {
            string GeoInfoISO2 = GetGeoInfo(SYSGEOTYPE.GEO_ISO2);
            if (string.IsNullOrEmpty(GeoInfoISO2))
            {
                // Reached when the geo ID is -1 or the native call returned 0, so the caller
                // always gets a code from one of the two sources.
                return System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName;
            }

            return GeoInfoISO2;
        }

        public static string GetGeoInfo_ISO3()
        {
            string GeoInfoISO3 = GetGeoInfo(SYSGEOTYPE.GEO_ISO3);
            if (string.IsNullOrEmpty(GeoInfoISO3))
            {
                return System.Globalization.RegionInfo.CurrentRegion.ThreeLetterISORegionName;
            }

            return GeoInfoISO3;
        }

        private static string GetGeoInfo(SYSGEOTYPE geoType)
        {
            int geoID = NativeMethods.GetUserGeoID(GeoClass.Nation);
            if (geoID == -1)
            {
                return string.Empty;
            }

            // Only the RFC1766 and LCID types pass the user's default LCID; the ISO2 and ISO3
            // lookups used here pass 0.
            ushort lcid = 0;
            if (geoType == SYSGEOTYPE.GEO_RFC1766 || geoType == SYSGEOTYPE.GEO_LCID)
            {
                lcid = (ushort)NativeMethods.GetUserDefaultLCID();
            }

            // The builder's capacity of 100 is passed as cchData, so the native call writes at
            // most 100 characters; a 0 result means failure and is returned as an empty string.
            StringBuilder data = new StringBuilder(100);
            int result = NativeMethods.GetGeoInfo(geoID, (int)geoType, data, data.Capacity, lcid);
            if (result == 0)
            {
                return string.Empty;
            }

            return data.ToString();
        }

        public enum GEO_LOCATION_ID
        {
            GEOID_NOT_AVAILABLE = -1,
            GEOID_CANADA = 39
        }

        private enum GeoClass
        {
            /// <summary>
            /// Nation is the only class this code passes to GetUserGeoID.
            /// </summary>
            Nation = 16,
            Region = 14
        }

        private static class NativeMethods
        {
            /// <summary>
            /// SetLastError is set only on this import, so the last Win32 error is kept for
            /// GetUserGeoID and not for the other two calls.
            /// </summary>
            [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, SetLastError = true)]
            [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
            public static extern int GetUserGeoID(GeoClass geoClass);

            [DllImport("kernel32.dll")]
            [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
            public static extern uint GetUserDefaultLCID();

            [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
            [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
            public static extern int GetGeoInfo(int geoid, int geoType, StringBuilder lpGeoData, int cchData, ushort langid);
        }

        private enum SYSGEOTYPE
        {
            /// <summary>
            /// These values are cast to int and passed as the geoType argument of GetGeoInfo.
            /// </summary>
            GEO_NATION = 0x0001,
            GEO_LATITUDE = 0x0002,
            GEO_LONGITUDE = 0x0003,
            GEO_ISO2 = 0x0004,
            GEO_ISO3 = 0x0005,
            GEO_RFC1766 = 0x0006,
            GEO_LCID = 0x0007,
            GEO_FRIENDLYNAME = 0x0008,
            GEO_OFFICIALNAME = 0x0009,
            GEO_TIMEZONES = 0x000a,
            GEO_OFFICIALLANGUAGES = 0x000b,
            GEO_ISO_UN_NUMBER = 0x000c,
            GEO_PARENT = 0x000d,
            GEO_DIALINGCODE = 0x000e,
            GEO_CURRENCYCODE = 0x000f,
            GEO_CURRENCYSYMBOL = 0x0010,
            GEO_NAME = 0x0011,
            GEO_ID = 0x0012
        }
    }
}
