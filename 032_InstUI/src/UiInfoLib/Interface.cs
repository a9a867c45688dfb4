namespace UiInfoLib
{
    /// <summary>The bits of UiSelectedParameter.Interface; the device's web page is reached over LAN or WLAN.</summary>
    public enum Interface
    {
        USB = UiSelectedParameter.INTERFACE_USB,
        LAN = UiSelectedParameter.INTERFACE_LAN,
        WLAN = UiSelectedParameter.INTERFACE_WIRELESS,
        enableEWS = LAN | WLAN,
    }
}
