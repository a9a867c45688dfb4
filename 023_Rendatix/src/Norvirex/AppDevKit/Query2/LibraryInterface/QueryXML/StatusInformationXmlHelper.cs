/*
 * Converts device status objects into XML structure objects, and those structures into an XML
 * string. ToXMLString first builds the structure through the StatusInformation overload, then
 * hands it to XMLStringCreater. That overload converts each supply and the status type through the
 * per-type ToXML overloads below. The enum overloads map each known value to a fixed ID and String
 * pair. Supply types and supply states with no mapping become null, so their element is left out
 * rather than raising an error. The only shared state is the read-only PaperTrays table, which the
 * ISupplyStatus overload uses.
 */
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using System;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    /// <summary>
    /// 標準XML出力（ステータス情報出力用）関数集
    /// </summary>
    public static class StatusInformationXmlHelper
    {
        #region ExtensionMethod for XMLString

        /// <summary>
        /// 標準XMLから文字列（XML）へ変換
        /// </summary>
        /// <param name="self">変換対象</param>
        /// <returns>標準XML文字列（XML）</returns>
        public static string ToXMLString(this StatusInformation self)
        {
            // The whole structure is built before serialization starts, so a failure in any
            // mapping below surfaces here before any XML text exists.
            return XMLStringCreater.Create(ToXML(self));
        }
        #endregion
        #region ExtensionMethod : XMLストラクチャ作成
        /// <summary>
        /// XMLストラクチャへ変換（ステータス情報）
        /// </summary>
        /// <param name="self">変換対象</param>
        /// <returns>XMLストラクチャ</returns>
        public static DeviceStatusInformationXml ToXML(this StatusInformation self)
        {
            // Each supply is converted by its own ToXML overload and collected into a list. An
            // empty Supplies still yields a SuppliesXml element, with an empty SupplyStatus list.
            var supplies = self.Supplies
                .Select(s =>
                {
                    return s.ToXML();
                })
                .ToList();

            // StatusCode is written as its ToString text. StatusType goes through the StatusType
            // overload, so an unknown type gets ID -1.
            return new DeviceStatusInformationXml
            {
                StatusCode = self.StatusCode.ToString(),
                StatusMessage = self.StatusMessage,
                StatusType = self.StatusType.ToXML(),
                Supplies =
                    new SuppliesXml
                    {
                        SupplyStatus = supplies
                    }
            };
        }

        /// <summary>
        /// XMLストラクチャへ変換（消耗品情報）
        /// </summary>
        /// <param name="self">変換対象</param>
        /// <returns>XMLストラクチャ</returns>
        public static SupplyStatusXml ToXML(this SupplyStatus self)
        {
            // The supply type comes from BaseInfo.DetailedType. A detailed type with no mapping in
            // the SuppliesDetailedType overload leaves SupplyType null, and that element is
            // omitted.
            return new SupplyStatusXml
            {
                CurrentNum = self.CurrentNum.ToString(),
                MaxNum = self.MaxNum.ToString(),
                SupplyStatusType = self.StatusType.ToXML(),
                SupplyType = self.BaseInfo.DetailedType.ToXML()
            };
        }

        /// <summary>
        /// XMLストラクチャへ変換（消耗品情報、新しい世代の消耗品クラス）
        /// </summary>
        private static readonly SuppliesDetailedType[] PaperTrays =
        {
            SuppliesDetailedType.Paper_Tray_1, SuppliesDetailedType.Paper_Tray_2, SuppliesDetailedType.Paper_Tray_3,
            SuppliesDetailedType.Paper_Tray_4, SuppliesDetailedType.Paper_Tray_5, SuppliesDetailedType.Paper_Tray_6,
        };

        /// <summary>
        /// Handles the interface form by testing the runtime type. Ink/toner supplies provide both
        /// a status and a type. Paper supplies provide only a type. Any other implementation gets
        /// null for both, keeping just the two counts.
        /// </summary>
        public static SupplyStatusXml ToXML(this ISupplyStatus self)
        {
            // The as casts yield null for non-matching types, and the conditional chain below
            // relies on that instead of throwing.
            var inkToner = self as InkTonnerSupplyStatus;
            var paper = self as PaperSupplyStatus;
            // The ink/toner Color is cast by its integer value straight to SuppliesDetailedType,
            // so it maps to whichever detailed type has the same number. For paper, a tray value
            // of 1 picks PaperTrays[0], which is Paper_Tray_1 and gives ID 201. A tray value
            // outside 1..6 makes the index throw IndexOutOfRangeException.
            return new SupplyStatusXml
            {
                CurrentNum = self.CurrentNum.ToString(),
                MaxNum = self.MaxNum.ToString(),
                SupplyStatusType = inkToner?.StatusType.ToXML(),
                SupplyType = inkToner != null ? ((SuppliesDetailedType)(int)inkToner.Color).ToXML()
                    : paper != null ? PaperTrays[(int)paper.PaperTray - 1].ToXML() : null
            };
        }

        /// <summary>
        /// XMLストラクチャへ変換（ステータス情報のデバイスステータスタイプ）
        /// </summary>
        /// <param name="self">変換対象</param>
        /// <returns>XMLストラクチャ</returns>
        public static StatusTypeXml ToXML(this StatusType self)
        {
            // Ready, Warning, Error and Offline map to IDs 1, 2, 3 and 0.
            switch (self)
            {
                case StatusType.Ready:
                    return new StatusTypeXml
                    {
                        ID = "1",
                        String = "Ready"
                    };
                case StatusType.Warning:
                    return new StatusTypeXml
                    {
                        ID = "2",
                        String = "Warning"
                    };
                case StatusType.Error:
                    return new StatusTypeXml
                    {
                        ID = "3",
                        String = "Error"
                    };
                case StatusType.Offline:
                    return new StatusTypeXml
                    {
                        ID = "0",
                        String = "Offline"
                    };
                // Any other value gets ID -1 but still carries the text Offline, so consumers can
                // tell it apart from a real offline state only by ID.
                default:
                    return new StatusTypeXml
                    {
                        ID = "-1",
                        String = "Offline"
                    };
            }
        }

        /// <summary>
        /// XMLストラクチャへ変換（消耗品情報のデバイス消耗品の種類）
        /// </summary>
        /// <remarks>
        /// 文字列は付属標準XMLスキーマ定義ファイルにあわせる必要がある。
        /// </remarks>
        /// <param name="self">変換対象</param>
        /// <returns>XMLストラクチャ</returns>
        public static SupplyTypeXml ToXML(this SuppliesDetailedType self)
        {
            // IDs fall into ranges by category: printer colors 1–4, scanner parts 101–102 and
            // paper trays 201–206.
            switch (self)
            {
                // The four printer color supplies share the text pattern "<Color> Ink/Toner" and
                // take IDs 1 to 4 in black, cyan, magenta, yellow order.
                case SuppliesDetailedType.Printer_Black_Color_Supply:
                    return new SupplyTypeXml
                    {
                        ID = "1",
                        String = "Black Ink/Toner"
                    };
                case SuppliesDetailedType.Printer_Cyan_Color_Supply:
                    return new SupplyTypeXml
                    {
                        ID = "2",
                        String = "Cyan Ink/Toner"
                    };
                case SuppliesDetailedType.Printer_Magenta_Color_Supply:
                    return new SupplyTypeXml
                    {
                        ID = "3",
                        String = "Magenta Ink/Toner"
                    };
                case SuppliesDetailedType.Printer_Yellow_Color_Supply:
                    return new SupplyTypeXml
                    {
                        ID = "4",
                        String = "Yellow Ink/Toner"
                    };
                // Scanner consumables start at 101, keeping them separate from printer colors.
                case SuppliesDetailedType.Scanner_PickupRoller:
                    return new SupplyTypeXml
                    {
                        ID = "101",
                        String = "Pickup Roller"
                    };
                case SuppliesDetailedType.Scanner_SeparationPad:
                    return new SupplyTypeXml
                    {
                        ID = "102",
                        String = "Separation Pad"
                    };
                // Tray n maps to ID 200+n; the PaperTrays table relies on these six members to
                // turn a tray number into a type.
                case SuppliesDetailedType.Paper_Tray_1:
                    return new SupplyTypeXml
                    {
                        ID = "201",
                        String = "Tray 1"
                    };
                case SuppliesDetailedType.Paper_Tray_2:
                    return new SupplyTypeXml
                    {
                        ID = "202",
                        String = "Tray 2"
                    };
                case SuppliesDetailedType.Paper_Tray_3:
                    return new SupplyTypeXml
                    {
                        ID = "203",
                        String = "Tray 3"
                    };
                case SuppliesDetailedType.Paper_Tray_4:
                    return new SupplyTypeXml
                    {
                        ID = "204",
                        String = "Tray 4"
                    };
                case SuppliesDetailedType.Paper_Tray_5:
                    return new SupplyTypeXml
                    {
                        ID = "205",
                        String = "Tray 5"
                    };
                case SuppliesDetailedType.Paper_Tray_6:
                    return new SupplyTypeXml
                    {
                        ID = "206",
                        String = "Tray 6"
                    };
                // Types without an entry return null, so the SuppliesType element is omitted from
                // the output instead of failing.
                default:
                    return null;
            }
        }

        /// <summary>
        /// XMLストラクチャへ変換（消耗品情報のデバイス消耗品ステータスタイプ）
        /// </summary>
        /// <param name="self">変換対象</param>
        /// <returns>XMLストラクチャ</returns>
        public static SupplyStatusTypeXml ToXML(this SuppliesStatusType self)
        {
            // Unlike the other mappings, ID here is the enum member's name from ToString. For
            // example, NearEmpty yields ID "NearEmpty", not a number.
            switch (self)
            {
                case SuppliesStatusType.Ready:
                    return new SupplyStatusTypeXml
                    {
                        ID = self.ToString(),
                        String = "No Error"
                    };
                // Two source states share one text, and only the ID keeps them apart.
                case SuppliesStatusType.NearEmpty:
                case SuppliesStatusType.Empty_Warning:
                    return new SupplyStatusTypeXml
                    {
                        ID = self.ToString(),
                        String = "Near Empty/Warning"
                    };
                // Empty and Toner_Ended both report Empty/Error, again distinguished only by ID.
                case SuppliesStatusType.Empty:
                case SuppliesStatusType.Toner_Ended:
                    return new SupplyStatusTypeXml
                    {
                        ID = self.ToString(),
                        String = "Empty/Error"
                    };
                // A missing cartridge and a faulty one each get their own text rather than folding
                // into Empty/Error.
                case SuppliesStatusType.NoCartridge:
                    return new SupplyStatusTypeXml
                    {
                        ID = self.ToString(),
                        String = "No Cartridge"
                    };
                case SuppliesStatusType.CartridgeError:
                    return new SupplyStatusTypeXml
                    {
                        ID = self.ToString(),
                        String = "Cartridge Error"
                    };
                // Unmapped supply states return null, which leaves SuppliesStatusType out of the
                // XML.
                default:
                    return null;
            }
        }
        #endregion
    }
}
