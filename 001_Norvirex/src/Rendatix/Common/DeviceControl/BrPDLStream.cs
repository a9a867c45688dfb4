using System.Collections.Generic;

namespace Rendatix.Common.DeviceControl
{
  public class BrPDLStream : IBrReadStream
  {
    private List<BrPDLDataBlock> mData;
    private BrPDLDataBlockCancel mCancelBlock;
    private BrPDLDataBlock mCurrentBlock;
    private int mIndex;

    /// <summary>
    /// A non-empty data list and a non-null cancel block are required, because Reset reads both at
    /// once.
    /// </summary>
    public BrPDLStream(List<BrPDLDataBlock> data, BrPDLDataBlockCancel cancelBlock)
    {
      mData = data;
      mCancelBlock = cancelBlock;
      Reset();
    }

    public int GetLength()
    {
      int length = 0;
      foreach (BrPDLDataBlock block in mData)
      {
        length += block.GetLength();
      }
      return length;
    }

    /// <summary>
    /// Reads stream continuously through DataBlock.
    /// </summary>
    /// <param name="buffer">buffer to read</param>
    /// <param name="offset">offset in the buffer</param>
    /// <param name="length">bytes to read</param>
    /// <returns>None zero positive Value if one or more bytes were read.
    /// It returns 0 only if the stream reaches to the end.</returns>
    public int Read(byte[] buffer, int offset, int length)
    {
      // An anytime cancel switches straight to the cancel bytes; otherwise the current block is
      // marked cancelled and runs to its end.
      if ((null != mCancelBlock) && mCancelBlock.IsCancelled())
      {
        if (mCancelBlock.IsCancellableAnytime())
        {
          return mCancelBlock.Read(buffer, offset, length);
        }
        else
        {
          mCurrentBlock.Cancel();
        }
      }

      int bytes = mCurrentBlock.Read(buffer, offset, length);
      if (bytes <= 0)
      {
        // The cancel block's end is the end of the whole stream.
        if (mCurrentBlock == mCancelBlock)
        {
          return bytes;
        }
        // Once a cancelled block ends, the cancel bytes follow instead of the next block.
        if (true == mCurrentBlock.IsCancelled())
        {
          mCurrentBlock = mCancelBlock;
          bytes = mCurrentBlock.Read(buffer, offset, length);
          return bytes;
        }

        // Past the last block, bytes stays at 0 to signal the end. Each block is rewound first,
        // as a block listed again for a copy was read to its end.
        mIndex++;
        while (mIndex < mData.Count)
        {
          mCurrentBlock = mData[mIndex];
          mCurrentBlock.Reset();
          bytes = mCurrentBlock.Read(buffer, offset, length);
          if (bytes > 0)
          {
            break;
          }
          mIndex++;
        }
      }

      return bytes;
    }

    public void Reset()
    {
      mIndex = 0;
      mCurrentBlock = mData[mIndex];
      mCancelBlock.Reset();
      foreach (BrPDLDataBlock block in mData)
      {
        if (null != block)
        {
          block.Reset();
        }
      }
    }

    public void Cancel()
    {
      if (null != mCancelBlock)
      {
        mCancelBlock.Cancel();
      }
    }
  }
}
