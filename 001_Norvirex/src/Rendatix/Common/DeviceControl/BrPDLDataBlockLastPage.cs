/*
 * Wraps the last-page bytes as a single-part data block. It keeps the default cancellation rule,
 * so Cancel always marks it cancelled.
 */
using System.IO;

namespace Rendatix.Common.DeviceControl
{
  public class BrPDLDataBlockLastPage : BrPDLDataBlock
  {
    private byte[] mLastPage;

    public BrPDLDataBlockLastPage(byte[] data)
    {
      mLastPage = data;
    }

    public override int GetLength()
    {
      return mLastPage.Length;
    }

    protected override Stream Init()
    {
      return new MemoryStream(mLastPage);
    }

    protected override Stream Next()
    {
      return null;
    }
  }
}
