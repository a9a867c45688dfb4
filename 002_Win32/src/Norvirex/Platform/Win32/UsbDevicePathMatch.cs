namespace Norvirex.Platform.Win32
{
    /// <summary>
    /// How well a device path fits one unit (UsbDeviceMatcher.Match).
    /// </summary>
    public enum UsbDevicePathMatch
    {
        Vidpid_not_in_path_case_insensitive = 0,
        Vidpid_only = 1,
        Serial_number_matched = 2,
        Parent_id_prefix_matched = 3,
    }
}
