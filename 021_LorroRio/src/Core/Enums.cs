namespace LorroRio
{
    /// <summary>
    /// Result of one parse of the device replies (ATxxxResult.Receive).
    /// </summary>
    public enum AtResult
    {
        Ok,
        Ok1,
        Ok2,
        Error,
        Continue,
        Loop,
        End,
        Jump,
        Break,
        Nocarrier
    }

    /// <summary>
    /// Fax class of the modem. Class1 is the engine's name for One.
    /// </summary>
    public enum FaxClassType
    {
        One,
        Two,
        Twoz,
        Class1 = One
    }

    /// <summary>
    /// Connection to the device. LAN, USB (COMx) and USB_Other (VID/PID) are the engine's names.
    /// </summary>
    public enum FaxConnectType
    {
        NetWork,
        WinUsb,
        Usb,
        LAN = NetWork,
        USB = Usb,
        USB_Other = WinUsb
    }

    /// <summary>
    /// Direction of the fax job. FAXto is the engine's name for Receive.
    /// </summary>
    public enum FaxMethodType
    {
        Receive,
        Send,
        FAXto = Receive
    }

    public enum FaxColorType
    {
        BlackWhite,
        Colour,
        Color = Colour
    }

    /// <summary>
    /// Paper of the fax (from the DIS: 0 A4, 1 B4, 2 A3 and wider).
    /// </summary>
    public enum FaxPageType
    {
        A4,
        B4,
        A3,
        Unimit
    }

    /// <summary>
    /// File type of the received pages (engine argument 7: BMP, JPG, TIFF, PDF).
    /// </summary>
    public enum FaxFileType
    {
        File_BMP,
        File_JPG,
        File_TIFF,
        File_PDF
    }

    public enum FileEncodeType
    {
        BWCcitt1D,
        BWCcitt2D,
        BWCcittT6,
        ColorJpeg
    }

    /// <summary>
    /// Pause between two polls of the device, in milliseconds.
    /// </summary>
    public enum SleepTimeSpan
    {
        Null = 0,
        Short = 1,
        DataProcess = 5,
        Common = 20,
        Long = 100
    }

    /// <summary>
    /// How long a state may wait for the device without any reply, in milliseconds (Unlimit: no limit).
    /// </summary>
    public enum TimeoutSpan
    {
        Unlimit = 0,
        NoResponse = 30000,
        Middle = 60000,
        Long = 90000,
        DataProcess = 120000
    }

    /// <summary>
    /// Error codes of the Class 1 machine, reported as "state_code".
    /// </summary>
    public enum ErrorID
    {
        NotOkResult = 2001,
        ComandError = 2002,
        ModemError = 2003,
        HdlcError = 2004,
        SendDataError = 2005,
        RingDetect = 2007
    }

    /// <summary>
    /// Error codes of the Class 2.0 machine.
    /// </summary>
    public enum FaxError
    {
        ID_ERR_INIT_STATE = 2029,
        ID_ERR_INIT_FAIL = 2030,
        ID_ERR_SEND_FAIL = 2033,
        ID_ERR_HUNGUP_FAIL = 2034,
        ID_ERR_A3 = 2012,
        ID_ERR_A4 = 2013,
        ID_ERR_B4 = 2014
    }

    /// <summary>
    /// Bit rate sets of the DIS (T.30 bits 11-14, bit 11 high).
    /// </summary>
    public enum BitRate
    {
        DisV27Fallback = 0,
        DisV27 = 4,
        DisV29 = 8,
        DisV27V29 = 12,
        DisV27V29V33 = 14,
        DisV27V29V33V17 = 13
    }
}

namespace LorroRio
{
    /// <summary>
    /// T.30 frame control fields as received (first bit in the low bit, X bit masked off).
    /// </summary>
    public enum CtrlChar : byte
    {
        DIS = 0x80,
        CSI = 0x40,
        ASCII_SP = 0x20,
        DCS = 0x82,
        TSI = 0x42,
        CFR = 0x84,
        FTT = 0x44,
        MCF = 0x8C,
        RTN = 0x4C,
        RTP = 0xCC,
        EOP = 0x2E,
        MPS = 0x4E,
        EOM = 0x8E,
        DCN = 0xFA,
        ASCII_SUB = 0x1A,
        ASCII_DC2 = 0x12,
        CTR = 0xC4,
        PPS = 0xBE,
        PPR = 0xBC,
        RR = 0x6E,
        RNR = 0xEC,
        EOR = 0xCE,
        ASCII_FS = 0x1C
    }
}
