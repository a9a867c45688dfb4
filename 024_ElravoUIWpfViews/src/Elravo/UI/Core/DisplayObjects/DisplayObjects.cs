using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Media;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Core.DisplayObjects
{
    /// <summary>One option of a setting.</summary>
    public class SettingParameterDisplayObject
    {
        public SettingType SettingType { get; set; }

        public string Title { get; set; }
    }

    /// <summary>A setting and its options, shown in a SettingPopupView.</summary>
    public class SettingDisplayObject
    {
        public string Title { get; set; }

        public ObservableCollection<SettingParameterDisplayObject> SettingParameterDisplayObjectCollection { get; } = new ObservableCollection<SettingParameterDisplayObject>();
    }

    /// <summary>A scan action button: action, title, icon and the command it runs.</summary>
    public class ScanActionDisplayObject
    {
        public ScanActionDisplayObject(ScanAction scanAction, string title, string iconPath, ICommand command)
        {
            ScanAction = scanAction;
            Title = title;
            IconPath = iconPath;
            Command = command;
        }

        public ScanAction ScanAction { get; }

        public string Title { get; }

        public string IconPath { get; }

        public ICommand Command { get; }
    }

    /// <summary>An item of a VirtualizationListBox: its image is decoded only while needed.</summary>
    public interface IVirtualizableImageItem
    {
        ImageSource Image { get; }

        void LoadImage(int decodePixelWidth);

        void UnloadImage();

        ImageSize GetImageSize();
    }
}
