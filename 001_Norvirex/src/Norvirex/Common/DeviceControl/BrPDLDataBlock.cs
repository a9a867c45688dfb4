/*
 * Base for a piece of printer data read as one stream. A subclass supplies the first stream
 * through Init and further ones through Next, and Read joins them so the caller sees one sequence
 * of bytes that ends with 0. The block also carries a cancel flag that subclasses can refuse, plus
 * flags that tell a consumer whether the block ends a page or belongs to the job.
 */
using System.IO;

namespace Norvirex.Common.DeviceControl
{
    public abstract class BrPDLDataBlock : IBrReadStream, BrCancelToken
    {
        private Stream mStream;
        private bool mEndOfStreams = false;
        private bool mCancel = false;

        public abstract int GetLength();
        public abstract bool IsLastBlockForPage();
        public abstract bool IsJobBlock();
        
        protected abstract Stream Init();
        protected abstract Stream Next();
        
        /// <summary>
        /// The first call opens the first stream. Once a stream reads 0 it is disposed and the next
        /// one is tried, so empty streams are skipped. After Next returns null, every call returns
        /// 0 until Reset.
        /// </summary>
        public int Read(byte[] buffer, int offset, int length)
        {
            if (mStream == null)
            {
                if (mEndOfStreams)
                {
                    return 0;
                }
                mStream = Init();
            }

            int ret = mStream.Read(buffer, offset, length);
            while (ret <= 0)
            {
                mStream.Dispose();

                mStream = Next();
                if (mStream == null)
                {
                    mEndOfStreams = true;
                    break;
                }
                else
                {
                    ret = mStream.Read(buffer, offset, length);

                }
            }
            return ret;
        }

        /// <summary>
        /// Clears the cancel flag and the end mark and drops the open stream, so the next Read
        /// starts again from Init.
        /// </summary>
        public virtual void Reset()
        {
            mCancel = false;
            mEndOfStreams = false;
            if (mStream != null)
            {
                mStream.Dispose();
                mStream = null;
            }
        }

        /// <summary>
        /// A block whose isCancellable returns false stays uncancelled.
        /// </summary>
        public void Cancel()
        {
            mCancel = isCancellable();
        }

        public bool IsCancelled()
        {
            return mCancel;
        }

        protected virtual bool isCancellable()
        {
            return true;
        }

        ~BrPDLDataBlock()
        {
            if (mStream != null)
            {
                mStream.Dispose();
                mStream = null;
            }
        }
    }
}
