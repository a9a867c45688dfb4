/*
 * Represents the function part of an address-book entry for XML serialization. A BrBaFunction
 * holds optional mail and ifax child elements. Both children carry a quality setting, and mail
 * also stores a colour and a file-type string. Typed getters turn the stored strings or the
 * quality element back into enums and use a default supplied by the caller when the element is
 * absent, or, for quality, when it maps to UNKNOWN. The setters on the child types write the
 * stored form and return the same object, so calls can be chained. BrBaFunction and BrBaMail
 * define value equality over their fields plus the base class, and their hash codes are built from
 * the same fields by XOR.
 */
namespace Norvirex.DataControl
{
    public class BrBaFunction : BrXmlBase
    {
        /// <summary>
        /// The mail child, serialized as the "mail" element in the address-book keywords namespace.
        /// It is null when the element is absent.
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            "mail",
            Namespace = "http://schemas.vendor.example/mfc/controller/phx/2013/04/addressbookschemakeywords"
        )]
        public BrBaMail baMail { get; set; }

        /// <summary>
        /// The ifax child, serialized as the "ifax" element in the same namespace as mail. It is
        /// null when the element is absent.
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            "ifax",
            Namespace = "http://schemas.vendor.example/mfc/controller/phx/2013/04/addressbookschemakeywords"
        )]
        public BrBaIfax baIfax { get; set; }

        /// <summary>
        /// Value equality. A same-reference check short-circuits, null or another type is unequal,
        /// then mail and ifax are compared through BrUtility.safeEquals, and only when both match
        /// does the base class comparison decide.
        /// </summary>
        public override bool Equals(object o)
        {
            // o is typed object here, so this compares references and does not call Equals again.
            if (this == o)
                return true;
            if (o == null || !(o is BrBaFunction fo))
                return false;
            if (!BrUtility.safeEquals(this.baMail, fo.baMail))
                return false;
            if (!BrUtility.safeEquals(this.baIfax, fo.baIfax))
                return false;

            return base.Equals(fo);
        }

        /// <summary>
        /// Hashes the same two children that Equals compares, with a null child contributing 0, and
        /// mixes in the base hash by XOR.
        /// </summary>
        public override int GetHashCode()
        {
            int result = baMail != null ? baMail.GetHashCode() : 0;
            int result2 = baIfax != null ? baIfax.GetHashCode() : 0;
            return result ^ result2 ^ base.GetHashCode();
        }

        /// <summary>
        /// baMail を取得 (mail要素 を取得)
        /// </summary>
        public BrBaMail getMail()
        {
            return baMail;
        }

        /// <summary>
        /// mail要素 を設定
        /// </summary>
        public void setMail(BrBaMail newMail)
        {
            this.baMail = newMail;
        }

        /// <summary>
        /// baIfax を取得 (ifax要素 を取得)
        /// </summary>
        public BrBaIfax getIfax()
        {
            return baIfax;
        }

        /// <summary>
        /// ifax要素 を設定
        /// </summary>
        public void setIfax(BrBaIfax newIfax)
        {
            this.baIfax = newIfax;
        }
    }


    /// <summary>
    /// The ifax child element, which holds only a quality setting. Its setter returns BrBaIfax
    /// itself through IBrBaQuality&lt;BrBaIfax&gt;.
    /// </summary>
    public class BrBaIfax : BrXmlBase, IBrBaQuality<BrBaIfax>
    {
        /// <summary>
        /// Quality child element in the address-book keywords namespace. It is null when absent.
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            "quality",
            Namespace = "http://schemas.vendor.example/mfc/controller/phx/2013/04/addressbookschemakeywords"
        )]
        public BrBaQuality baQuality { get; set; }

        /// <summary>
        /// baQuality を 取得（quality要素 を取得）
        /// </summary>
        public BrVcardQualityType getQuality(BrVcardQualityType defaultQualityType)
        {
            // Converts the stored element through BrVcardQuality.valueOf. An UNKNOWN result is
            // replaced by the default, so UNKNOWN comes back only if the caller passed it as the
            // default.
            var t = BrVcardQuality.valueOf(baQuality);
            if (t == BrVcardQualityType.UNKNOWN) {
                return defaultQualityType;
            }
            return t;
        }

        /// <summary>
        /// quality要素 を設定
        /// </summary>
        public BrBaIfax setQuality(BrVcardQualityType qualityType)
        {
            // Replaces the whole quality element with one built from the enum and returns this for
            // chaining, as in new BrBaIfax().setQuality(q).
            this.baQuality = BrVcardQuality.createBaQuality(qualityType);
            return this;
        }
    }

    /// <summary>
    /// The mail child element. Colour and file type are kept as raw XML strings, and typed access
    /// goes through the paired getters and setters.
    /// </summary>
    public class BrBaMail : BrXmlBase, IBrBaQuality<BrBaMail>
    {
        /// <summary>
        /// Colour as the literal element text. getColor and setColor translate it through
        /// VcardColorTypeTable.
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            "color",
            Namespace = "http://schemas.vendor.example/mfc/controller/phx/2013/04/addressbookschemakeywords"
        )]
        public string baColor { get; set; }

        /// <summary>
        /// File type as the literal element text, translated through VcardFileTypeTable.
        /// </summary>
        [System.Xml.Serialization.XmlElement(
            "file-type",
            Namespace = "http://schemas.vendor.example/mfc/controller/phx/2013/04/addressbookschemakeywords"
        )]
        public string baFileType { get; set; }

        [System.Xml.Serialization.XmlElement(
            "quality",
            Namespace = "http://schemas.vendor.example/mfc/controller/phx/2013/04/addressbookschemakeywords"
        )]
        public BrBaQuality baQuality { get; set; }

        /// <summary>
        /// Compares colour, file type and quality with BrUtility.safeEquals in that order, and
        /// defers to the base class only when all three match.
        /// </summary>
        public override bool Equals(object o)
        {
            if (this == o)
                return true;
            if (o == null || !(o is BrBaMail mo))
                return false;
            if (!BrUtility.safeEquals(this.baColor, mo.baColor))
                return false;
            if (!BrUtility.safeEquals(this.baFileType, mo.baFileType))
                return false;
            if (!BrUtility.safeEquals(this.baQuality, mo.baQuality))
                return false;

            return base.Equals(mo);
        }

        /// <summary>
        /// Hashes the three fields that Equals compares, each 0 when null, XOR-combined with the
        /// base hash.
        /// </summary>
        public override int GetHashCode()
        {
            var result = baColor != null ? baColor.GetHashCode() : 0;
            var result1 = baFileType != null ? baFileType.GetHashCode() : 0;
            var result2 = baQuality != null ? baQuality.GetHashCode() : 0;
            return result ^ result1 ^ result2 ^ base.GetHashCode();
        }

        public BrVcardColorType getColor(BrVcardColorType defaultColor) 
        {
            // An absent element returns the default without consulting the table.
            if (baColor == null) {
                return defaultColor;
            }
            // The stored string is looked up in VcardColorTypeTable, and the default is handed
            // over as the fallback.
            return BrTool.GetEnumFromString(
                baColor,
                BrEnumDictionaries.VcardColorTypeTable,
                defaultColor
            );
        }

        public BrBaMail setColor(BrVcardColorType newColor)
        {
            // Stores the string that the table holds for the enum, so getColor reads it back
            // through the same table.
            this.baColor = BrEnumDictionaries.VcardColorTypeTable[newColor];
            return this;
        }

        public BrVcardFileType getFileType(BrVcardFileType defaultFileType)
        {
            // An absent element returns the default without any lookup.
            if (baFileType == null) {
                return defaultFileType;
            }
            return BrTool.GetEnumFromString(
                baFileType,
                BrEnumDictionaries.VcardFileTypeTable,
                defaultFileType
            );
        }

        public BrBaMail setFileType(BrVcardFileType newFileType)
        {
            // Stores the table's string for the enum, which is the form getFileType parses back.
            this.baFileType = BrEnumDictionaries.VcardFileTypeTable[newFileType];
            return this;
        }

        /// <summary>
        /// baQuality を 取得（quality要素 を取得）
        /// </summary>
        public BrVcardQualityType getQuality(BrVcardQualityType defaultQualityType)
        {
            // Same rule as on BrBaIfax: an UNKNOWN mapping falls back to the caller's default.
            var t = BrVcardQuality.valueOf(baQuality);
            if (t == BrVcardQualityType.UNKNOWN) {
                return defaultQualityType;
            }
            return t;
        }

        /// <summary>
        /// quality要素 を設定
        /// </summary>
        public BrBaMail setQuality(BrVcardQualityType qualityType)
        {
            // Rebuilds the quality element from the enum and returns this so the setters can be
            // chained.
            this.baQuality = BrVcardQuality.createBaQuality(qualityType);
            return this;
        }
    }
}
