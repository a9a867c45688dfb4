using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.UpdateCheck.Models.Devices
{
    /// <summary>
    /// 機器のファームウェア情報
    /// </summary>
    public class FirmwareInformation
    {
        public FirmwareInformation(string modelName, string cType, string serialNumber, string spec, IEnumerable<FirmwareVersion> firmVersions)
        {
            this.ModelName = modelName;
            this.CType = cType;
            this.SerialNumber = serialNumber;
            this.Spec = spec;
            // A null sequence becomes an empty list, so FirmVersions is never null. The copy is
            // not affected by later changes to the source.
            this.FirmVersions = firmVersions?.ToList() ?? new List<FirmwareVersion>();
        }

        public string ModelName { get; }
        public string CType { get; }
        public string SerialNumber { get; }
        public string Spec { get; }
        public List<FirmwareVersion> FirmVersions { get; }
    }

    /// <summary>
    /// ファームウェアIDとバージョン
    /// </summary>
    public class FirmwareVersion
    {
        public FirmwareVersion(string firmID, string version)
        {
            this.FirmID = firmID;
            this.Version = version;
        }

        public string FirmID { get; }
        public string Version { get; }
    }

    /// <summary>
    /// ファームウェアアップデート情報（バージョンごとの結果）
    /// </summary>
    public class FirmwareUpdateInformation
    {
        public FirmwareUpdateInformation(FirmwareInformation firmInfo, IEnumerable<KeyValuePair<FirmwareVersion, UpdateInformation>> infoList = null)
        {
            this.FirmwareInformation = firmInfo;
            // The same rule applies to the results. Each pair keeps a FirmwareVersion beside its
            // UpdateInformation, in the order given.
            this.UpdateCheckResults = infoList?.ToList() ?? new List<KeyValuePair<FirmwareVersion, UpdateInformation>>();
        }

        public FirmwareInformation FirmwareInformation { get; }
        public List<KeyValuePair<FirmwareVersion, UpdateInformation>> UpdateCheckResults { get; }
    }
}
