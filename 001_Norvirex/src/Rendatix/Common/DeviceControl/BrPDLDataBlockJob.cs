/*
 * Wraps a fixed job byte array as a single-part data block, with a flag that can make it refuse
 * cancellation.
 */
using System.IO;

namespace Rendatix.Common.DeviceControl
{
  public class BrPDLDataBlockJob : BrPDLDataBlock
  {
    private byte[] mJobData;
    private bool mCancellable;

    public BrPDLDataBlockJob(byte[] data, bool cancellable = true)
    {
      mJobData = data;
      mCancellable = cancellable;
    }

    public override int GetLength()
    {
      return mJobData.Length;
    }

    protected override Stream Init()
    {
      return new MemoryStream(mJobData);
    }

    protected override Stream Next()
    {
      return null;
    }

    /// <summary>
    /// When this is false, Cancel leaves IsCancelled false. BrPDLStream then does not switch to the
    /// cancel block after this block but moves on to the next one.
    /// </summary>
    protected override bool isCancellable()
    {
      return mCancellable;
    }
  }
}
