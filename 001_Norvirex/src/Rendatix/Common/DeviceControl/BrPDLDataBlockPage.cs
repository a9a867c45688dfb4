/*
 * Serves one page as three sub-streams in a row: the start bytes, the page file opened through
 * PDLFileInfo, then the end bytes. A state field tracks the part, and the base class's Read moves
 * it forward through Next each time a part runs out. If the block is cancelled by the time the
 * file part ends, an optional alternate ending replaces the normal end bytes.
 */
using System;
using System.IO;

namespace Rendatix.Common.DeviceControl
{
  public class BrPDLDataBlockPage : BrPDLDataBlock
  {
    public abstract class PDLFileInfo
    {
      public abstract int Length { get; }

      public abstract Stream Open();
    }

    private enum PageState
    {
      PageStart,
      PageData,
      PageEnd
    }

    private byte[] mPageStartData;
    private byte[] mPageEndData;
    private PDLFileInfo mPageData;
    private PageState mState;
    private byte[] mCancelPageEnd;

    public BrPDLDataBlockPage(byte[] pageStart, byte[] pageEnd, PDLFileInfo pageData, byte[] cancelPageEnd = null)
    {
      mPageStartData = pageStart;
      mPageEndData = pageEnd;
      mPageData = pageData;
      mState = PageState.PageStart;
      mCancelPageEnd = cancelPageEnd;
    }

    /// <summary>
    /// Shares the previous page's arrays and file info by reference but restarts at the start
    /// state, so the same page can be sent again.
    /// </summary>
    public BrPDLDataBlockPage(BrPDLDataBlockPage previous)
    {
      mPageStartData = previous.mPageStartData;
      mPageEndData = previous.mPageEndData;
      mPageData = previous.mPageData;
      mState = PageState.PageStart;
      mCancelPageEnd = previous.mCancelPageEnd;
    }

    public override int GetLength()
    {
      // Counts the normal end bytes even when the alternate cancel ending is sent instead.
      return mPageStartData.Length + mPageData.Length + mPageEndData.Length;
    }

    protected override Stream Init()
    {
      mState = PageState.PageStart;
      return new MemoryStream(mPageStartData);
    }

    protected override Stream Next()
    {
      switch (mState)
      {
        case PageState.PageStart:
          mState = PageState.PageData;
          try
          {
            // The state moves before Open, so if Open throws, the next call goes on to the end
            // bytes. The failure is rethrown as an IOException that keeps the original message and
            // inner exception.
            return mPageData.Open();
          }
          catch (Exception ex)
          {
            throw new IOException(ex.Message, ex);
          }

        case PageState.PageData:
          mState = PageState.PageEnd;
          // Cancellation is checked only here: cancelling during the start bytes or the file still
          // sends the whole file before the alternate ending.
          if(IsCancelled() && (null != mCancelPageEnd))
          {
            return new MemoryStream(mCancelPageEnd);
          }
          return new MemoryStream(mPageEndData);

        case PageState.PageEnd:
          break;
      }
      return null;
    }
  }
}
