namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF
{
    /// <summary>
    /// 受信データの結果
    /// </summary>
    public class BrCommunicationReceiveResult
    {
        /// <summary>
        /// 受信結果.
        /// </summary>
        public BrCommunicationResult Result { get; }

        /// <summary>
        /// 受信データ.
        /// </summary>
        public string ReceivedData { get; } = "";

        /// <summary>
        /// 受信データ2進文字列.
        /// </summary>
        public byte[] ReceivedRawData { get; } = new byte[0];


        /// <summary>
        /// エラー用コンストラクタ.
        /// </summary>
        /// <param name="result">通信結果</param>
        public BrCommunicationReceiveResult(BrCommunicationResult result)
        {
            // Error results keep the default empty string and empty byte array, so readers need no
            // null check.
            this.Result = result;
        }

        /// <summary>
        /// 正常終了時の文字列用コンストラクタ.
        /// </summary>
        /// <param name="receivedData">受信データ</param>
        public BrCommunicationReceiveResult(string receivedData)
        {
            // This constructor leaves ReceivedRawData as an empty array; only the three-argument
            // constructor sets the raw bytes.
            this.Result = BrCommunicationResult.NoError;
            this.ReceivedData = receivedData;
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="result">通信結果</param>
        /// <param name="receivedData">受信データ</param>
        /// <param name="receivedRawData">２進受信データ</param>
        public BrCommunicationReceiveResult(BrCommunicationResult result, string receivedData, byte[] receivedRawData)
        {
            // Strings and bytes are stored as given; callers here pass a decoded string of the
            // same bytes.
            this.Result = result;
            this.ReceivedData = receivedData;
            this.ReceivedRawData = receivedRawData;
        }
    }

}
