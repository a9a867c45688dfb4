/*
 * Wraps a brml04Wrapper.UsbCommunication object, opened either by printer name or by vendor name,
 * product name and GUID, and exposes it through IFenviRa. Each call is forwarded to the wrapper,
 * and the wrapper's result codes are translated into BrCommunicationResult and
 * BrCommunicationReceiveResult by the extension methods at the end of the file. IsOpened is
 * tracked here: Open sets it only on NoError and Close clears it.
 */
using System;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Rendatix.AppDevKit.Query2.Communication.USB.Connection.Real
{
    /// <summary>
    /// USBの通信クラスです。
    /// </summary>
    public class FenviRa : IFenviRa
    {
        /// <summary>
        /// USBの通信クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="printerName">プリンタの名前</param>
        /// <param name="isLowPriolity">プライオリティをLowにするか</param>
        public FenviRa(string printerName, bool isLowPriolity = true)
        {
            _UsbCommunication = new brml04Wrapper.UsbCommunication(printerName, isLowPriolity);
        }

        /// <summary>
        /// USBの通信クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="venderName">USBベンダ名</param>
        /// <param name="productName">USBプロダクト名</param>
        /// <param name="guid">GUID</param>
        /// <param name="isLowPriority">プライオリティをLowにするか</param>
        public FenviRa(string venderName, string productName, Guid guid, bool isLowPriority = true)
        {
            _UsbCommunication = new brml04Wrapper.UsbCommunication(venderName, productName, guid, isLowPriority);
        }

        /// <summary>
        /// 通信のオブジェクト
        /// </summary>
        private brml04Wrapper.UsbCommunication _UsbCommunication { get; }

        ///<inheritdoc />
        public void Close()
        {
            _UsbCommunication.Close();
            IsOpened = false;
        }

        ///<inheritdoc />
        public void Dispose()
        {
            _UsbCommunication.Close();
        }

        ///<inheritdoc />
        public BrCommunicationResult Open()
        {
            // The wrapper's code is translated first, so the success check compares against the
            // translated value; a code with no matching member has already become OtherError here
            // and leaves IsOpened unchanged.
            var result = _UsbCommunication.Open().ToFenviRaResult();
            if (result == BrCommunicationResult.NoError)
            {
                IsOpened = true;
            }
            return result;
        }

        /// <summary>
        /// データを受信します。
        /// </summary>
        /// <returns>通信結果</returns>
        public BrCommunicationReceiveResult ReceiveData()
        {
            // Passes a fixed 10000 to the wrapper on every receive; the received text and raw data
            // are handed into the new result together with the translated result code.
            return _UsbCommunication.ReceiveData(10000).ToFenviRaReceiveResult();
        }

        ///<inheritdoc />
        public BrCommunicationResult SendPjl(string pjl)
        {
            return _UsbCommunication.SendPJL(pjl).ToFenviRaResult();
            
        }

        /// <inheritdoc />
        public bool IsOpened { get; private set; }
    }

    /// <summary>
    /// 通信結果クラスの拡張クラスです。
    /// </summary>
    static class FenviRaResultExtensions
    {
        public static BrCommunicationResult ToFenviRaResult(
            this brml04Wrapper.UsbCommunicationResult self)
        {
            // Translation goes by numeric value, so it depends on the two enums sharing a value
            // for each code; a wrapper code with no member of the same value in
            // BrCommunicationResult becomes OtherError rather than an undefined enum value.
            var value = ((int) self);
            if (!Enum.IsDefined(typeof(BrCommunicationResult), value))
            {
                return BrCommunicationResult.OtherError;
            }
            return (BrCommunicationResult) value;
        }

        public static BrCommunicationReceiveResult ToFenviRaReceiveResult(
            this brml04Wrapper.UsbCommunicationReceiveResult self)
        {
            return new BrCommunicationReceiveResult(
                self.Result.ToFenviRaResult(),
                self.ReceivedData,
                self.ReceivedRawData);
        }

    }
}
