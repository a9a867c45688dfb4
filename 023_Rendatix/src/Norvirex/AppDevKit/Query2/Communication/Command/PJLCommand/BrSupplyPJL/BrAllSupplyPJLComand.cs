/*
 * Collects a complete supply report by sending the supply query again and again until a response
 * reports the end of data. Each round creates a fresh BrSupplyPJLCommand, appends its raw text to
 * one buffer and adds its key/value pairs to one list, so pairs keep the order in which they
 * arrived. An Error status stops the loop early, with IsSuccessed false and the pairs gathered so
 * far. Transport failures and "?" replies surface as PJLCommandException from the inner command
 * and are not caught here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL
{
  /// <summary>
  /// 全情報取得用のレスポンス用のデータ
  /// </summary>
  public class BrAllSupplyPJLCommandResponse
  {
    /// <summary>
    /// 取得できたかどうか
    /// </summary>
    public bool IsSuccessed { get; }

    /// <summary>
    /// 取得リスト
    /// </summary>
    public List<KeyValuePair<string, string>> List { get; }

    /// <summary>
    /// 生文字列
    /// </summary>
    public string RawResponseData { get; }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="isSuccessed"></param>
    /// <param name="list"></param>
    /// <param name="rawResponseData"></param>
    public BrAllSupplyPJLCommandResponse(bool isSuccessed, List<KeyValuePair<string, string>> list, string rawResponseData)
    {
      IsSuccessed = isSuccessed;
      List = list;
      RawResponseData = rawResponseData;
    }
  }

  /// <summary>
  /// BrSupply情報取得PJLを利用した取得コマンド
  /// 
  /// SupplyのIDを先頭にしたすべての情報を取得する
  /// </summary>
  public class BrAllSupplyPJLCommand : IBrAllSupplyPJLCommand
  {
    /// <summary>
    /// 全てのデータを退避して取得します
    /// </summary>
    /// <param name="communication"></param>
    public async Task<BrAllSupplyPJLCommandResponse> QueryAsync(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      var list = new List<KeyValuePair<string, string>>();

      // Holds the raw text of every round, including a round that ends in Error, so the returned
      // raw data shows the whole exchange.
      var responseRawData = new StringBuilder();
      BrSupplyPJLCommandResponse responseData;

      // 最後までデータを取得する
      do
      {
        responseData = await new BrSupplyPJLCommand().QueryAsync(communication, token);
        responseRawData.Append(responseData.RawResponseData);
        
        // This check comes before AddRange, so pairs from an Error round are never added to the
        // list.
        if (responseData.Status == SupplyPJLResponseStatus.Error)
        {
          return new BrAllSupplyPJLCommandResponse(false, list, responseRawData.ToString());
        }

        list.AddRange(responseData.List);
      }
      while (responseData.Status != SupplyPJLResponseStatus.DataEnd);

      // Reached only after a DataEnd round, whose pairs have already been added above.
      return new BrAllSupplyPJLCommandResponse(true, list, responseRawData.ToString());
    }
  }
}
