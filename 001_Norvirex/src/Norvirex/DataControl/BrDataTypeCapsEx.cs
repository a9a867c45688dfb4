/*
 * Declares the contracts for reading device capabilities, phone books and fax data and for running
 * session-based copy, scan-and-send and notify jobs. Every capability interface here inherits
 * IBrCapsBase, directly or through another, so each can be rendered as a BrJsonObject, and those
 * with IBrConstrainedCaps also report a BrConstrained value. IBrPhoenixControl extends
 * IBrSerioControl, adding capability, fax-feed, fax-image, phone-book and MIB operations, all
 * returned as Tasks. The job methods ExecuteCopy, ExecuteScanAndSend and ExecuteNotifyDevStatus
 * each yield an int, the same type that ExecuteContinue and ExecuteCancel take as cid.
 */
using System.Collections.Generic;


namespace Norvirex.DataControl
{
    /// <summary>
    /// getQuality takes an argument of the same enum it returns, and setQuality returns T rather
    /// than void, so the type argument fixes what a setter call yields.
    /// </summary>
    public interface IBrBaQuality<T>
    {
        BrVcardQualityType getQuality(BrVcardQualityType defaultQualityType);
        T setQuality(BrVcardQualityType newQuality);
    };

    /// <summary>
    /// The phone book getter picks one book per BrPhoneBookType, and each string getter takes a
    /// string argument of the same type it returns.
    /// </summary>
    public interface IBrCapabilities : IBrCapsBase
    {
        IBrPhoneBookCaps getPhoneBook(BrPhoneBookType phoneBookType);

        IBrFaxCaps getFax();

        IBrSerioCapabilities getSerioCapabilities();

        string getPlatformVersion(string defaultValue);

        string getModelName(string defaultValue);

        string getSerialNumber(string defaultValue);

        string getFirmwareVersion(string defaultValue);
    };

    /// <summary>
    /// toJsonObject here has the same signature as IBrJsonObject.toJsonObject, but the two
    /// interfaces are unrelated, so a type must declare both to count as either.
    /// </summary>
    public interface IBrCapsBase
    {
        BrJsonObject toJsonObject();
    }

    public interface IBrConstrainedCaps : IBrCapsBase
    {
        BrConstrained getConstrained();
    };

    /// <summary>
    /// Being internal, this is visible only inside its assembly, and the generic method lets one
    /// implementation take any T chosen per call.
    /// </summary>
    internal interface IBrDeepCopyProcessor
    {
        T DeepCopyProcess<T>(T origin);
    };

    public interface IBrErrorHandler
    {
        void error(BrPhoneBookValidateException exception);

        void warning(BrPhoneBookValidateException exception);
    };

    public interface IBrFaxCaps : IBrConstrainedCaps, IBrCapsBase
    {
        int getReceivedFaxMaxCount(int defaultValue);
    };

    /// <summary>
    /// equal takes a single object, so an implementation must hold whatever it compares against.
    /// </summary>
    public interface IBrFindAllChecker<T>
    {
        bool equal(T obj);
    }

    /// <summary>
    /// Adds contact index, phone number and email limits to the record id, name and sort string
    /// limits from IBrPhoneBookCaps.
    /// </summary>
    public interface IBrGeneralPhoneBookCaps : IBrPhoneBookCaps, IBrConstrainedCaps, IBrCapsBase
    {
        IBrScaleCaps getContactIndex(IBrScaleCaps defaultValue);

        IBrPhoneNumberCaps getPhoneNumberCaps(IBrPhoneNumberCaps defaultValue);

        IBrScaleCaps getEmailAddressCaps(IBrScaleCaps defaultValue);
    };

    /// <summary>Return type as a JSON array, both implicitly and explicitly</summary>
    public interface IBrJsonArray
    {
        /// <summary>
        /// Differs from IBrJsonObject only in returning BrJsonArray instead of BrJsonObject.
        /// </summary>
        BrJsonArray toJsonObject();
    };

    /// <summary>Return type as a JSON object, both implicitly and explicitly</summary>
    public interface IBrJsonObject
    {
        BrJsonObject toJsonObject();
    }

