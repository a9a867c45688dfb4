using System.IO;

namespace Rendatix.Common.DeviceControl
{
  /// <summary>
  /// Presents a chain of sub-streams as one readable stream: Init gives the first, Next each
  /// following one until it returns null.
  /// </summary>
  public abstract class BrPDLDataBlock : IBrReadStream, BrCancelToken
  {
    private Stream mStream;
    private bool mEndOfStreams;
    private bool mCancel;

    public abstract int GetLength();

    protected abstract Stream Init();
    /// <summary>
    /// Get next stream
    /// </summary>
    /// <returns>If there is another one, return the next stream.
    /// otherwise, return null.</returns>
    protected abstract Stream Next();

    /// <summary>
    /// Returns 0 only after the last sub-stream is exhausted; empty sub-streams in the middle are
    /// skipped.
    /// </summary>
    public int Read(byte[] buffer, int offset, int length)
    {
      if (null == mStream)
      {
        if (mEndOfStreams)
        {
          return 0;
        }
        mStream = Init();
      }

      int bytes = mStream.Read(buffer, offset, length);
      while (bytes <= 0)
      {
        mStream.Dispose();
        mStream = Next();
        if (null == mStream)
        {
          mEndOfStreams = true;
          break;
        }
        else
        {
          bytes = mStream.Read(buffer, offset, length);
        }
      }
      return bytes;
    }

    /// <summary>
    /// Reset stream read position to start
    /// </summary>
    public virtual void Reset()
    {
      mCancel = false;
      mEndOfStreams = false;
      if (null != mStream)
      {
        mStream.Dispose();
        mStream = null;
      }
    }

    /// <summary>
    /// Cancel sending stream.
    /// </summary>
    public void Cancel()
    {
      // Cancel takes effect only when the derived class allows it at this moment.
      mCancel = isCancellable();
    }

    /// <summary>
    /// Is it cancel ?
    /// </summary>
    /// <returns>true if cancelled</returns>
    public bool IsCancelled()
    {
      return mCancel;
    }

    /// <summary>
    /// Derived class are expected to override this function
    /// if it does not allow cancel in a given situation  
    /// </summary>
    /// <returns>false to avoid being cancelled</returns>
    protected virtual bool isCancellable()
    {
      return true;
    }

    ~BrPDLDataBlock()
    {
      if (null != mStream)
      {
        mStream.Dispose();
        mStream = null;
      }
    }
  }
}
