/*
 * Abstract LPR command: it sends over a given connection, or cancels.
 */
using Rendatix.Common.Util;

namespace Rendatix.Common.DeviceControl
{
  public abstract class BrLprCommand
  {
    internal abstract BrPrintState Send(IBrConnection connection);
    internal abstract void Cancel();
  }
}
