namespace Norvirex.AppDevKit.Query2.Communication.Command.Common
{
    /// <summary>
    /// Marks a command object that stands for a query the device does not support
    /// (NetworkDevice.QueryCapabilities leaves such queries out).
    /// </summary>
    public interface INotSupportedCommand
    {
    }
}
