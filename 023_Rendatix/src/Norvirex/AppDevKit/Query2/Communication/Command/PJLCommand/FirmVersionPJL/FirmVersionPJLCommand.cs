/*
 * Queries firmware information with "@PJL INFO BRFIRMWARE", waits for a reply headed by the same
 * text, and parses the reply string into FirmwareInformation.
 */
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Firmversion;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL
{
  /// <summary>
  /// PJL FIRMVERSION取得機能
  /// </summary>
  public class FirmVersionPJLCommand : PJLCommandCommon, IFirmVersionPJLCommand
  {
    /// <summary>
    /// スーパークラスコンストラクタのラッパー
    /// </summary>
    public FirmVersionPJLCommand() : base("@PJL INFO BRFIRMWARE", "@PJL INFO BRFIRMWARE")
    {
    }

    /// <summary>
    /// PJLにクエリを送信し取得できた結果をもとに保持しているリストを更新する
    /// </summary>
    /// <param name="communication">入力するCommunicationCommonモジュール</param>
    /// <param name="token">入力するCancellationTokenモジュール</param>
    /// <returns>解析結果</returns>
    public async Task<FirmwareInformation> QueryAsync(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      // 送信したFirmVersionコマンドの返り値を取得し解析して返す
      string firmVersionInformationRawBuf = await QueryAsyncRawString(communication, token).ConfigureAwait(false);
      // Parsing runs only after QueryAsyncRawString has ruled out transport failures and "?"
      // replies, since each of those throws PJLCommandException instead.
      return new FirmwareVersionParser().Parse(firmVersionInformationRawBuf);
    }
  }
}