    public interface IBrNameBdiType<T>
    {
        T getType();
    }

    public interface IBrPhoenixControl : IBrSerioControl
    {
        /// <summary>
        /// init returns IBrPhoenixControl, so its result can be used directly for the next call.
        /// </summary>
        IBrPhoenixControl init();

        System.Threading.Tasks.Task<IBrCapabilities> getMfpCapabilities(IBrCapabilities defaultCaps);

        System.Threading.Tasks.Task<IBrCapabilities> getMfpCapabilities();

        System.Threading.Tasks.Task<System.Collections.ArrayList> getDeviceCapabilities();

        System.Threading.Tasks.Task<BrCopyCapability> GetCopyCapability();
        
        void invalidateMfpCapabilities();

        /// <summary>
        /// This overload takes an array of BrConstrained values, whereas the other two take either
        /// one fallback IBrCapabilities or nothing.
        /// </summary>
        System.Threading.Tasks.Task<IBrCapabilities> getMfpCapabilities(BrConstrained[] withoutConstrained);

        System.Threading.Tasks.Task<IBrCapabilities> ExecuteGetMfpCapabilities();

        System.Threading.Tasks.Task<BrFaxFeed> ExecuteGetFaxFeed();

        System.Threading.Tasks.Task<BrResponses> ExecuteUpdateFaxFeed(BrFaxFeed feed);

        /// <summary>
        /// The image goes to the stream the caller supplies, and the Task carries no result.
        /// </summary>
        System.Threading.Tasks.Task ExecuteGetFaxImage(System.IO.Stream os, BrFaxEntry entry);

        System.Threading.Tasks.Task<BrVcards> ExecuteGetPhoneBook(BrPhoneBookType phoneBookType);

        System.Threading.Tasks.Task<BrResponses> ExecuteAddPhoneBook(BrVcards vcards);

        System.Threading.Tasks.Task<BrResponses> ExecuteUpdatePhoneBook(BrVcards vcards);

        System.Threading.Tasks.Task<BrResponses> ExecuteDeletePhoneBook(BrVcards vcards);

        System.Threading.Tasks.Task<bool> ExecuteSetMib(string content);
    };

    public interface IBrPhoneBookCaps : IBrConstrainedCaps, IBrCapsBase
    {
        IBrScaleCaps getRecordIdCaps(IBrScaleCaps defaultValue);

        IBrPhoneNameCaps getNameCaps(IBrPhoneNameCaps defaultValue);

        IBrPhoneNameCaps getSortStringCaps(IBrPhoneNameCaps defaultValue);

        BrPhoneBookType getPhoneBookType();
    };

    public interface IBrPhoneNameCaps : IBrScaleCaps, IBrCapsBase
    {
        BrCharacterType getCharacterType();
    };

    public interface IBrPhoneNumberCaps : IBrScaleCaps, IBrCapsBase
    {
        string getPBXSymbol(string defaultSymbol);

        string getPauseSymbol(string defaultSymbol);
    };

    /// <summary>
    /// Each of the five int getters takes an int argument, the same type it returns.
    /// </summary>
    public interface IBrScaleCaps : IBrCapsBase
    {
        int getMaxValue(int defaultValue);

        int getMaxLength(int defaultValue);

        int getMinValue(int defaultValue);

        int getMinLength(int defaultValue);

        int getDefaultValue(int defaultValue);
    };

    public interface IBrSerioCapabilities : IBrCapsBase
    {
        IBrSerioCopyCaps getCopy();

        IBrSerioScanAndSendCaps getScanAndSend();
    };

    public interface IBrSerioControl
    {
        IBrSerioControlConfig getConfig();

        void setConfig(IBrSerioControlConfig config);

        /// <summary>
        /// The two listener kinds receive different types: a BrSerioEventException here and a
        /// BrSerioEvent for the Ex variant, the same type ExecuteFetch yields.
        /// </summary>
        void setOnSerioEventListener(IBrSerioEventListener listener);

        void setOnSerioEventListenerEx(IBrSerioEventListenerEx listener);

        int getSessionId();

