/*
 * Shows a text from the advanced-settings model that depends on the auto deskew check state, and
 * builds a tooltip from the device's maximum deskew angle. The constructor fills the cached text
 * first. A property-changed listener on the model then recomputes the text whenever AutoDeskewIsCK
 * changes, and the view sees the update through AutoDeskewExclusiveString.
 */
using Livet;
using Livet.EventListeners;

namespace TwDsUi.ViewModels.AdvControlsVM
{
    public class AutoDeskewVM : PageVM
    {
        public Models.AdvancedSettingsModel model { get; set; }

        public void Initialize()
        {
        }
        public AutoDeskewVM(Models.AdvancedSettingsModel model)
        {
            this.model = model;
            this._autoDeskewExclusiveString = model.AutoDeskewExclusiveString();

            this._listener = new PropertyChangedEventListener(model);
            // Only AutoDeskewIsCK triggers a recompute, so a change to any other model property
            // leaves the cached text as it was.
            this._listener.RegisterHandler(nameof(model.AutoDeskewIsCK), (_, __) => {
                this.AutoDeskewExclusiveString = model.AutoDeskewExclusiveString();
            });
        }

        private PropertyChangedEventListener _listener;
        private string _autoDeskewExclusiveString;
        public string AutoDeskewExclusiveString
        {
            get
            {
                return this._autoDeskewExclusiveString;
            }
            set
            {
                // Skips the notification when the recomputed text equals the current one, so a
                // check toggle that leaves the text unchanged causes no rebinding.
                if (this._autoDeskewExclusiveString == value)
                {
                    return;
                }
                this._autoDeskewExclusiveString = value;
                this.RaisePropertyChanged(nameof(AutoDeskewExclusiveString));
            }
        }

        public string Tooltip
        {
            get
            {
                // The localized format's placeholder is filled with the device's maximum deskew
                // angle, and the text is rebuilt on every get.
                return $@"{string.Format(ResourceLoader.Load("TT_AUTODESKEW"), model.DevCaps.deskew.maxAngle)}";
            }
        }
    }
}
