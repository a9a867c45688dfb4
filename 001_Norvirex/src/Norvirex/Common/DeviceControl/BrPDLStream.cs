/*
 * Reads a list of blocks one after another as a single byte stream, with a separate cancel block
 * that can cut in. A cancel request is stored on the cancel block. Each Read checks it and either
 * switches to the cancel data at once or asks the current block to cancel and switches when that
 * block ends. Finished page blocks are counted through PageReadCounter.
 */
using System.Collections.Generic;

namespace Norvirex.Common.DeviceControl
{
    public class BrPDLStream : IBrReadStream
    {
        private List<BrPDLDataBlock> mData;
        private BrPDLDataBlockCancel mCancelBlock;
        private BrPDLDataBlock mCurrentBlock;
        private int mIndex;
        private int mPageIndex;

        public BrPageCounter PageReadCounter { get; set; }

        /// <summary>
        /// The list must hold at least one block and the cancel block must not be null, because
        /// Reset uses both right away.
        /// </summary>
        public BrPDLStream(List<BrPDLDataBlock> data, BrPDLDataBlockCancel cancelBlock)
        {
            mData = data;
            mCancelBlock = cancelBlock;
            Reset();
        }

        /// <summary>
        /// Sums the listed blocks only; the cancel data is not included.
        /// </summary>
        public int GetLength()
        {
            int sum = 0;
            foreach (var block in mData)
            {
                sum += block.GetLength();
            }
            return sum;
        }

        public int Read(byte[] buffer, int offset, int length)
        {
            if (mCancelBlock != null && mCancelBlock.IsCancelled())
            {
                if (mCancelBlock.IsCancellableAnytime())
                {
                    return mCancelBlock.Read(buffer, offset, length);
                }
                
                // A block that refuses the cancel keeps going, and each later block gets the
                // request in turn until one accepts it.
                mCurrentBlock.Cancel();
            }

            int read = mCurrentBlock.Read(buffer, offset, length);
            if (read <= 0)
            {
                if (mCurrentBlock == mCancelBlock)
                {
                    return read;
                }
                else if(mCurrentBlock.IsCancelled())
                {
                    mCurrentBlock = mCancelBlock;
                    read = mCurrentBlock.Read(buffer, offset, length);
                    return read;
                }
                
                // Only BrPDLDataBlockPage is counted here, not other blocks that mark a page end.
                if (mCurrentBlock is BrPDLDataBlockPage)
                {
                    PageReadCounter?.NotifyPageCounted(this, mPageIndex++);
                }

                mIndex++;
                // Past the last block, read stays 0 and marks the end of the stream. The next block
                // is read through Read itself, so an empty block is passed over like a finished one.
                // It is rewound first, as a block listed again for a copy was read to its end.
                if (mIndex < mData.Count)
                {
                    mCurrentBlock = mData[mIndex];
                    mCurrentBlock.Reset();
                    read = Read(buffer, offset, length);
                }
            }
            return read;
        }

        /// <summary>
        /// Rewinds to the first block and clears every cancel flag, so the stream can be read again
        /// from the start.
        /// </summary>
        public void Reset()
        {
            mPageIndex = 0;
            mIndex = 0;
            mCurrentBlock = mData[mIndex];
            mCancelBlock.Reset();
            foreach (var block in mData)
            {
                if (block != null)
                {
                    block.Reset();
                }
            }
        }

        /// <summary>
        /// Only records the request; the next Read acts on it.
        /// </summary>
        public void Cancel()
        {
            if (mCancelBlock != null)
            {
                mCancelBlock.Cancel();
            }
        }
    }
}
