/*
 * Exception that carries a scan state alongside its message; error() reads the state back.
 */
using System;
using Rendatix.Common.Device;

namespace Rendatix.Common.DeviceControl
{
  public class BrScanErrorException : Exception
  {
    private BrScanState mStatus;

    public BrScanState error()
    {
      return mStatus;
    }

    public BrScanErrorException(String message, BrScanState err)
      : base(message)
    {
      mStatus = err;
    }
  }
}
