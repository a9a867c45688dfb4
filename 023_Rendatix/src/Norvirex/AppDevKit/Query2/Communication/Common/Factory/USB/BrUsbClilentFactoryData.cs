using System;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Factory.USB
{
    /// <summary>
    /// BrUsbClilentFactoryへ渡す情報を保持するためのクラスです。
    /// </summary>
    public class BrUsbClilentFactoryData
    {
        /// <summary>
        /// （Windows用）プリンタドライバ指定データ
        ///     BrUsbClilentFactoryData.Typeの値によっては、使用しないこともある。
        /// </summary>
        public string PrinterName { get; }

        /// <summary>
        /// （Windows用）指定データ
        ///     BrUsbClilentFactoryData.Typeの値によっては、使用しないこともある。
        /// </summary>
        public string VenderName { get; }

        /// <summary>
        /// （Windows用）指定データ
        ///     BrUsbClilentFactoryData.Typeの値によっては、使用しないこともある。
        /// </summary>
        public string ProductName { get; }

        /// <summary>
        /// （Windows用）指定データ
        ///     BrUsbClilentFactoryData.Typeの値によっては、使用しないこともある。
        /// </summary>
        public Guid Guid { get; }

        /// <summary>
        /// （共通）優先度の指定データ
        /// 
        /// trueの場合、低い優先度で扱います。
        /// </summary>
        public bool IsLowPriority { get; }

        /// <summary>
        /// （共通）初期化コマンド呼び出し時の
        /// USBへ接続するために必要な情報の指定データ
        /// </summary>
        public UsbClilentFactoryDataType Type { get; }

        /// <summary>
        /// （Windows用）プリンタドライバ指定データ
        /// コンストラクタ
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="isLowPriority"></param>
        public BrUsbClilentFactoryData(string printerName, bool isLowPriority = true)
        {
            // VenderName, ProductName and Guid are left at their defaults here; Type tells the
            // factory to use only PrinterName.
            this.PrinterName = printerName;
            this.IsLowPriority = isLowPriority;
            this.Type = UsbClilentFactoryDataType.Windows_PrinterName;
        }

        /// <summary>
        /// （Windows用）指定データ
        /// コンストラクタ
        /// </summary>
        /// <param name="venderName"></param>
        /// <param name="productName"></param>
        /// <param name="guid"></param>
        /// <param name="isLowPriority"></param>
        public BrUsbClilentFactoryData(string venderName, string productName, Guid guid, bool isLowPriority = true)
        {
            // PrinterName stays null on this path; Type marks the data as WinUSB so that only the
            // vendor, product and Guid are used.
            this.VenderName = venderName;
            this.ProductName = productName;
            this.Guid = guid;
            this.IsLowPriority = isLowPriority;
            this.Type = UsbClilentFactoryDataType.Windows_WinUSB;
        }
    }
}
