using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using System;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF
{
  /// <summary>
  /// Usb by printer driver communication I/F
  /// </summary>
  public interface IFenviRa : IDisposable
  {
    /// <summary>
    /// Check whether the usb class instance is opened or not.
    /// </summary>
    bool IsOpened { get; }

    /// <summary>
    /// Open the usb communication.
    /// </summary>
    /// <returns>open result</returns>
    BrCommunicationResult Open();

    /// <summary>
    /// Close the usb communication.
    /// </summary>
    void Close();

    /// <summary>
    /// Send the PJL command to the usb communication.
    /// </summary>
    /// <param name="pjl">PJL command string.</param>
    /// <returns>send command result</returns>
    BrCommunicationResult SendPjl(string pjl);

    /// <summary>
    /// Receive data from the usb communication.
    /// </summary>
    /// <returns>received data</returns>
    BrCommunicationReceiveResult ReceiveData();
  }
}
