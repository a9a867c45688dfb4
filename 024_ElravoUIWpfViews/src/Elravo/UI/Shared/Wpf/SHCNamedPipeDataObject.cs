namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// One frame on the named pipe: the kind of data and its bytes. On the wire: Int32 DataType,
    /// Int32 length of Data, then Data.
    /// </summary>
    public class SHCNamedPipeDataObject
    {
        public int DataType { get; set; }

        public byte[] Data { get; set; }
    }

    /// <summary>Kinds of data carried by a frame.</summary>
    public enum SHCNamedPipeDataType
    {
        PushScanCommand = 1,
        PushScanState = 2,
        PrinterManufacturerCommand = 3,
        PrinterManufacturerPingCommand = 4,
    }

    /// <summary>Result of sending a frame.</summary>
    public enum SHCNamedPipeRet
    {
        Success = 0,
        Timeout,
        Failure,
    }
}
