/*
 * Describes which media sizes and types a device accepts for printing, keyed by feeding tray and
 * by kind of duplex job, with a separate set for borderless printing. It is a DataContract, so
 * each DataMember is serialized. None of the dictionaries or lists is created here, so each stays
 * null until it is assigned.
 */
namespace Norvirex.Common.Device
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    ///プリント制約クラス。
    ///トレイ別・片面両面別のメディアの制約をサポートする。
    /// </summary>
    [DataContract]
    public class BrPrintConstraint
    {
        /// <summary>
        ///列挙値
        /// </summary>
        public enum BrDuplexConstraintType
        {
            /// <summary>
            /// These values are the keys of DuplexConstraint, so PC printing, borderless PC
            /// printing and copy printing can each carry their own media limits.
            /// </summary>
            PCPrint,
            BorderlessPCPrint,
            CopyPrint,
        }

        /// <summary>
        /// プリントで利用するトレイの制約クラス。
        /// </summary>
        [DataMember]
        public Dictionary<BrPaperFeedingTray, BrMediaConstraint> TrayConstraint { get; set; }

        /// <summary>
        /// プリントで利用する両面印刷の制約クラス。
        /// </summary>
        [DataMember]
        public Dictionary<BrDuplexConstraintType, BrMediaConstraint> DuplexConstraint { get; set; }

        /// <summary>
        /// メディア制約クラス
        /// </summary>
        [DataContract]
        public class BrMediaConstraint
        {
            /// <summary>
            /// サポートしているメディアサイズ
            /// </summary>
            [DataMember]
            public List<BrMediaSize> SupportMediaSizes { get; set; }

            /// <summary>
            /// サポートしているメディアタイプ
            /// </summary>
            [DataMember]
            public List<BrPrintMediaType> SupportMediaTypes { get; set; }
        }

        /// <summary>
        /// 余白なし印刷の制約クラス
        /// </summary>
        [DataMember]
        public BrMediaConstraint BorderlessConstraint { get; set; }
    }
}
