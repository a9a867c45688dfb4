/*
 * Builds one diagnosis record from two device queries: first the full supply report, then the
 * firmware information. Both commands can be supplied through the constructor; otherwise the
 * default BrAllSupplyPJLCommand and FirmVersionPJLCommand are used. Supply is queried first, so an
 * unsuccessful supply report throws CommandResponceParseException before any firmware query is
 * sent. Exceptions from either command propagate unchanged.
 */
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.FirmVersionPJL;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL
{
  /// <summary>
  /// Diagnosis用PJLコマンドクラス
  /// </summary>
  public class DiagnosisPJLCommand : IDiagnosisPJLCommand
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="firmVersionCommand">FirmVersion取得コマンドクラス</param>
    /// <param name="supplyPJLCommand">Supply取得コマンドクラス</param>
    public DiagnosisPJLCommand(IFirmVersionPJLCommand firmVersionCommand = null, IBrAllSupplyPJLCommand supplyPJLCommand = null)
    {
      // 特にnullの場合にパラメータを指定しない場合は全てnullなら無名空間のインスタンスを作成
      FirmVersionCommand = firmVersionCommand ?? new FirmVersionPJLCommand();
      // Null arguments fall back to the concrete defaults, so neither property is null after
      // construction.
      SupplyPJLCommand = supplyPJLCommand ?? new BrAllSupplyPJLCommand();
    }

    /// <summary>
    /// PJLにクエリを送信

    /// 結果を診断情報としてまとめる

    /// </summary>
    /// <param name="communication">入力するCommunicationCommonモジュール</param>
    /// <param name="token">入力するCancellationTokenモジュール</param>
    /// <returns>解析結果</returns>
    public async Task<DiagnosisData> QueryAsync(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      // Uses SupplyPJLCommand, the injected supply command or the default one.
      var supplyInfo = await SupplyPJLCommand.QueryAsync(communication, token).ConfigureAwait(false);
      // IsSuccessed is false only when the supply loop saw an Error status. Transport errors and
      // "?" replies have already surfaced as PJLCommandException.
      if (!supplyInfo.IsSuccessed)
      {
        throw new CommandResponceParseException("Failed to parse SupplyPJLCommand");
      }

     
      FirmwareInformation fw =
          await FirmVersionCommand.QueryAsync(communication, token).ConfigureAwait(false);

      // Only the first firmware entry is reported. An empty FirmVersions list yields an empty
      // version string instead of an index error.
      string version = fw.FirmVersions.Count > 0 ? fw.FirmVersions[0].Version : "";

      // Both the raw supply text and the parsed pairs are passed, so the record keeps every round
      // of the supply exchange.
      return new DiagnosisData(fw.SerialNumber, fw.ModelName, version, fw.Spec, supplyInfo.RawResponseData, supplyInfo.List);
    }

    /// <summary>
    /// FirmVersionコマンド
    /// </summary>
    private IFirmVersionPJLCommand FirmVersionCommand { get; }

    /// <summary>
    /// Suppyコマンド
    /// </summary>
    private IBrAllSupplyPJLCommand SupplyPJLCommand { get; }
  }
}
