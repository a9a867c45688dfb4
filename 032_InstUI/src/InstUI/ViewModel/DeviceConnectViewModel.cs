using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UiInfoLib;

namespace InstUI.ViewModel
{
    /// <summary>
    /// The page that asks the user to connect the device (USB cable, or the device on the network)
    /// before it is searched for, with the picture of the chosen connection.
    /// </summary>
    internal class DeviceConnectViewModel : PageViewModelBase
    {
        private string _title;
        private string _imagePath;

        public string Title { get { return _title; } private set { _title = value; RaisePropertyChanged("Title"); } }

        public string Notes { get { return MainViewModel.ResourceProvider.GetResource(ResourceID.CONNECT_TXT_NOTES); } }

        /// <summary>image\connectionType_USB.png, _LAN.png or _Wifi.png beside the program.</summary>
        public string ImagePath { get { return _imagePath; } private set { _imagePath = value; RaisePropertyChanged("ImagePath"); } }

        public DeviceConnectViewModel(Step step) : base(step)
        {
        }

        public override void InitPage(Dictionary<string, string> settingPath)
        {
            ExportLog.ExportLogManager.WriteLog(">>>>> Device Connect Page >>>>>");
            int connect = MainViewModel.SelectedParam.Interface;
            Title = MainViewModel.ResourceProvider.GetResource(connect == UiSelectedParameter.INTERFACE_USB ? ResourceID.CONNECT_STR_TOP_LOCAL : ResourceID.CONNECT_STR_TOP_LAN);
            string image = connect == UiSelectedParameter.INTERFACE_USB ? "USB" : (connect == UiSelectedParameter.INTERFACE_WIRELESS ? "Wifi" : "LAN");
            ImagePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "image", "connectionType_" + image + ".png");
            RaisePropertyChanged("Notes");
        }
    }
}
