using Livet;
using ScanSizeCalc;
using TwDsUiSample;

namespace TwDsUi.ViewModels
{
    /// <summary>
    /// User-defined document size: name, width and height in the unit of the start option
    /// IsMetric (mm or inch). Save_CustomInfo is the size given when the dialog opened until Save
    /// stores the entered one (1/100 mm or 1/1000 inch, as the DS's structs carry it).
    /// </summary>
    public class CustomDocSizeWndVM : ViewModel
    {
        private readonly TwUiIfDefines.TWDSUI_UNITTYPE _unit;

        public TwUiIfDefines.TWDSUI_CUSTOMPAPERINFO Save_CustomInfo { get; private set; }

        public string SizeName { get; set; }
        public double PaperWidth { get; set; }
        public double PaperHeight { get; set; }

        public string UnitName => ResourceLoader.Load(_unit == TwUiIfDefines.TWDSUI_UNITTYPE.MM ? "BASIC_MM" : "BASIC_INCH");

        public CustomDocSizeWndVM(TwUiIfDefines.TWDSUI_CUSTOMPAPERINFO currentParameter)
        {
            Save_CustomInfo = currentParameter;
            _unit = App.IsMetric ? TwUiIfDefines.TWDSUI_UNITTYPE.MM : TwUiIfDefines.TWDSUI_UNITTYPE.INCH;

            TwUiIfDefines.TWDSUI_AXIS size = currentParameter.paperSize.size;
            if (currentParameter.paperSize.unit != _unit)
            {
                CConvertUnit.ConvertUnit(currentParameter.paperSize.size, currentParameter.paperSize.unit, out size, _unit);
            }
            SizeName = currentParameter.name;
            PaperWidth = size.x / (double)Scale;
            PaperHeight = size.y / (double)Scale;
        }

        private uint Scale => _unit == TwUiIfDefines.TWDSUI_UNITTYPE.MM ? 100u : 1000u;

        public void Save()
        {
            Save_CustomInfo = new TwUiIfDefines.TWDSUI_CUSTOMPAPERINFO
            {
                name = SizeName ?? "",
                paperSize = new TwUiIfDefines.TWDSUI_PAPERSIZE(
                    new TwUiIfDefines.TWDSUI_AXIS((uint)System.Math.Round(PaperWidth * Scale), (uint)System.Math.Round(PaperHeight * Scale)),
                    _unit)
            };
        }
    }
}
