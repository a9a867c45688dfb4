/*
 * Supplies the IFenviRa object that the USB connection layer communicates through.
 */
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Factory.USB
{
    /// <summary>
    /// 端末通信管理クラス
    /// </summary>
    public interface IBrUsbClientFactory
    {
        IFenviRa GetUsbCommunication();
    }
}
