/*
 * Supplies the carrier-sheet page with an exclusivity message chosen by the model's
 * multifeed-detection support. The model comes from the constructor.
 */
using TwDsUi.Models;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class CarriersheetVM : PageVM
    {
        public AdvancedSettingsModel model { get; set; }

        /// <summary>
        /// ビューモデルが生成された通知
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CarriersheetVM(AdvancedSettingsModel model)
        {
            this.model = model;
        }
        public string CarriersheetExclusiveString
        {
            get
            {
                // Returns one of two resource strings whole, selected by
                // SupportedMultifeedDetection, with no concatenation.
                if (model.SupportedMultifeedDetection)
                {
                    return ResourceLoader.Load("INFO_EXCLUSIVE_CARRIERSHEET");
                }
                else
                {
                    return ResourceLoader.Load("INFO_EXCLUSIVE_CARRIERSHEET2");
                }
            }
        }
    }
}
