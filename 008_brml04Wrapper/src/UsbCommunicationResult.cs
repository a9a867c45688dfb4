/*
 * Lists the public USB results. Implicit numbering gives 0 to 5, which matches Brml04W.ErrorCode
 * value for value, and OtherError is -1 in both. ErrorClosedState (-2) comes only from
 * UsbCommunication's own handle checks. The extension converts an ErrorCode by its numeric value.
 */
using System;

namespace brml04Wrapper
{
    /// <summary>
    /// UsbCommunicationの結果
    /// </summary>
    public enum UsbCommunicationResult
    {
        // USB通信正常終了
        NoError = 0,

        // 他の通信(コンピュータやプリンタからのUSB通信)が実行中のため接続できない
        ErrorExcludedByOtherCommunication,

        // Open失敗
        Error_FailedCommunication,

        // ForceFlag(通信強制フラグ=Excluded)がtrueから送信された
        ErrorExcludedByForcedClose,

        // USBポート上の予約デバイス数が上限に掛ったため、通信できない (PCが48、プリンタが1)
        ErrorOutOfResources,

        // 引数が不正
        ErrorInvalidParam,

        // その他
        OtherError = -1,

        // デバイスを開いていない
        ErrorClosedState = -2,
    }

    /// <summary>
    /// UsbCommunicationResult 拡張メソッド
    /// </summary>
    public static class UsbCommunicationResultExtensions
    {
        /// <summary>
        /// 拡張メソッド
        /// ErrorCode → UsbCommunicationResult へ変換する
        /// </summary>
        public static UsbCommunicationResult ToUsbCommunicationResult(this Brml04W.ErrorCode code)
        {
            // The check compares numbers, so the conversion depends on both enums keeping equal
            // values, and any code not defined here becomes OtherError.
            if (Enum.IsDefined(typeof(UsbCommunicationResult), (int)code) == false)
            {
                return UsbCommunicationResult.OtherError;
            }
            // The cast keeps the number, so ErrorInvalidParam (5) becomes
            // UsbCommunicationResult.ErrorInvalidParam (5).
            return (UsbCommunicationResult)code;
        }
    }
}
