namespace InstUI.ViewModel
{
    /// <summary>The bits of InstUI.ini [Setting] Interface.</summary>
    public enum InstallableInterface
    {
        IF_USB = 1,
        IF_LAN = 2,
        IF_WLAN = 4,
    }
}