        System.Threading.Tasks.Task shutdown();

        void setOnShutdownListener(IBrSerioShutdownListener listener);

        System.Threading.Tasks.Task<int> CreateSession(bool trueIfSessionLock);

        System.Threading.Tasks.Task<int> CreateSession();

        /// <summary>
        /// Calling with no argument passes false for trueIfForceUnlock.
        /// </summary>
        System.Threading.Tasks.Task DeleteSession(bool trueIfForceUnlock = false);

        /// <summary>
        /// ExecuteCopy is the only job method in this interface that takes a CancellationToken.
        /// </summary>
        System.Threading.Tasks.Task<int> ExecuteCopy(BrIoCopy ioCopy, System.Threading.CancellationToken cancellationToken);

        System.Threading.Tasks.Task ExecuteContinue(int cid, BrIoContinue ioContinue);

        System.Threading.Tasks.Task ExecuteCancel(int cid);

        System.Threading.Tasks.Task<int> ExecuteScanAndSend(BrIoScanAndSend ioScanAndSend);

        System.Threading.Tasks.Task<int> ExecuteNotifyDevStatus(BrNotifyDevStatus notifyDevStatus);

        System.Threading.Tasks.Task<BrSerioEvent> ExecuteFetch();
    };

    public interface IBrSerioControlConfig
    {
        string getPhoenixUsername();

        string getPhoenixPassword();

        string getPhoenixNodeName();

        string getPhoenixUA();

        /// <summary>
        /// Each setter returns IBrSerioControlConfig, so calls can be chained on one config object.
        /// </summary>
        IBrSerioControlConfig setUsername(string username);

        IBrSerioControlConfig setPassword(string password);

        IBrSerioControlConfig setNodeName(string nodeName);

        IBrSerioControlConfig setUA(string uA);
    };

    public interface IBrSerioCopyCaps : IBrConstrainedCaps, IBrCapsBase
    {
        IBrSerioScanCaps getScan();

        IBrSerioPrintCaps getPrint();
    };

    public interface IBrSerioDataTypesBase
    {
        string getDataType();
    }

    public interface IBrSerioEventListener
    {
        void onSerioEvent(BrSerioEventException e);
    };

    public interface IBrSerioEventListenerEx
    {
        void onSerioEvent(BrSerioEvent e);
    };

    /// <summary>
    /// Each of the five settings is offered three ways: a plain list, a list with the
    /// trueIfWithoutAlternate switch, and a BrSerioNameAltItemList; the resolution forms also take
    /// a BrPageOutputColor, so their lists are asked for per color mode.
    /// </summary>
    public interface IBrSerioImageSendCaps : IBrCapsBase
    {
        List<BrImageFileTransferProtocol> getImageFileTransferProtocolList();

        List<BrImageFileTransferProtocol> getImageFileTransferProtocolList(bool trueIfWithoutAlternate);

        BrSerioNameAltItemList<BrImageFileTransferProtocol> getImageFileTransferProtocolListWithAltItem();

        List<BrPageOutputColor> getPageOutputColorList();

        List<BrPageOutputColor> getPageOutputColorList(bool trueIfWithoutAlternate);

        BrSerioNameAltItemList<BrPageOutputColor> getPageOutputColorListWithAltItem();

        List<BrPageResolution> getPageResolutionList(BrPageOutputColor pageOutputColor);

        List<BrPageResolution> getPageResolutionList(BrPageOutputColor pageOutputColor, bool trueIfWithoutAlternate);

        BrSerioNameAltItemList<BrPageResolution> getPageResolutionListWithAltItem(BrPageOutputColor pageOutputColor);

        List<BrJpegQuality> getJpegQualityList();

        List<BrJpegQuality> getJpegQualityList(bool trueIfWithoutAlternate);

        BrSerioNameAltItemList<BrJpegQuality> getJpegQualityListWithAltItem();

        List<BrPhoenixFileType> getFileTypeList();

        List<BrPhoenixFileType> getFileTypeList(bool trueIfWithoutAlternate);

        BrSerioNameAltItemList<BrPhoenixFileType> getFileTypeListWithAltItem();
    }
}
