using System;
using System.Collections.Generic;
using Rendatix.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;

namespace Rendatix.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo
{
    /// <summary>
    /// デバイスに関連する基本情報です。
    /// </summary>
    public class FirmwareInformation
    {
        /// <summary>
        /// 機種名の情報（MIB上の名前ではない）
        /// </summary>
        public string ModelName { get; }

        /// <summary>
        /// Ctypeの情報 ※スキャナは空文字
        /// </summary>
        public string CType { get; }

        /// <summary>
        /// シリアルNoの情報
        /// </summary>
        public string SerialNumber { get; }

        /// <summary>
        /// 仕向け地（JP、EUなど）の情報
        /// </summary>
        public string Spec { get; }

        /// <summary>
        /// ファームバージョンの情報
        /// </summary>
        public List<FirmwareVersion> FirmVersions { get; }

        /// <summary>
        /// 機種クラスの情報
        /// </summary>
        public object DeviceType { get; set; }

        /// <summary>
        /// <see cref="FirmwareInformation"/>インスタンスを生成します。
        /// </summary>
        /// <param name="modelName">モデル名</param>
        /// <param name="cType">Ctypeの情報</param>
        /// <param name="serialNumber">シリアルNoの情報</param>
        /// <param name="spec">仕向け地（JP、EUなど）</param>
        /// <param name="firmVersions">ファームの情報</param>
        public FirmwareInformation(
            string modelName,
            string cType,
            string serialNumber,
            string spec,
            List<FirmwareVersion> firmVersions)
        {
            // Values are stored without checks, so any of them, including the version list, can be
            // null.
            ModelName = modelName;
            CType = cType;
            SerialNumber = serialNumber;
            Spec = spec;
            FirmVersions = firmVersions;
        }
    }

    /// <summary>
    /// デバイスに関連するファーム名、バージョンの情報です。
    /// </summary>
    public class FirmwareVersion
    {
        /// <summary>
        /// ファームの名前
        /// ※"SYS","ASIC","MFIN","MFSC","MFPP","SCBT","SCOL","SCDR"
        /// </summary>
        public string FirmID { get; }

        /// <summary>
        /// ファームのバージョン
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// <see cref="FirmwareVersion"/>インスタンスを生成します。
        /// </summary>
        /// <param name="firmID">ファームの名前</param>
        /// <param name="firmVersion">ファームのバージョン</param>
        public FirmwareVersion(string firmID, string firmVersion)
        {
            // Both values are kept exactly as received, with no trimming or format check.
            FirmID = firmID;
            Version = firmVersion;
        }
    }
}
