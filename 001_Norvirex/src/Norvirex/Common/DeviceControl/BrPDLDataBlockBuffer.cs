/*
 * Block made from a byte array in memory and read as a single stream. The caller chooses both the
 * page-end flag and the job flag.
 */
using System.IO;

namespace Norvirex.Common.DeviceControl
{
    public class BrPDLDataBlockBuffer : BrPDLDataBlock
    {
        private byte[] mBuffer;

        private readonly bool isLastBlockForPage;

        private readonly bool isJobBlock;

        private BrPDLDataBlockBuffer(bool isLastBlockForPage = false, bool isJobBlock = false)
        {
            this.isJobBlock = isJobBlock;
            this.isLastBlockForPage = isLastBlockForPage;
        }

        /// <summary>
        /// The array is held, not copied. A null array makes GetLength and the first Read fail.
        /// </summary>
        public BrPDLDataBlockBuffer(byte[] buffer, bool isLastBlockForPage = false, bool isJobBlock = false) : this(isLastBlockForPage, isJobBlock)
        {
            mBuffer = buffer;
        }

        /// <summary>
        /// Shares the other block's array but takes new flags, so the same bytes can be queued
        /// again in a different role.
        /// </summary>
        public BrPDLDataBlockBuffer(BrPDLDataBlockBuffer block, bool isLastBlockForPage = false, bool isJobBlock = false) : this(isLastBlockForPage, isJobBlock)
        {
            mBuffer = block.mBuffer;
        }
        public override int GetLength()
        {
            return mBuffer.Length;
        }

        public override bool IsLastBlockForPage()
        {
            return isLastBlockForPage;
        }

        public override bool IsJobBlock()
        {
            return isJobBlock;
        }

        protected override Stream Init()
        {
            return new MemoryStream(mBuffer);
        }

        protected override Stream Next()
        {
            return null;
        }
    }
}
