using ZenreNia;

namespace LorroRio
{
    /// <summary>
    /// Reply texts of the device and the shared state of the received image.
    /// </summary>
    internal static class SystemState
    {
        public static string RXstringOK = "OK";
        public static string RXstringERROR = "ERROR";
        public static string RXstringERROR1 = "ERROR1";
        public static string RXstringERROR2 = "ERROR2";
        public static string RXstringERROR3 = "ERROR3";
        public static string RXstringCONNECT = "CONNECT";
        public static string RXstringRING = "RING";
        public static string RXstringBUSY = "BUSY";
        public static string RXstringNOANSWER = "NO ANSWER";
        public static string RXstringNOCARRIER = "NO CARRIER";
        public static string RXstringNODIALTONE = "NO DIALTONE";

        /// <summary>
        /// Character code of the texts the device sends (station id, sender, journal).
        /// </summary>
        public static CharRecode charrecode = CharRecode.Utf8;

        public static ImageOperator ImageOpreator = new ImageOperator();

        internal class ImageOperator
        {
            /// <summary>
            /// Width in pixels of the page being received (from the DCS).
            /// </summary>
            public int ImageWidth = 1728;
        }
    }
}
