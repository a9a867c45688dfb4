/*
 * Holds a quality setting as XML text with an optional unit element, along with string constants
 * for the known quality names and dpi values. BrVcardQuality builds its lookup table from these
 * constants and finds matches through Equals. Equals requires both unit and text to match
 * null-safely before it defers to the base class.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrBaQuality : BrXmlBase
    {
        [XmlElement("unit", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords")]
        public string baUnit { get; set; }

        [XmlText]
        public string text { get; set; }

        public override bool Equals(object o)
        {
            if (this == o)
            {
                return true;
            }
            if (o == null)
            {
                return false;
            }
            if (!(o is BrBaQuality))
            {
                return false;
            }
            BrBaQuality other = (BrBaQuality)o;
            if (!BrUtility.safeEquals(this.baUnit, other.baUnit))
            {
                return false;
            }
            if (!BrUtility.safeEquals(this.text, other.text))
            {
                return false;
            }
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            // Only unit and text feed the hash, the same two fields Equals compares here; a null
            // field contributes 0.
            int num = (this.baUnit != null) ? this.baUnit.GetHashCode() : 0;
            int num2 = (this.text != null) ? this.text.GetHashCode() : 0;
            return num ^ num2;
        }

        public BrBaQuality()
        {
        }

        public BrBaQuality(string unit, string value)
        {
            this.baUnit = unit;
            this.text = value;
        }

        public string getValue(string defaultValue)
        {
            return this.text;
        }

        public BrBaQuality setValue(string newValue)
        {
            this.text = newValue;
            return this;
        }

        /// <summary>
        /// Example: a quality built with a null unit, such as the fine entry in BrVcardQuality,
        /// returns the given default; isUnitDpi there passes an empty string.
        /// </summary>
        public string getUnit(string defaultUnit)
        {
            if (this.baUnit == null)
            {
                return defaultUnit;
            }
            return this.baUnit;
        }

        public BrBaQuality setUnit(string newUnit)
        {
            this.baUnit = newUnit;
            return this;
        }

        /// <summary>
        /// Quality names are stored in the text with no unit; the dpi values below go with the dpi
        /// unit, and "200x100" is a text value rather than a single number.
        /// </summary>
        public static string QUALITYTYPE_STD = "standard";

        public static string QUALITYTYPE_FINE = "fine";

        public static string QUALITYTYPE_SUPER_FINE = "base-fine";

        public static string QUALITYTYPE_PHOTO = "photo";

        public static string QUALITYUNIT_DPI = "dpi";

        public static string QUALITYTYPE_DPI_100 = "100";

        public static string QUALITYTYPE_DPI_200 = "200x100";

        public static string QUALITYTYPE_DPI_300 = "300";

        public static string QUALITYTYPE_DPI_600 = "600";

        public static string QUALITYTYPE_AUTO = "Auto";
    }
}
