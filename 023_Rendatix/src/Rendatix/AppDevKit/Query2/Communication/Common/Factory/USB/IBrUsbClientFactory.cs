using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Rendatix.AppDevKit.Query2.Communication.Common.Factory.USB
{
  /// <summary>
  /// the factory for os dependency usbdevice communcation.
  /// </summary>
  public interface IBrUsbClientFactory
  {
    /// <summary>
    /// Getting os dependency communication implement instance.
    /// </summary>
    /// <returns>instance of IFenviRa</returns>
    IFenviRa GetUsbCommunication();
  }
}
