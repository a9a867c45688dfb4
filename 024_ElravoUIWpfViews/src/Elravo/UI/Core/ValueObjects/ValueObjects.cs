namespace Elravo.UI.Core.ValueObjects
{
    /// <summary>How the options of a setting are shown.</summary>
    public enum SettingType
    {
        ICON,
        TEXT,
    }

    /// <summary>What is done with scanned pages.</summary>
    public enum ScanAction
    {
        SaveToLocalPC,
    }

    /// <summary>Pixel size of an image; empty while unknown.</summary>
    public struct ImageSize
    {
        public ImageSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }

        public bool isEmpty()
        {
            return Width <= 0 || Height <= 0;
        }
    }
}
