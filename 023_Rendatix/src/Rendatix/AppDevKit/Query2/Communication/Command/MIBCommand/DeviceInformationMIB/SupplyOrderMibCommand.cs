using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.ETC.Logger;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB
{
  /// <summary>
  /// I/F for getting supply order
  /// </summary>
  public class SupplyOrderMibCommand
  {
    /// <summary>
    /// Send/Receive to the printer.
    /// </summary>
    /// <param name="factory">the implement of IZenreNiaClientFactory</param>
    /// <param name="ipAddress">The target device's IP address</param>
    /// <param name="token">cancellation token</param>
    /// <returns>list of all supply's order</returns>
    public async Task<List<SupplyBaseInformation>> QueryAsync(
        IZenreNiaClientFactory factory,
        IBrIPAddress ipAddress,
        CancellationToken? token = null)
    {
      // Rows are appended in index order, so a row's position in the list matches the index of the
      // colorant entry it came from.
      List<SupplyBaseInformation> result = new List<SupplyBaseInformation>();

      // get max 32 ink cartridge (prnMarkerColorant), and when fail to get break loop and return data.
      foreach (int index in Enumerable.Range(1, 32))
      {
        var oid_prtMarkerCollolantvalue = new OID_PrtMarkerColorant(index);

        // A fresh command object is made for each index, so no state is carried from one request
        // to the next.
        SingleMibCommand command = new SingleMibCommand();

        string? rawdata = await command.SendAsync(factory, ipAddress, oid_prtMarkerCollolantvalue, token);
        // when failed to get consumble, finish get order.
        if (rawdata == null)
        {
          // The first index with no answer ends the loop, so entries after a gap are never asked
          // for and the list holds at most 32 rows.
          break;
        }

        QueryDebug.WriteLine(rawdata);

        // Every row is typed as ink or toner; a colorant name outside the four known ones is still
        // added, with an Unknown detailed type.
        result.Add(new SupplyBaseInformation(SupplyType.Ink_Toner, String2SupplyBaseInformation.Change(rawdata)));
      }

      return result;
    }
  }

  /// <summary>
  /// There are transformation from string ot SupplyBaseInformation.
  /// </summary>
  public class String2SupplyBaseInformation
  {
    private const string Black = "black";
    private const string Cyan = "cyan";
    private const string Magenta = "magenta";
    private const string Yellow = "yellow";

    /// <summary>
    /// Transformation from string data to SupplyBaseInformation.
    /// </summary>
    /// <param name="rawData">raw string data</param>
    /// <returns>converted data</returns>
    public static SupplyDetailedType Change(string rawData)
    {
      // Matching ignores case, so "Black", "BLACK" and "black" all give the black supply;
      // surrounding spaces are not trimmed and fall to Unknown.
      switch (rawData.ToLower())
      {
        case Black:
          return SupplyDetailedType.Printer_Black_Color_Supply;
        case Cyan:
          return SupplyDetailedType.Printer_Cyan_Color_Supply;
        case Magenta:
          return SupplyDetailedType.Printer_Magenta_Color_Supply;
        case Yellow:
          return SupplyDetailedType.Printer_Yellow_Color_Supply;
        default:
          return SupplyDetailedType.Unknown;
      }
    }
  }
}
