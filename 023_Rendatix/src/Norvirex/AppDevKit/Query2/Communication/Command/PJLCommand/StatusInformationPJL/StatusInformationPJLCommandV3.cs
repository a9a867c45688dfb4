/*
 * Gathers device status, and supply statuses when the base class provides a maintenance command
 * string, into one StatusInformation. The constructor builds PjlCommandBaseStrings from the
 * BrDevStatus command and CommandBaseStringOfNotifyBrMaintenancePJL, dropping the latter when it
 * is null. QueryAsync sends the status command first and the supply query second, each as its own
 * exchange.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrDevStatusOnPJL;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Status;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
  /// <summary>
  /// PJL BrDevStatus/BrSupply取得コマンドV3
  /// </summary>
  public class StatusInformationPJLCommandV3 : StatusInformationPJLCommandCommon
  {
    /// <summary>
    /// インスタンスを初期化します
    /// </summary>
    /// <param name="isSupportedQuerySupplies">入力するInstance.isSupportedQuerySuppliesを定義します</param>
    /// <param name="orderOfSuppliesList">入力するInstance.SuppliesListを定義します</param>
    /// <param name="isEnableDisplyaLifePageCount">入力するInstance.isEnableDisplyaLifePageCountを定義します</param>
    /// <param name="supplyMethodType">入力したsupplyTypeに設定されているSuppliesMethodTypeを、SupplyMethodTypeに入力します</param>
    public StatusInformationPJLCommandV3(bool isSupportedQuerySupplies, List<SuppliesBaseInformation> orderOfSuppliesList, bool isEnableDisplyaLifePageCount = false, SuppliesMethodType supplyMethodType = SuppliesMethodType.Unknown)
        : base(isSupportedQuerySupplies, orderOfSuppliesList, isEnableDisplyaLifePageCount, supplyMethodType)
    {
      // nullを除いたリストを作る
      PjlCommandBaseStrings = new List<PJLCommandBaseString>
      {
        new BrDevStatusOnPJLCommand().PjlCommandBaseString,
        CommandBaseStringOfNotifyBrMaintenancePJL
      }.Where(c => c != null).ToList();
    }

    /// <summary>
    /// PJLコマンドを実行する
    /// </summary>
    /// <param name="communication">入力するICommunicationByPJLモジュール</param>
    /// <param name="token">入力するCancellationTokenモジュール</param>
    /// <returns>実行結果まとめ</returns>
    public override async Task<StatusInformation> QueryAsync(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      // A new BrDevStatusOnPJLCommand is built on each call. It holds only its command strings, so
      // it behaves the same as the instance used in the constructor.
      var brDevStatusInfo = await new BrDevStatusOnPJLCommand().QueryAsync(communication, token).ConfigureAwait(false);
      // The same null test that filtered PjlCommandBaseStrings decides whether supplies are
      // queried, keeping the list and the queries in step. When the string is null, supplyData is
      // passed on as null.
      var supplyData = CommandBaseStringOfNotifyBrMaintenancePJL == null ? null : await QuerySuppliesAsync(communication, token).ConfigureAwait(false);

      // Any exception from either query propagates, so a partial StatusInformation is never
      // returned. SupplyMethodType is the value held by the base class.
      return new StatusInformation(brDevStatusInfo.StatusCode, brDevStatusInfo.StatusMessage, brDevStatusInfo.StatusType, SupplyMethodType, supplyData);
    }

    /// <summary>
    /// PJLコマンド文字列リストを取得する
    /// </summary>
    public override List<PJLCommandBaseString> PjlCommandBaseStrings { get; }
  }
}
