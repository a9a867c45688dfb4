/*
 * Carries the outcome of one receive. The failure constructor sets only Result, which leaves both
 * data properties null. The success constructor sets NoError together with the decoded text and
 * the trimmed raw bytes. None of the properties can change after construction.
 */
namespace brml04Wrapper
{
    /// <summary>
    /// PCLデータの受信結果を表すクラス
    /// </summary>
    public class UsbCommunicationReceiveResult
    {
        /// <summary>
        /// 受信結果を表す戻り値
        /// </summary>
        public UsbCommunicationResult Result { get; }

        /// <summary>
        /// 受信データ
        /// </summary>
        public string ReceivedData { get; }

        /// <summary>
        /// 受信データ(バイト)
        /// </summary>
        public byte[] ReceivedRawData { get; }

        /// <summary>
        /// データ受信失敗時用コンストラクタ
        /// </summary>
        public UsbCommunicationReceiveResult(UsbCommunicationResult result)
        {
            // ReceivedData and ReceivedRawData stay null here, so callers must check Result before
            // reading them.
            Result = result;
        }

        /// <summary>
        /// データ受信成功時用コンストラクタ
        /// </summary>
        public UsbCommunicationReceiveResult(string receivedData, byte[] receivedRawData)
        {
            // Success is implied by using this constructor, and the caller's data is stored as
            // passed.
            Result = UsbCommunicationResult.NoError;
            ReceivedData = receivedData;
            ReceivedRawData = receivedRawData;
        }
    }
}
