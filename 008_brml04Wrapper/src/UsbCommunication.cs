/*
 * Wraps one native device handle for its lifetime and stores the connection parameters given to
 * whichever constructor ran. A handle of 0 means closed. Open closes any current handle and then
 * opens by printer name or by WinUSB identifiers. SendPJL and ReceiveData return ErrorClosedState
 * while closed, and Close returns the handle to 0. Dispose closes it once. Every Brml04W ErrorCode
 * is mapped to UsbCommunicationResult by numeric value.
 */
using System;

namespace brml04Wrapper
{
    public class UsbCommunication : IDisposable
    {
        /// <summary>
        /// 0 is the closed sentinel, checked by Close, SendPJL and ReceiveData.
        /// </summary>
        private int _DeviceHandle = 0;

        // ブラザー UsbCommunicationWのインスタンス
        private Brml04W _CommunicationWrapper { get; } = new Brml04W();

        // プリンター名を指定してUSB通信処理をを開く
        public UsbCommunication(string printerName, bool isLowPriority = true)
        {
            _PrinterName = printerName;
            _IsLowPriority = isLowPriority;
        }

        // ベンダー名・プロダクト名・GUIDを指定してUSB通信処理をを開く
        public UsbCommunication(string venderName, string productName, Guid guid, bool isLowPriority = true)
        {
            _VenderName = venderName;
            _ProductName = productName;
            _Guid = guid;
            _IsLowPriority = isLowPriority;
        }

        // デバイスを開く
        public UsbCommunicationResult Open()
        {
            // Closing first keeps a repeated Open from leaving the earlier native handle open.
            Close();

            // Only the vendor/product/GUID constructor leaves _PrinterName unset, so a null name
            // selects the WinUSB path.
            if (_PrinterName == null)
            {
                return OpenWinUsb();
            }

            return OpenPrinter();
        }

        // デバイスを閉じる
        public void Close()
        {
            if (_DeviceHandle == 0)
            {
                return;
            }
            // The native return value is ignored, and the handle is cleared whatever it reports.
            _CommunicationWrapper.Close(_DeviceHandle);
            _DeviceHandle = 0;
        }

        // PJLデータ送信
        public UsbCommunicationResult SendPJL(string data)
        {
            if (_DeviceHandle == 0)
            {
                return UsbCommunicationResult.ErrorClosedState;
            }

            var result = _CommunicationWrapper.SendPJLData(_DeviceHandle, data);
            return result.ToUsbCommunicationResult();
        }

        // データ受信
        public UsbCommunicationReceiveResult ReceiveData(int bufferSize = 10000)
        {
            if (_DeviceHandle == 0)
            {
                return new UsbCommunicationReceiveResult(UsbCommunicationResult.ErrorClosedState);
            }

            String receivedData = "";
            byte[] receivedRawData = new byte[bufferSize];
            // bufferSize caps the response length, and the wrapper returns the array trimmed to
            // the received byte count.
            var result = _CommunicationWrapper.ReceiveData(_DeviceHandle, out receivedData, ref receivedRawData);

            // A nonzero result means anything other than NoError, and any received data is then
            // dropped.
            if (result != 0)
            {
                return new UsbCommunicationReceiveResult(result.ToUsbCommunicationResult());
            }

            return new UsbCommunicationReceiveResult(receivedData, receivedRawData);
        }

        // --- 以下プライベートメソッド ---

        // プリンターデバイスを開く
        private UsbCommunicationResult OpenPrinter()
        {
            // isLowPriority defaults to true, so the normal-priority open runs only when false is
            // passed explicitly.
            var result = !_IsLowPriority ?
                _CommunicationWrapper.Open(_PrinterName, ref _DeviceHandle) :
                _CommunicationWrapper.OpenLowPriolity(_PrinterName, ref _DeviceHandle);

            return result.ToUsbCommunicationResult();
        }

        // WinUsbデバイスを開く
        private UsbCommunicationResult OpenWinUsb()
        {
            // The Guid is copied to a local because a property cannot be passed by ref.
            var guid = _Guid.Value;
            var result = !_IsLowPriority ?
                _CommunicationWrapper.Open(_VenderName, _ProductName, ref guid, ref _DeviceHandle) :
                _CommunicationWrapper.OpenLowPriolity(_VenderName, _ProductName, ref guid, ref _DeviceHandle);

            return result.ToUsbCommunicationResult();
        }

        // プリンター名、UsbDevice名
        private string _PrinterName { get; }
        private string _VenderName { get; }
        private string _ProductName { get; }
        private Guid? _Guid { get; }
        private bool _IsLowPriority { get; }

        // Dispose処理 
        private bool disposedValue = false; // 重複する呼び出しを検出するには
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first, and Close runs whatever the value of
            // disposing.
            if (!disposedValue)
            {
                Close();

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
