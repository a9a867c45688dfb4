/*
 * Turns on device status notification with "@PJL SET NOTIFYBRDEVSTATUS=ON" and parses the reply,
 * headed "@PJL INFO BRDEVSTATUS", into BrDevStatusInformation.
 */
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Status.BrDevStatusParser;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrDevStatusOnPJL
{
  /// <summary>
  /// PJLでのStatus取得機能
  /// </summary>
  public class BrDevStatusOnPJLCommand : PJLCommandCommon
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public BrDevStatusOnPJLCommand() : base("@PJL SET NOTIFYBRDEVSTATUS=ON", "@PJL INFO BRDEVSTATUS")
    {
    }

    /// <summary>
    /// PJLにクエリを送信し取得できた結果をもとに保持しているステータスを更新する
    /// </summary>
    /// <param name="communication">入力するICommunicationByPJLモジュール</param>
    /// <param name="token">入力するCancellationTokenモジュール</param>
    /// <returns>解析結果</returns>
    public async Task<BrDevStatusInformation> QueryAsync(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      // 送信したbrDevStatusコマンドの返り値を取得し解析して返す
      var parseData = await QueryAsyncRawData(communication, token).ConfigureAwait(false);
      // Uses QueryAsyncRawData rather than the string form, so the parser receives both the ASCII
      // text and the original bytes. The bytes keep values above 0x7F that the text shows as '?'.
      return new BrDevStatusParser().Parse(parseData.DataString, parseData.RawData);
    }
  }
}
