namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// One entry of a status's supply list (ink/toner, paper, ...).
    /// </summary>
    public interface ISupplyStatus
    {
        int MaxNum { get; }

        int CurrentNum { get; }
    }
}
