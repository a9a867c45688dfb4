/*
 * Supplies one fixed byte array as a single-part data block, which BrPDLStream switches to on
 * cancel. needCancellableCheck decides whether it is read at once or only after the current block
 * ends.
 */
using System.IO;

namespace Rendatix.Common.DeviceControl
{
  public class BrPDLDataBlockCancel : BrPDLDataBlock
  {
    private bool mNeedCheckCancellable;
    private byte[] mCancelData;

    public BrPDLDataBlockCancel(byte[] data, bool needCancellableCheck = false)
    {
      mCancelData = data;
      mNeedCheckCancellable = needCancellableCheck;
    }

    public override int GetLength()
    {
      return mCancelData.Length;
    }

    protected override Stream Init()
    {
      return new MemoryStream(mCancelData);
    }

    protected override Stream Next()
    {
      return null;
    }

    /// <summary>
    /// True unless needCancellableCheck was set. In that case BrPDLStream marks the current block
    /// cancelled and waits for it to end.
    /// </summary>
    public bool IsCancellableAnytime()
    {
      return !mNeedCheckCancellable;
    }
  }
}
