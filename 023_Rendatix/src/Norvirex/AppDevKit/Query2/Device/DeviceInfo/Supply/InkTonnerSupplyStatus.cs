/*
 * Holds the status of one ink or toner supply. It combines the inherited counts and base info with
 * a status type and two life page records. The method and model number are copied from the base
 * info, and the colour is derived from the detailed type. Omitted life page arguments become
 * not-supported records, so both life page properties are non-null after construction. The copied
 * values are separate properties, so later changes to BaseInfo do not update them.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{    
    [DataContract]
    public class InkTonnerSupplyStatus
        : BaseInfoedSupplyStatusCommon
    {
        /// <summary>
        /// InkTonner情報コンストラクタ
        /// IsoLifePage情報、カバレッジLifePage情報は省略可能
        /// </summary>
        /// <param name="baseInfo"></param>
        /// <param name="statusType"></param>
        /// <param name="maxNum"></param>
        /// <param name="currentNum"></param>
        /// <param name="isolifePageStatus"></param>
        /// <param name="coveragelifePageStatus"></param>
        public InkTonnerSupplyStatus(SuppliesBaseInformation baseInfo, SuppliesStatusType statusType, int maxNum, int currentNum, LifePageStatus isolifePageStatus = null, LifePageStatus coveragelifePageStatus= null)
            :base(baseInfo, maxNum, currentNum)
        {
            StatusType = statusType;
            // A null argument gives IsSupported false, MaxNum 0, CurrentNum 0 and IsLowLifePage
            // false.
            IsoLifePageStatus = isolifePageStatus ?? LifePageStatus.CreateNotSupported();
            CoverageLifePageStatus = coveragelifePageStatus ?? LifePageStatus.CreateNotSupported();
            // BaseInfo was already set by the base constructor, so a null baseInfo fails at this
            // line.
            MethodType = BaseInfo.Method;
            // This is null when the base info was built without a model number, which is the
            // SuppliesBaseInformation default.
            ModelNumber = BaseInfo.SuppliesModelNumber;

            // BlackInkToner maps to Black, CyanInkToner to Cyan, MagentaInkToner to Magenta and
            // YellowInkToner to Yellow. Any other detailed type, such as a paper type, gives None.
            Color = baseInfo.DetailedType == SuppliesDetailedType.BlackInkToner
                        ? InkTonerColorType.Black
                        : baseInfo.DetailedType == SuppliesDetailedType.CyanInkToner
                            ? InkTonerColorType.Cyan
                            : baseInfo.DetailedType == SuppliesDetailedType.MagentaInkToner
                                ? InkTonerColorType.Magenta
                                : baseInfo.DetailedType == SuppliesDetailedType.YellowInkToner
                                    ? InkTonerColorType.Yellow
                                    : InkTonerColorType.None;
        }

        /// <summary>
        /// Ink/Tonner色種別
        /// </summary>
        [DataMember]
        public InkTonerColorType Color { get; set; }

        /// <summary>
        /// Status状態
        /// </summary>
        [DataMember]
        public SuppliesStatusType StatusType { get; set; }

        /// <summary>
        /// IJ/Ink識別
        /// </summary>
        [DataMember]
        public SuppliesMethodType MethodType { get; set; }

        /// <summary>
        /// IsoLifePage情報
        /// </summary>
        [DataMember]
        public LifePageStatus IsoLifePageStatus { get; set; }

        /// <summary>
        /// カバレッジLifePage情報
        /// </summary>
        [DataMember]
        public LifePageStatus CoverageLifePageStatus { get; set; }

        /// <summary>
        /// モデル番号
        /// </summary>
        [DataMember]
        public string ModelNumber { get; set; }
    }
}
