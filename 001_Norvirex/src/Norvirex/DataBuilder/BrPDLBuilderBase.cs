/*
 * Builds a sequence of print data blocks and either hands each block to a caller's callback or
 * collects them into a BrPDLStream. BuildStream and BuildStreamAsync create a private collector,
 * pass it to BuildDataBlocks or its async twin, then wrap the collected blocks and any cancel
 * block in a stream. The Build methods report progress 1 at start and 100 at the end, set the
 * callback's final state, and leave the conversion work to subclasses. Cancel only sets a flag
 * that subclasses must poll through IsCanceled, and that flag decides how a failure is reported.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;
using Norvirex.IO;

namespace Norvirex.DataBuilder
{
    public abstract class BrPDLBuilderBase
    {
        protected const int PROGRESS_START  = 1;
        protected const int PROGRESS_END    = 100;

        /// <summary>
        /// Progress values between START and END, for subclasses to report; this class never sends
        /// them itself.
        /// </summary>
        protected const int PROGRESS_PHASE1 = 25;
        protected const int PROGRESS_PHASE2 = 50;
        protected const int PROGRESS_PHASE3 = 75;

        public List<IBrFileInfo> ImageFiles { get; set; }

        /// <summary>
        /// The flag is never reset, so once Cancel is called, any later failure of this builder is
        /// reported as Cancelled.
        /// </summary>
        private bool mCancel;

        /// <summary>
        /// May be null, so each notify method checks it before calling.
        /// </summary>
        private IBrProcessCallback mCallback;
        protected IBrDirectoryInfo CacheDir;

        public BrPDLBuilderBase(IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
        {
            mCallback = callback;
            CacheDir = cacheDir;
        }

        /**
         * ストリームの作成を行います.
         */
        public BrPDLStream BuildStream()
        {
            var builder = new PDLStreamBuilder();
            BuildDataBlocks(builder);
            // Reached only if building returned normally; an exception passes straight to the
            // caller and no stream is made.
            return builder.build();
        }

        /**
         * ストリームの作成を行います.
         */
        public async Task<BrPDLStream> BuildStreamAsync()
        {
            var builder = new PDLStreamBuilder();
            await BuildDataBlocksAsync(builder).ConfigureAwait(false);
            return builder.build();
        }

        /// <summary>
        /// Hands the blocks to callback as they are made (e.g. a BrPDLDataBlocks that a print
        /// client reads while the job is built) and reports the end state to it.
        /// </summary>
        public void BuildDataBlocks(IBrPDLDataBlockCreateCallback callback)
        {
            // The page argument is 0 for the start and end reports, which are not tied to a page.
            NotifyCreationProgress(PROGRESS_START, 0);
            try
            {
                this.BuildDataBlocksInternal(callback);
            }
            catch
            {
                // Any exception is mapped to Cancelled if Cancel was called first, otherwise to
                // ErrorByInvalidArgument; the bare throw keeps the original stack.
                callback.OnStateUpdated(IsCanceled() ? BrPDLDataBlockCreateState.Cancelled : BrPDLDataBlockCreateState.ErrorByInvalidArgument);
                throw;
            }
            // Completed and the final progress of 100 are sent only when no exception escaped.
            callback.OnStateUpdated(BrPDLDataBlockCreateState.Completed);
            NotifyCreationProgress(PROGRESS_END, 0);
        }

        public async Task BuildDataBlocksAsync(IBrPDLDataBlockCreateCallback callback)
        {
            NotifyCreationProgress(PROGRESS_START, 0);
            try
            {
                await this.BuildDataBlocksInternalAsync(callback).ConfigureAwait(false);
            }
            catch
            {
                callback.OnStateUpdated(IsCanceled() ? BrPDLDataBlockCreateState.Cancelled : BrPDLDataBlockCreateState.ErrorByInvalidArgument);
                throw;
            }
            callback.OnStateUpdated(BrPDLDataBlockCreateState.Completed);
            NotifyCreationProgress(PROGRESS_END, 0);
        }

        /**
         * 中止依頼通知.
         */
        public void Cancel()
        {
            mCancel = true;
        }

        protected bool IsCanceled()
        {
            return mCancel;
        }

        protected void NotifyCreationProgress(int value, int page)
        {
            if (mCallback != null)
            {
                mCallback.OnUpdateProcessProgress(value, page);
            }
        }

        /// <summary>
        /// A page's data is made: the process is still alive.
        /// </summary>
        protected void NotifyImageCreated(int page)
        {
            if (mCallback != null)
            {
                mCallback.OnNotifyProcessAlive();
            }
        }

        /**
         * ビットマップ形式からPDL形式への変換、そして印刷実行ストリームのPDLデータ列作成を実装してください.
         */
        protected abstract void BuildDataBlocksInternal(IBrPDLDataBlockCreateCallback builder);

        /**
         * ビットマップ形式からPDL形式への変換、そして印刷実行ストリームのPDLデータ列作成を実装してください.
         */
        protected abstract Task BuildDataBlocksInternalAsync(IBrPDLDataBlockCreateCallback builder);


        /// <summary>
        /// Collects blocks in the order received and ignores state updates, since BuildStream
        /// learns the outcome from whether building threw.
        /// </summary>
        private class PDLStreamBuilder : IBrPDLDataBlockCreateCallback
        {

            private List<BrPDLDataBlock> mDataBlocks = new List<BrPDLDataBlock>();
            /// <summary>
            /// Stays null unless a subclass calls InitializeForProcessCancel; a later call replaces
            /// an earlier one.
            /// </summary>
            private BrPDLDataBlockCancel mCancelBlock;

            public void OnDataBlockCreated(BrPDLDataBlock block)
            {
                mDataBlocks.Add(block);
            }

            public void InitializeForProcessCancel(BrPDLDataBlockCancel block)
            {
                mCancelBlock = block;
            }

            public void OnStateUpdated(BrPDLDataBlockCreateState state)
            {
            }

            public BrPDLStream build()
            {
                // The cancel block is the last one given, or null if none was given.
                return new BrPDLStream(mDataBlocks, mCancelBlock);
            }
        }

    }
}
