/*
 * Drives the continuous scan page. It turns the device's automatic timeout and feed-delay arrays
 * into two selectable lists and maps list positions to and from the uint values stored in the
 * model's enhanced continuous-scan parameters. The lists are built once in the constructor, so the
 * capability arrays must be filled before the view model is created. It also hides the automatic
 * controls when the device reports no automatic support, and it picks a tooltip by device
 * category.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using TwDsUi.Models;



namespace TwDsUi.ViewModels.AdvControlsVM
{
    /// <summary>
    /// Page view model for continuous scan, with timeout and delay choices from the DS's lists.
    /// </summary>
    public class ContinuousScanVM : PageVM
    {
        /// <summary>
        /// Entries in the timeout list fill only the timeout fields, and entries in the delay list
        /// fill only the delay fields.
        /// </summary>
        ObservableCollection<AutoContinuousScanItemsVM> _TimeoutItems;
        ObservableCollection<AutoContinuousScanItemsVM> _DelayItems;

        public AdvancedSettingsModel model
        {
            get;
            set;
        }

        public void Initialize()
        {
        }

        public ContinuousScanVM(AdvancedSettingsModel model)
        {
            this.model = model;
            SettingCap();

        }

        public Visibility AutoContinuousScanVisibility
        {
            get
            {
                // Any non-zero automatic capability shows the automatic controls.
                if (model.DevCaps.continuousScan.automatic == 0)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public ObservableCollection<AutoContinuousScanItemsVM> TimeoutItems
        {
            get { return _TimeoutItems; }
            set
            {
                if (TimeoutItems == value)
                    return;
                _TimeoutItems = value;
                RaisePropertyChanged("TimeoutItems");
            }
        }

        public ObservableCollection<AutoContinuousScanItemsVM> DelayItems
        {
            get { return _DelayItems; }
            set
            {
                if (DelayItems == value)
                    return;
                _DelayItems = value;
                RaisePropertyChanged("DelayItems");
            }
        }


        public int TimeoutSelectIndex
        {
            get
            {
                // Finds the first item whose value equals the stored timeout. If none matches, or
                // the list is empty, index 0 is reported while the model keeps its value; for
                // example, a stored 45 that is not in the list shows the first item.
                for (int idx = 0; idx < TimeoutItems.Count; idx++)
                {
                    if (model.param.enhanced.continuousScan.timeout == TimeoutItems[idx].TimeoutSetting)
                    {
                        return idx;
                    }
                }
                return 0;
            }
            set
            {
                // The index must lie within TimeoutItems, otherwise the list indexer throws
                // ArgumentOutOfRangeException.
                model.param.enhanced.continuousScan.timeout = TimeoutItems[value].TimeoutSetting;
                RaisePropertyChanged("TimeoutSelectIndex");
            }
        }

        public int DelaySelectIndex
        {
            get
            {
                // Same lookup as TimeoutSelectIndex, but against the delay list and the stored
                // delay value, with the same fallback to 0.
                for (int idx = 0; idx < DelayItems.Count; idx++)
                {
                    if (model.param.enhanced.continuousScan.delay == DelayItems[idx].DelaySetting)
                    {
                        return idx;
                    }
                }
                return 0;
            }
            set
            {
                model.param.enhanced.continuousScan.delay = DelayItems[value].DelaySetting;
                RaisePropertyChanged("DelaySelectIndex");
            }
        }

        void SettingCap()
        {
            _TimeoutItems = new ObservableCollection<AutoContinuousScanItemsVM>();
            // Each entry of the DS's list (SHOWMAINDIALOG capabilities) is both the stored setting
            // and the displayed text; 0 marks an unused entry of the fixed-size array.
            foreach (AutoContinuousScanItemsVM.TIMEOUT_ITEMS item in model.DevCaps.continuousScan.autoCountinuousTimeout.Where(v => v != 0))
            {
                _TimeoutItems.Add(new AutoContinuousScanItemsVM {
                    TimeoutItems = item,
                    TimeoutSetting = (UInt32)item,
                    DisplayName_Timeout = GetString(item)});
            }

            _DelayItems = new ObservableCollection<AutoContinuousScanItemsVM>();
            foreach (AutoContinuousScanItemsVM.DELAY_ITEMS item in model.DevCaps.continuousScan.autoCountinuousFeedDelay.Where(v => v != 0))
            {
                _DelayItems.Add(new AutoContinuousScanItemsVM {
                    DelayItems = item,
                    DelaySetting = (UInt32)item,
                    DisplayName_Delay = GetString(item)});
            }
        }

        string GetString(AutoContinuousScanItemsVM.TIMEOUT_ITEMS item)
        {
            // Displays the numeric value itself, so an item with value 30 shows as "30".
            UInt32 val = (UInt32)item;
            return val.ToString();
        }

        string GetString(AutoContinuousScanItemsVM.DELAY_ITEMS item)
        {
            UInt32 val = (UInt32)item;
            return val.ToString();
        }

        public string Tooltip
        {
            get
            {
                // Devices outside the document scanner category get the plain tooltip, and
                // document scanners get the WITHFEEDER variant.
                if (model.DevCaps.deviceCategory != TwDsUiSample.TwUiIfDefines.TWDSUI_DEVICECATEGORY.DOCUMENTSCANNER)
                {
                    return ResourceLoader.Load("TT_CONTINUOUS");
                }
                return ResourceLoader.Load("TT_CONTINUOUS_WITHFEEDER");
            }
        }
    }
}
