/*
 * Lists the keys that link each query class to its slot in the results table that EvaluateOIDs
 * fills; EvaluateOIDs and OID_PrintColor.CanQuery compare against them to find the engine-type and
 * color queries. The members have no explicit values, so each one's number is its position counted
 * from zero, and it changes if a member is inserted above it.
 */
using System;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB
{
    public  partial class RendatixOIDs
    {

        /// <summary>
        /// 定義済みOID種別の定義
        /// </summary>
        public enum PredefinedOidType
        {
            /// <summary>
            /// First member, value 0. Later members count up by one; for example,
            /// OID_PrintEngineType is 12 and OID_PrintColor is 13.
            /// </summary>
            OID_SerialNumber,
            OID_VendorID,
            OID_StatusDisplay,
            OID_InterfaceMacAddress,
            OID_ModelName,
            OID_NodeName,
            OID_LanMac,
            OID_WlanMac,
            OID_WidiMac,
            OID_Location,
            OID_Contact,
            OID_IPAddress,
            /// <summary>
            /// EvaluateOIDs looks for this key to decide whether to insert an engine-type query,
            /// and OID_PrintColor.CanQuery reads the reply stored under it.
            /// </summary>
            OID_PrintEngineType,
            /// <summary>
            /// The position of the query carrying this key tells EvaluateOIDs where to insert the
            /// engine-type query.
            /// </summary>
            OID_PrintColor,
            OID_PrintDuplex,
            OID_PrintPostScriptSupport,
            OID_PrintHBPSupport,
            OID_PrintRendatixCommonPDLSupport,
            OID_PrintRendatixCommonPDLAutoRotate,
            /// <summary>
            /// EvaluateOIDs overwrites a key's slot for each table entry it requests, so for table
            /// queries like this one the slot ends up holding the last reply.
            /// </summary>
            OID_PrintPapersSupport,
            OID_PrintPaperFeedingTraysSupport,
            OID_ScanSupport,
            OID_ScanMultiFeed,
            OID_ScanDuplex,
            OID_ScanSkewAdjust,
            OID_ScanProtocol,
            OID_ScanAutoCrop,
            OID_ScanCarrierSheet,
            OID_ScanMainResMax,
            OID_ScanColor,
            OID_ScanColorType,
            OID_ScanDetectJam,
            OID_ScanADFFrontWidthMax,
            OID_ScanADFFrontWidthMin,
            OID_ScanADFFrontHeightMax,
            OID_ScanADFFrontHeightMin,
            OID_ScanADFBackWidthMax,
            OID_ScanADFBackWidthMin,
            OID_ScanADFBackHeightMax,
            OID_ScanADFBackHeightMin,
            OID_ScanAutoDocumentSizeFormedSupport,
            OID_ScanAutoDocumentSizeUnformedSupport,
            OID_ScanCornerScanSupport,
            OID_ScanCornerScanExcessSizeTop,
            OID_ScanCornerScanExcessSizeBottom,
            OID_ScanCornerScanExcessSizeLeft,
            OID_ScanCornerScanExcessSizeRight,
            OID_ScanFlatbedWidthMax,
            OID_ScanFlatbedHeightMax,
            OID_ScanLongDocumentSupport,
            OID_ScanLongDocumentMax,
            OID_PhoenixSupport,
            OID_PhoenixEnabled,
            OID_PhoenixVersion,
            OID_FaxSupport,
            OID_FaxCurrentReceiveMode,
            OID_FaxMaxMemoryCount,
            OID_FaxReceiveModeSupport,
            OID_FaxReceiveModePrint,
            OID_FaxReceiveModeStorage,
            OID_FaxReceiveModeStoragePrint,
            OID_FaxReceiveModeCache,
            OID_FaxReceiveModeCachePrint,
            /// <summary>
            /// 装置状態コード(Enum)
            /// </summary>
            OID_DeviceStatusCode,
            /// <summary>
            /// 端末装置状態のタイプ
            /// </summary>
            OID_DeviceStatusType,
            /// <summary>
            /// 装置状態のディスプレイ表示テキスト
            /// </summary>
            OID_DeviceStatusDisplayText,
            /// <summary>
            /// コピースキャン対応
            /// </summary>
            OID_ScanCopyScanSupport,
            /// <summary>
            /// スキャンコピープリント対応
            /// </summary>
            OID_PrintCopyPrintSupport,
            /// <summary>
            /// ベンダー名
            /// </summary>
            OID_VendorName,
            /// <summary>
            /// カスタムOIDクラス利用時に設定する場合に利用
            /// </summary>
            OID_Custom,
            /// <summary>
            /// ローカライズキャラクタセット
            /// </summary>
            OID_LocalizationCharacterSet,
            /// <summary>
            /// ファックス用STIDタイプ
            /// </summary>
            OID_FaxStationIDType,
            /// <summary>
            /// ファックス用STID
            /// </summary>
            OID_FaxStationID,
            /// <summary>
            /// コード抑止機能が常時有効か
            /// </summary>
            OID_FaxDialPrefixMode,
            /// <summary>
            /// コード抑止する番号
            /// </summary>
            OID_FaxDialPrefixNumber,
            /// <summary>
            /// 受信された文書の件数
            /// </summary>
            OID_FaxMemoryReceiveCount,
            /// <summary>
            /// FAXメモリ受信:予備件数に到達
            /// </summary>
            OID_FaxMemoryReceiveNearFullCount,
            /// <summary>
            /// FAXメモリ受信:メモリが一杯
            /// </summary>
            OID_FaxMemoryReceiveMemoryFull,
            /// <summary>
            /// FAXメモリ受信:新着件数
            /// </summary>
            OID_FaxNewMemoryReceiveCount,
            /// <summary>
            /// ファームウェアバージョン
            /// </summary>
            OID_FirmwareVersion,
            /// <summary>
            /// プリントマーカーカラーアントナント
            /// </summary>
            OID_PrtMarkerColorant,
            /// <summary>
            /// 消耗品情報
            /// </summary>
            OID_BrInfoManintenance,
            /// <summary>
            /// 消耗品の情報2
            /// </summary>
            OID_BrInfoManintenance2,
            /// <summary>
            /// 端末装置のアラート説明
            /// </summary>
            OID_PrtAlertDescription,
            /// <summary>
            /// スキャン種別
            /// </summary>
            OID_BrScanCountType,
            /// <summary>
            /// スキャン件数
            /// </summary>
            OID_BrScanCountCounter,
            /// <summary>
            /// ローカライゼーション区切り値
            /// </summary>
            OID_PrtGeneralCurrentLocalization,
            /// <summary>
            /// ローカライゼーションキャラクタセット
            /// </summary>
            OID_PrtLocalizationCharacterSet,
            /// <summary>
            /// 端末装置のアラート説明のバイト配列
            /// </summary>
            OID_PrtAlertDescriptionByteArray,
            // OIDs of the newer generation (RendatixOIDs.3.cs)
            OID_HrSystemDate,
            /// <summary>
            /// Members appended at the end leave the values of all earlier members unchanged.
            /// </summary>
            OID_IsSecureFuntionLock,
            OID_FirmwareVersionForADS3,
            OID_BrFuncCapability,
            OID_BrLifePagecntFunction,
            OID_FaxReceiveModeSupportEx,
            OID_BrInfoSupplyType,
            OID_SupplyCartridgeNumber,
            OID_SupplyCartridgeColor,
            OID_BrInfoAlertStatusDescription,
        };
    }
}
