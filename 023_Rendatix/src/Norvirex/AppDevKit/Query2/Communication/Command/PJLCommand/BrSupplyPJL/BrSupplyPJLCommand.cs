/*
 * Sends the supply query once and turns the reply into a status plus a key/value list.
 * BrSupplyPJLCommand inherits sending, receiving and the error checks from PJLCommandCommon, then
 * hands the reply text to BrSupplyPJLCommandResponseParser. BrSupplyPJLCommandResponse is the
 * read-only carrier of raw text, status and pairs. BrAllSupplyPJLCommand reads it on each round
 * until the status says the data has ended.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrSupply;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL
{
    /// <summary>
    /// BrSupplyPJLの返事
    /// </summary>
    public class BrSupplyPJLCommandResponse
    {
        /// <summary>
        /// 受け取った生データ
        /// </summary>
        public string RawResponseData { get; }

        /// <summary>
        /// ステータス
        /// </summary>
        public SupplyPJLResponseStatus Status { get; }

        /// <summary>
        /// 取得リスト
        /// </summary>
        public List<KeyValuePair<string, string>> List { get; }

        /// <summary>
        /// 返事情報 
        /// </summary>
        /// <param name="rawResponseData">生データ</param>
        /// <param name="status">ステータス</param>
        /// <param name="list">リスト</param>
        public BrSupplyPJLCommandResponse(string rawResponseData, SupplyPJLResponseStatus status, List<KeyValuePair<string, string>> list)
        {
            // The raw text is kept beside the parsed list so that callers such as
            // BrAllSupplyPJLCommand can append it to their combined raw buffer.
            RawResponseData = rawResponseData;
            Status = status;
            List = list;
        }
    }

    /// <summary>
    /// 継続データを内部で取得して最後までデータを取得する
    /// </summary>
    public class BrSupplyPJLCommand : PJLCommandCommon, IBrSupplyPJLCommand
    {
        /// <summary>
        /// コンストラクタ
        /// 
        /// 送受信するPJLコマンドを指定する
        /// </summary>
        public BrSupplyPJLCommand() : base("@PJL INFO BRSUPPLY", "@PJL INFO BRSUPPLY")
        {
        }

        /// <summary>
        /// USB経由でコマンド取得を行う
        /// 
        /// 継続データを内部で受け取る
        /// </summary>
        /// <param name="communication">入力するCommunicationCommonモジュール</param>
        /// <param name="token">入力するCancellationTokenモジュール</param>
        /// <returns>解析結果</returns>
        public async Task<BrSupplyPJLCommandResponse> QueryAsync(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
        {
            // 送信したBrSupplyコマンドの返り値を取得し解析して返す
            string brSupplyRawBuf = await QueryAsyncRawString(communication, token).ConfigureAwait(false);
            // A new parser is made on each call. Transport failures and "?" replies throw
            // PJLCommandException inside QueryAsyncRawString, so the parser only sees replies that
            // passed those checks.
            return new BrSupplyPJLCommandResponseParser().Parse(brSupplyRawBuf);
        }
    }
}
