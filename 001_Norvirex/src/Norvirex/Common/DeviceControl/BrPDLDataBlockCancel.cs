/*
 * Block holding the bytes that are sent when a job is cancelled. It never counts as the end of a
 * page.
 */
using System.IO;

namespace Norvirex.Common.DeviceControl
{
    public class BrPDLDataBlockCancel : BrPDLDataBlock
    {
        private readonly bool isJobBlock;

        private bool mNeedCheckCancellable;
        private byte[] mCancelData;
        public BrPDLDataBlockCancel(byte[] data, bool needCancellableCheck = false, bool isJobBlock = false)
        {
            mCancelData = data;
            mNeedCheckCancellable = needCancellableCheck;
            this.isJobBlock = isJobBlock;
        }

        public override int GetLength()
        {
            return mCancelData.Length;
        }

        public override bool IsLastBlockForPage()
        {
            return false;
        }

        public override bool IsJobBlock()
        {
            return isJobBlock;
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
        /// BrPDLStream checks this. True means the cancel data may be sent at once, cutting into
        /// the current block. False means the current block is asked to cancel, and the cancel data
        /// follows when a block that accepted the request ends.
        /// </summary>
        public bool IsCancellableAnytime()
        {
            return !mNeedCheckCancellable;
        }
    }
}
