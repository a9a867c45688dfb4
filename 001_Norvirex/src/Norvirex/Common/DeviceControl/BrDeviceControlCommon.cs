using System.Collections.Generic;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>Enum class for connection.
    /// 
    /// 
    /// </summary>
    public enum BrConnectionDirection
    {
        /// <summary>
        /// Both is first and so is the default value; SetTimeout and Shutdown take it to mean both
        /// directions at once.
        /// </summary>
        Both,
        Input,
        Output
    };

    /// <summary>Enum class for fax binarization algorithm.
    /// 
    /// 
    /// </summary>
    public enum BrFaxImageBinarizationPattern
    {
        /// <summary>Binarize using a threshold.</summary>
        Simple,
        /// <summary>Halftone.</summary>
        Halftone
    };

    /// <summary>
    /// NoScalingAtOrigin is first and so is the default.
    /// </summary>
    public enum BrFaxScaling
    {
        NoScalingAtOrigin,
        FitToPaper
    };

    /// <summary>
    /// Reported to IBrPDLDataBlockCreateCallback.OnStateUpdated once block creation ends.
    /// </summary>
    public enum BrPDLDataBlockCreateState
    {
        Completed,
        Cancelled,
        ErrorByLowMemory,
        ErrorByInvalidArgument
    };

    /// <summary>
    /// Unlike the create state, this has Undefined as its zero value, so a state that was never set
    /// can be told apart from NoError.
    /// </summary>
    public enum BrPDLDataBlocksErrorState
    {
        Undefined,
        NoError,
        Cancelled,
        ErrorByLowMemory,
        ErrorByInvalidArgument
    };

    /// <summary>Enum class for PJL processing state.
    /// 
    /// 
    /// </summary>
    public enum BrPJLState
    {
        /// <summary>Perfect</summary>
        Success,
        /// <summary>
        /// Returned when the device reports a PJL setting as unsupported.
        /// </summary>
        ErrorNotSupported,
        /// <summary>Error: Failed to send PJL Command.(IOException)</summary>
        ErrorWriteFailure,
        /// <summary>Error: No Response.</summary>
        ErrorNoResponse,
        /// <summary>Error: Invalid Response.</summary>
        ErrorInvalidResponse,
        /// <summary>Error: Other Error.</summary>
        ErrorOthers
    };

    /// <summary>Enum class for printing result.
    /// 
    /// 
    /// </summary>
    public enum BrPrintState
    {
        /// <summary>There is no problem.</summary>
        Success,
        /// <summary>
        /// Every error follows Success, so Success is the zero value and also the default.
        /// </summary>
        ErrorPrintNoSupportedParameter,
        ErrorPrintInvalidArgument,
        ErrorPrintConnectionFailure,
        ErrorPrintCreatePDLFailure,
        ErrorPrintNoSupportedProtocol,
        ErrorPrintCancelJob,
        /// <summary>Print is failed.</summary>
        ErrorPrint,
        /// <summary>There is no response.</summary>
        ErrorPrintNoResponse
    };

    /// <summary>
    /// Success is the zero value; ErrorScanUnknown stays last and catches device errors that match
    /// no other entry.
    /// </summary>
    public enum BrScanState
    {
        Success,
        ErrorScanNoSupportedProtocol,
        ErrorScanInvalidArgument,
        ErrorScanConnectionFailure,
        ErrorScanDeviceNotFound,
        ErrorScanDocumentJam,
        ErrorScanCoverOpen,
        ErrorScanScannerBusy,
        ErrorScanDeviceMemoryFull,
        ErrorScanSecureLock,
        ErrorScanADFCoverOpen,
        ErrorScanDuplexSizeTooLarge,
        ErrorScanMultiFeed,
        ErrorScanFBCoverOpen,
        ErrorScanCardTrayOpen,
        ErrorScanCardTrayClose,
        ErrorScanNoPaper,
        ErrorScanCancelAcknowledged,
        ErrorScanStopKeyPressed,
        ErrorScanInvalidCommand,
        ErrorScanSensorErr,
        ErrorScanTopCoverOpenDuringCardSlotScanning,
        ErrorScanTopCoverOpenBeforeCardSlotScanning,
        ErrorScanCardInsertDuringADFScanning,
        ErrorScanNoCardInCardSlot,
        ErrorScanJamInCardSlot,
        ErrorScanInvalidAutoScanDuplexRequest,
        ErrorScanApplicationHostError,
        ErrorScanInvalidADFBusinessCardScanRequest,
        ErrorScanLongPaperUnavailable,
        ErrorScanInvalidSelector,
        ErrorScanBothADFandCardSlotHaveDocuments,
        ErrorScanFunctionUnavaliableByDeviceMode,
        ErrorScanUnknown
    };

    /// <summary>Class inteface for connecting.
    /// 
    /// 
    /// </summary>
    public interface IBrConnection
    {
        /// <summary>Writes data.</summary>
        /// <param name="buffer">
        /// Source buffer of data to write to the connection.</param>
        /// <param name="offset">
        /// The location in the buffer to begin writing data to.</param>
        /// <param name="count">
        /// The number of bytes to write.</param>
        /// <returns>Success: 0 and more, Error:less than 0</returns>
        int Write(byte[] buffer, int offset, int count);

        /// <summary>Reads data.</summary>
        /// <param name="buffer">
        /// Destination buffer of reading data.</param>
        /// <param name="byteOffset">
        /// The location in the buffer to begin reading data.</param>
        /// <param name="byteCount">
        /// The maximum number of bytes to read.</param>
        /// <returns>EOF:-1, Success: greater than 0, Timeout: 0</returns>
        int Read(byte[] buffer, int byteOffset, int byteCount);

        /// <summary>
        /// Closes both directions of the connection.
        /// </summary>
        void Close();

        /// <summary>
        /// Shuts down only the given direction and leaves the connection open.
        /// </summary>
        void Shutdown(BrConnectionDirection connection);

        /// <summary>
        /// The timeout is in milliseconds and applies to the given direction. A Read that times out
        /// returns 0, which differs from the -1 returned at EOF.
        /// </summary>
        void SetTimeout(int milisec, BrConnectionDirection connection);
    };

    /// <summary>
    /// Receives the data blocks and the final state while PDL data is being built.
    /// </summary>
    public interface IBrPDLDataBlockCreateCallback
    {
        /// <summary>
        /// Called before any block is delivered, with the object used to cancel creation.
        /// </summary>
        void InitializeForProcessCancel
            (BrPDLDataBlockCancel cBlock);

        /// <summary>
        /// Called once for each block, in the order the blocks are produced.
        /// </summary>
        void OnDataBlockCreated(BrPDLDataBlock block);

        void OnStateUpdated(BrPDLDataBlockCreateState state);
    };

    /// <summary>Interface for PJL command generator.
    /// 
    /// 
    /// </summary>
    public interface IBrPJLCommand
    {
        /// <summary>
        /// Returns the raw PJL command bytes to send over IBrConnection.Write.
        /// </summary>
        IEnumerable<byte> GetCommand();
    };

    /// <summary>Interface for PJL response parser.
    /// 
    /// 
    /// </summary>
    public interface IBrPJLResponse<T>
    {
        /// <summary>
        /// Returns false when the response cannot be parsed. isSupported reports whether the device
        /// supports the queried item, and valueObject is meaningful only when parsing succeeds and
        /// the item is supported.
        /// </summary>
        bool GetValueObject
            (IEnumerable<byte> response, out bool isSupported, out T valueObject);
    };

    /// <summary>
    /// Interface for a Print client.
    /// </summary>
    public interface IBrPrintClient : IBrSocketClient, System.IDisposable
    {
        /// <summary>
        /// Sends the job over the connected socket. Failures come back as a BrPrintState value
        /// rather than as an exception.
        /// </summary>
        BrPrintState Send();
    };

    /// <summary>
    /// Called for each scanned image as it is read.
    /// </summary>
    public interface IBrScanImageListener
    {
        void OnScanImageRead(BrScanImage image);
    };

    /// <summary>General interface for a Socket client.
    /// 
    /// 
    /// </summary>
    public interface IBrSocketClient
    {
        /// <summary>
        /// Must be called before Send. Returns false if the connection to hostName fails.
        /// </summary>
        bool Connect(string hostName);
        /// <summary>
        /// With force false, the job is cancelled in the normal way; with force true, it is stopped
        /// at once.
        /// </summary>
        void Cancel(bool force = false);
    };
}
