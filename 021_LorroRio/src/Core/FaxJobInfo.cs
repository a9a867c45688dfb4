using System;
using System.Collections.Generic;

namespace LorroRio
{
    /// <summary>
    /// State of the fax job, handed to FaxDataHandler: ErrorMessage is "state_code", a bare code,
    /// "START" or "END"; the RX fields describe the fax received.
    /// </summary>
    public class FaxJobInfo : EventArgs
    {
        public string ErrorMessage = string.Empty;
        public DateTime StartTime;
        public DateTime EndTime;
        public bool waitRingFlg;

        /// <summary>Receive date and time from the device (YYYYMMDDHHmm).</summary>
        public string RXDatatime = string.Empty;
        public string RXTimeZone = string.Empty;
        /// <summary>Sender of the fax.</summary>
        public string RXFromInfo = string.Empty;
        public string RXStationIdName = string.Empty;
        public string RXStationIdFaxNum = string.Empty;
        public string RecevieName = string.Empty;
        public string RXJournalNumCord = string.Empty;
        public string RXJournalTitle = string.Empty;
        public string RXJournalData = string.Empty;
        public string RXJournalFooter = string.Empty;
        /// <summary>File name of the last page stored.</summary>
        public string RXFileName = string.Empty;
        public int RXFinishPageCount;
        public int RXPdfInt;
        /// <summary>Bytes stored for this fax.</summary>
        public long RXFinishByte;
        /// <summary>Resolution code of each page (from +FDCS).</summary>
        public List<string> ListReslution = new List<string>();
    }
}
