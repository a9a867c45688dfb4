using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.LibraryInterface
{
  /// <summary>
  /// Query service mode for query exexuting device.
  /// Dot not add firmware version's value(because, it is affected by api)
  /// </summary>
  public enum QueryParam
  {
    /// <summary>
    /// These numbers reach callers through the API, so existing values must not be renumbered.
    /// </summary>
    GetStatus = 0,
    GetFirmwareInfo = 1,
    GetScanCount = 2,

    GetFaxMemoryInfo = 3,

    GetSecureFunctionLockInfo = 4
  }

  /// <summary>
  /// The query language's enumeration. 
  /// </summary>
  public enum LangParam
  {
    /// <summary>
    /// Zero is unknown; each language after it gets an implicit value that counts up from 1, so new
    /// entries must only be added at the end.
    /// </summary>
    unknown = 0,
    engUSA, ///< English /U.S.A
    engGBR, ///< English /UK
    jpn,    ///< Japanese
    fraCAN, ///< French  /Canada
    fraFRA, ///< French  /France
    deu,    ///< German
    ita,    ///< Italian
    spa,    ///< Spanish
    porPRT, ///< Portuguese /Portuga
    porBRA, ///< Portuguese /Brazil
    nid,    ///< Dutch
    nor,    ///< Norwegian
    swe,    ///< Swedish
    dan,    ///< Danish
    fin,    ///< Finnish
    ind,    ///< Indonesian
    rus,    ///< Russian
    bul,    ///< Bulgarian
    ukr,    ///< Ukrainian
    ces,    ///< Czech
    hun,    ///< Hungarian
    pol,    ///< Polish
    ron,    ///< Romanian
    slk,    ///< Slovak
    slv,    ///< Slovene
    srp,    ///< Serbian
    hrv,    ///< Croatian
    tur,    ///< Turkish
    ara,    ///< Arabic
    vie,    ///< Vietnamese
    tha,    ///< Thai
    zhoCHN, ///< Chinese /Simplified
    zhoTWN, ///< Chinese /Traditional
    kor,     ///< Korean
  }

  /// <summary>
  /// The result of processed status.
  /// </summary>
  public enum QueryState
  {
    /// <summary>
    /// Zero means success, and any value that is not zero is a failure.
    /// </summary>
    Success = 0,                     //Success
    ErrorOthers = 1,                 //Other reasons
    /// <summary>
    /// The device model does not support the function asked for.
    /// </summary>
    ErrorUnavaliableFunction = 2,    //Not a corresponding model (Use lib_setting_api)
    ErrorInvalidParam = 3,           //Invalid parameter
    /// <summary>
    /// Another application is already using the connection to the device.
    /// </summary>
    OtherAppliConnection = 4,        //Connection to other applications (Use lib_setting_api)
  }

  /// <summary>
  /// I/F of query library.
  /// </summary>
  public interface IQueryServiceEx : IDisposable
  {
    /// <summary>
    /// Querying all of the information.
    /// </summary>
    /// <param name="target">Specify the device status read mode with query param</param>
    /// <param name="token">cancellation token</param>
    /// <returns>Device information</returns>
    Task<QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(QueryParam target, CancellationToken? token = null);

    /// <summary>
    /// Query the information of models to be supported.
    /// </summary>
    /// <returns>Query target list</returns>
    List<QueryParam> SupportParams { get; }

    /// <summary>
    /// Get of query_sevicer's Capabilities. When call this after QueryDeviceInformation, you can get as SecondFirmwareSupport flag is informationd
    /// </summary>
    /// <returns>result</returns>
    QueryCapabilities GetQueryCapabilities();
  }

  /// <summary>
  /// I/F of simple query library.
  /// </summary>
  public interface ISimpleQueryService : IDisposable
  {
    /// <summary>
    /// Querying the firmware information
    /// </summary>
    /// <param name="token">cancellation token</param>
    /// <returns>Device information</returns>
    Task<FirmwareInformation?> QueryFirmwareInformation(CancellationToken? token = null);

    /// <summary>
    /// Querying diagnosis information.
    /// </summary>
    /// <param name="token">cancellation token</param>
    /// <returns>Device information</returns>
    Task<DiagnosisData?> QueryDiagnosisInformation(CancellationToken? token = null);

    /// <summary>
    /// Setting the device clock to this computer's time.
    /// </summary>
    /// <param name="token">cancellation token</param>
    /// <returns>true when the device took the time</returns>
    Task<bool> SetCurrentTime(CancellationToken? token = null);
  }
}
