namespace Norvirex.AppDevKit.Discovery
{
    /// <summary>
    /// Only the first two values mean success; callers can test State against these two.
    /// </summary>
    public enum DiscoveryState
    {
        //Success.
        Success,

        //Success but device status is updated. the 'devicestatus' parameter of DeviceInfo is updated.
        SuccessDeviceStatusUpdated,

        //Error. device not found.
        ErrorDeviceNotFound,

        //Error. connection interface not found. tcp socket could NOT be opended.
        ErrorConnectionInterfaceNotFound,

        //System Interface access failure. (Windows device device interface open failure.)
        ErrorSystemInterfaceAccessFailure,
    }
    
}
