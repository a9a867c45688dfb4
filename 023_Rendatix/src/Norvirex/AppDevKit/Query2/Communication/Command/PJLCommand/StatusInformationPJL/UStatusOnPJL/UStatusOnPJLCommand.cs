/*
 * Turns on unsolicited device status with "@PJL USTATUS DEVICE=ON", expects a reply headed "@PJL
 * USTATUS DEVICE", and parses the reply text into UStatusInformation.
 */
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Status.UStatus;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.UStatusOnPJL
{
  /// <summary>
  /// PJLでのUSTATUS取得機能
  /// </summary>
  public class UStatusOnPJLCommand : PJLCommandCommon
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public UStatusOnPJLCommand() : base("@PJL USTATUS DEVICE=ON", "@PJL USTATUS DEVICE")
    {
    }

    /// <summary>
    /// PJLからUSTATUSを取得する
    /// </summary>
    /// <param name="communication">入力するICommunicationByPJLモジュール</param>
    /// <param name="token">入力するCancellationTokenモジュール</param>
    /// <returns>解析結果</returns>
    public async Task<UStatusInformation> QueryAsync(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      // 送信したPJLコマンドの返り値を取得し解析して返す
      string usTatusRawBuf = await QueryAsyncRawString(communication, token).ConfigureAwait(false);
      // Only the decoded text is parsed, because QueryAsyncRawString drops the raw bytes.
      // Transport failures and "?" replies throw before this line is reached.
      return new UStatusParser().Parse(usTatusRawBuf);
    }
  }
}
