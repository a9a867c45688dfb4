using System;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL
{
  /// <summary>
  /// Enum of Responce Status.
  /// </summary>
  public enum SupplyPJLResponseStatus
  {
    /// <summary>
    /// Names suggest more data follows, the data has ended, or an error happened.
    /// </summary>
    DataCnt,
    DataEnd,
    Error
  }
}
