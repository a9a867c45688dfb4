/*
 * Block of job-level bytes: it always counts as a job block and never as a page end. Whether
 * Cancel takes effect is chosen at construction; with cancellable false, Cancel leaves the block
 * uncancelled and it is read through to its end.
 */
using System.IO;

namespace Norvirex.Common.DeviceControl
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

        public override bool IsLastBlockForPage()
        {
            return false;
        }

        public override bool IsJobBlock()
        {
            return true;
        }

        protected override Stream Init()
        {
            return new MemoryStream(mJobData);
        }

        protected override Stream Next()
        {
            return null;
        }
        protected override bool isCancellable()
        {
            return mCancellable;
        }
    }
}
