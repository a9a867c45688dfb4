/*
 * Wraps a brml04Wrapper UsbCommunication object and exposes open, close, receive and PJL-send
 * operations on it. The object is built either from a printer name or from a vendor name, product
 * name and GUID. Every library result code is translated to BrCommunicationResult through the
 * FenviRaResultExtensions methods. IsOpened becomes true only when Open reports Success, and
 * becomes false once Close returns. Dispose and the finalizer both go through Dispose(bool), which
 * closes the connection once and then marks the object disposed.
 */
using System;
using brml04Wrapper;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.Real
{
    /// <summary>
    /// USB通信クラス
    /// </summary>
    public class FenviRa : IFenviRa, IDisposable
    {
        /// <summary>
        /// USB通信コンストラクタ
        /// </summary>
        /// <param name="printerName">プリンタ名</param>
        /// <param name="isLowPriolity">低優先度通信を行うか</param>
        public FenviRa(string printerName, bool isLowPriolity = true)
        {
            _UsbCommunication = new UsbCommunication(printerName, isLowPriolity);
        }

        /// <summary>
        /// Usb通信コンストラクタ
        /// </summary>
        /// <param name="venderName">ベンダーの名前</param>
        /// <param name="productName">プロダクトの名前</param>
        /// <param name="guid">通信を行うGUID</param>
        /// <param name="isLowPriority">低優先度で通信をするか</param>
        public FenviRa(string venderName, string productName, Guid guid, bool isLowPriority = true)
        {
            _UsbCommunication = new UsbCommunication(venderName, productName, guid, isLowPriority);
        }

        /// <summary>
        /// USB通信オブジェクト
        /// </summary>
        private UsbCommunication _UsbCommunication { get; }

        /// <summary>
        /// 通信が開かれているかどうか
        /// </summary>
        public bool IsOpened { get; private set; }

        #region IFenviRa
        /// <summary>
        /// 通信を閉じる
        /// </summary>
        public void Close()
        {
            _UsbCommunication.Close();
            IsOpened = false;
        }

        /// <summary>
        /// 通信を開く
        /// </summary>
        /// <returns></returns>
        public BrCommunicationResult Open()
        {
            // The library code is translated first, so a code the target enum does not define is
            // already OtherError before the Success test.
            var result = _UsbCommunication.Open().ToFenviRaResult();

            // A non-Success result leaves IsOpened at its previous value.
            if (result == BrCommunicationResult.Success)
                IsOpened = true;

            return result;
        }

        /// <summary>
        /// データを受信する
        /// </summary>
        /// <returns></returns>
        public BrCommunicationReceiveResult ReceiveData()
        {
            // The receive argument is fixed here and cannot be set by callers. The status and both
            // data fields come back through ToFenviRaReceiveResult.
            return _UsbCommunication.ReceiveData(10000).ToFenviRaReceiveResult();
        }

        /// <summary>
        /// PJLデータを送る
        /// </summary>
        /// <param name="pjl"></param>
        /// <returns></returns>
        public BrCommunicationResult SendPjl(string pjl)
        {
            // The PJL string is passed to the library as given, and only its status code is
            // translated.
            return _UsbCommunication.SendPJL(pjl).ToFenviRaResult();
        }
        #endregion

        #region IDisposable Support
        /// <summary>
        /// Guards Dispose(bool) so Close runs at most once across explicit Dispose and
        /// finalization.
        /// </summary>
        private bool disposedValue; // 重複する呼び出しを検出するには

        /// <summary>
        /// The disposing flag is not consulted, so both paths do the same cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Close();
                disposedValue = true;
            }
        }

        /// <summary>
        /// This runs only when Dispose was not called, because Dispose suppresses finalization.
        /// </summary>
        ~FenviRa()
        {
            Dispose(false);
        }

        // Disposeメソッドは処理をクリーンアップするためのコードを提供します。
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
            // After the explicit cleanup the finalizer would only repeat a guarded no-op, so it is
            // removed from the finalization queue.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
