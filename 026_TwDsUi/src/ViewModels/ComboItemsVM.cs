using TwDsUiSample;

namespace TwDsUi.ViewModels
{
    // Items of the combo boxes: the value that goes to the scan parameters and the text shown.

    public class ComboBoxItemsVM
    {
        public int ID { get; set; }
        public string Items { get; set; }
    }

    public class ComboDuplextTypeVM
    {
        public TwUiIfDefines.TWDSUI_DUPLEXTYPE eDuplextType { get; set; }
        public string DuplextTypeName { get; set; }
    }

    public class ComboColorTypeItemsVM
    {
        public TwUiIfDefines.TWDSUI_COLORTYPE eColor { get; set; }
        public string ColorName { get; set; }
    }

    public class ComboBoxDocSizeItemsVM
    {
        public TwUiIfDefines.TWDSUI_PAPERTYPE eID { get; set; }
        public string DisplayName { get; set; }
    }

    public class ColorDropItemsVM
    {
        public TwUiIfDefines.DROPOUTCOLOR eDropOutColor { get; set; }
        public string DisplayName { get; set; }
        public int SelectID { get; set; }
    }

    public class RotateImageItemsVM
    {
        public TwUiIfDefines.ORIENTATION OrientationItems { get; set; }
        public int RotateImageIndex { get; set; }
        public string DisplayName { get; set; }
    }

    public class ImageRotationItemsVM
    {
        public int LanguageID { get; set; }
        public TwUiIfDefines.DOCUMENTLANGUAGE eDocumentLanguage { get; set; }
        public string DisplayName { get; set; }
    }

    public class AutoContinuousScanItemsVM
    {
        /// <summary>Timeout of the automatic continuous scan: an entry of the DS's autoCountinuousTimeout list (the value sent back).</summary>
        public enum TIMEOUT_ITEMS : uint
        {
        }

        /// <summary>Wait before feeding the next document, in seconds: an entry of the DS's autoCountinuousFeedDelay list.</summary>
        public enum DELAY_ITEMS : uint
        {
        }

        public TIMEOUT_ITEMS TimeoutItems { get; set; }
        public uint TimeoutSetting { get; set; }
        public string DisplayName_Timeout { get; set; }
        public DELAY_ITEMS DelayItems { get; set; }
        public uint DelaySetting { get; set; }
        public string DisplayName_Delay { get; set; }
    }
}
