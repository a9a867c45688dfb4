/*
 * Finds the Windows print queue name for a device. Only USB connections are handled: the port name
 * is looked up from vendor ID, product ID and serial number, then the local print server's queues
 * are searched for that port.
 */
using System;
using System.Printing;
using Rendatix.AppDevKit.Common;
using Rendatix.Platform.Win32;

namespace Rendatix.AppDevKit.Query2.LibraryInterface.Real
{
    /// <summary>
    /// DeviceInfo用の拡張メソッドを提供します。
    /// </summary>
    internal static class DeviceInfoEx
    {
        /// <summary>
        /// デバイスのプリンタ名を解決します。
        /// <para>基本的に、今提供されている情報から、取得することとなります。</para>
        /// <para>プリンタのインストールの可否や、認証ユーザーの有無などによっては取得できない場合があります。</para>
        /// <para>その場合は、別途ユーザーにプリンタドライバのインストールを依頼する必要があります。</para>
        /// </summary>
        /// <param name="devInfo">この拡張メソッドを適用するDeviceInfo。</param>
        /// <returns>プリンタ名。</returns>
        public static string ResolvePrinterName(this DeviceInfo devInfo)
        {
            try
            {
                // USBの場合はポートに対して接続されているプリンター名を取得する
                if (devInfo.ConnectionInfo.Interface == ConnectionType.USB)
                {
                    string portName = new PrinterDriverPortManager().GetUSBPortName(
                                    devInfo.ConnectionInfo.VendorID,
                                    devInfo.ConnectionInfo.ProductID,
                                    devInfo.SerialNumber);

                    var server = new LocalPrintServer();

                    // Returns the first queue whose port name equals the looked-up name by ordinal
                    // comparison. FullName is the name that the USB service factories receive.
                    foreach (var queue in server.GetPrintQueues())
                    {
                        if (queue.QueuePort.Name.Equals(portName))
                        {
                            return queue.FullName;
                        }
                    }
                    throw new InvalidOperationException("Associated Printer has not been found.");
                }

            }
            catch (Exception)
            {
            }
            // Every failure ends here: a missing queue, any error swallowed above, and every
            // non-USB connection. Callers therefore only ever see NotSupportedException.
            throw new NotSupportedException("In current, this request has not been supported.");
        }
    }
}
