/*
 * Enables maintenance notification with "@PJL SET NOTIFYBRMAINTENANCE = ON", expects a reply
 * headed "@PJL INFO BRMAINTENANCE", and parses it into a list of supply statuses. The supply order
 * list and the life-page-count flag are fixed at construction and passed to
 * BrInfoMaintenanceParser on every query.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrInfoMaintenancePJL
{
  /// <summary>
  /// PJL BrInfoMaintenance取得機能
  /// </summary>
  public class NotifyBrMaintenancePJLCommand : PJLCommandCommon
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public NotifyBrMaintenancePJLCommand(List<SuppliesBaseInformation> orderOfSuppliesList, bool isEnableDisplyaLifePageCount)
        : base("@PJL SET NOTIFYBRMAINTENANCE = ON", "@PJL INFO BRMAINTENANCE")
    {
      OrderOfSuppliesList = orderOfSuppliesList;
      // The list reference is stored, not copied, so later changes the caller makes to that list
      // are seen by later queries.
      IsEnableDisplyaLifePageCount = isEnableDisplyaLifePageCount;
    }

    /// <summary>
    /// PJLにクエリを送信し取得できた結果をもとに保持しているリストを更新する
    /// </summary>
    /// <param name="communication">入力するICommunicationByPJLモジュール</param>
    /// <param name="token">入力するCancellationTokenモジュール</param>
    /// <returns>解析結果</returns>
    public async Task<List<ISupplyStatus>> QueryAsync(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      string BrInfoMaintenanceInformationRawBuf = await QueryAsyncRawString(communication, token).ConfigureAwait(false);
      // Transport failures and "?" replies throw inside QueryAsyncRawString, so the parser only
      // ever receives replies that passed those checks.
      return new BrInfoMaintenanceParser().Parse(OrderOfSuppliesList, IsEnableDisplyaLifePageCount, BrInfoMaintenanceInformationRawBuf);
    }

    /// <summary>
    /// ゲット/セットするリスト保持プロパティ
    /// </summary>
    private List<SuppliesBaseInformation> OrderOfSuppliesList { get; }

    /// <summary>
    /// ライフ時のページ使用状況を表示する
    /// </summary>
    private bool IsEnableDisplyaLifePageCount { get; }
  }
}
