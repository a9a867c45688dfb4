namespace LorroRio
{
    /// <summary>
    /// T.30 session parameters of a DIS or DCS, as Class 2 codes (BR, VR, WD, LN, DF, EC, BF, ST).
    /// </summary>
    internal class CommandParameters
    {
        public FaxParameters FaxApiParameters = new FaxParameters();

        internal class FaxParameters
        {
            public int VertRes;
            public int BitRate;
            public int PageWidth;
            public int PageLength;
            public int DataFormat;
            public int Ecm;
            public int Bft;
            public int ScanTime;
        }
    }
}
