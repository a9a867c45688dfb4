/*
 * Queries model information with "@PJL INFO BRMODELINFO" and parses the reply into
 * ModelInfoPJLData. A second entry point turns a "?" reply into a placeholder laser model instead
 * of an error, while other failures still throw.
 */
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.ModelInfo;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using System.Collections.Generic;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.ModelInfoPJL
{
  /// <summary>
  /// PJLORNACコマンド データ取得コマンド
  /// </summary>
  public class ModelInfoPJLCommand : PJLCommandCommon
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ModelInfoPJLCommand() : base("@PJL INFO BRMODELINFO", "@PJL INFO BRMODELINFO")
    {
    }

    /// <summary>
    /// PJLにクエリを送信し取得できた結果をもとに保持しているリストを更新する
    /// </summary>
    /// <param name="communication">入力するICommunicationByPJLモジュール</param>
    /// <param name="token">入力するCancellationTokenモジュール</param>
    /// <returns>解析結果</returns>
    public async Task<ModelInfoPJLData> QueryAsync(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      // 送信したModelInfoコマンドの返り値を取得し解析して返す
      string modelInfoInformationRawBuf = await QueryAsyncRawString(communication, token).ConfigureAwait(false);
      // A "?" reply never reaches this parser, because QueryAsyncRawString throws
      // PJLCommandException with Error_Qustion first.
      return new ModelInfomationParser().Parse(modelInfoInformationRawBuf);
    }


    /// <summary>
    /// PJLにクエリを送信し取得できた結果をもとに保持しているリストを更新する
    /// また、質問文章が返ってきた場合に機種モデル名を?にしたレーザ機種として返す
    /// </summary>
    /// <param name="communication">入力するICommunicationByPJLモジュール</param>
    /// <param name="token">入力するCancellationTokenモジュール</param>
    /// <returns>解析結果</returns>
    public async Task<ModelInfoPJLData> QueryAsyncIfQuestionReturnedThenLaserModel(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      try
      {

        var recievedData = await QueryAsync(communication, token).ConfigureAwait(false);

        return recievedData;
      }
      catch (PJLCommandException ex)
      when (ex.Result == USB.Connection.IF.BrCommunicationResult.Error_Qustion)
      {
        // This is the placeholder for a device that answered "?": model name "?", laser type, a
        // false flag and an empty supplies list. Only Error_Qustion is caught; other
        // PJLCommandException results and any parser exceptions propagate.
        return new ModelInfoPJLData("?", DeviceType.Laser, false, new List<Device.DeviceInfo.Supply.SuppliesDetailedType>());
      }

    }
  }
}
