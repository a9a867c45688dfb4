/*
 * Converts brml04Wrapper result types into this project's result types. Status codes are matched
 * by integer value, and any code that BrCommunicationResult does not define becomes OtherError.
 * The receive-result conversion reuses the status conversion and passes both data fields through
 * unchanged.
 */
using brml04Wrapper;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.Real
{
    static class FenviRaResultExtensions
    {
        /// <summary>
        /// UsbCommunicationResultをBrCommunicationResultに変換する
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static BrCommunicationResult ToFenviRaResult(this UsbCommunicationResult self)
        {
            if (!System.Enum.IsDefined(typeof(BrCommunicationResult), (int)self))
                return BrCommunicationResult.OtherError;

            // This cast relies on both enums using the same numbers for the same outcomes.
            return (BrCommunicationResult)self;
        }

        /// <summary>
        /// UsbCommunicationReceiveResultをBrCommunicationReceiveResultに変換する
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static BrCommunicationReceiveResult ToFenviRaReceiveResult(this UsbCommunicationReceiveResult self)
        {
            // Only the status is translated; ReceivedData and ReceivedRawData are handed over as
            // they are.
            return new BrCommunicationReceiveResult(
                self.Result.ToFenviRaResult(),
                self.ReceivedData,
                self.ReceivedRawData);
        }
    }

}
