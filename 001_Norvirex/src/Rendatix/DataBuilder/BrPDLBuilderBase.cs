using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rendatix.Common;
using Rendatix.Common.DeviceControl;
using Rendatix.IO;

namespace Rendatix.DataBuilder
{
    /// <summary>
    /// Base for builders that fill a data stream from ImageFiles; subclasses supply the data blocks
    /// and report progress between PROGRESS_START and PROGRESS_END.
    /// </summary>
    public abstract class BrPDLBuilderBase
    {
        protected const int PROGRESS_START  = 1;
        protected const int PROGRESS_END    = 100;

        /// <summary>
        /// Intermediate progress marks for subclasses, between PROGRESS_START and PROGRESS_END.
        /// </summary>
        protected const int PROGRESS_PHASE1 = 25;
        protected const int PROGRESS_PHASE2 = 50;
        protected const int PROGRESS_PHASE3 = 75;

        public List<IBrFileInfo> ImageFiles { get; set; }

        /// <summary>
        /// Set by Cancel and only read through IsCanceled; nothing here stops a build, so
        /// subclasses must poll it.
        /// </summary>
        private bool mCancel;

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
            NotifyCreationProgress(PROGRESS_START);

            var builder = new PDLStreamBuilder();
            // Progress stays at PROGRESS_START until the subclass reports more, and PROGRESS_END
            // is reported only if this returns without throwing.
            this.BuildDataBlocksInternal(builder);

            NotifyCreationProgress(PROGRESS_END);
            return builder.build();
        }

        /**
         * ストリームの作成を行います.
         */
        public async Task<BrPDLStream> BuildStreamAsync()
        {
            NotifyCreationProgress(PROGRESS_START);

            var builder = new PDLStreamBuilder();
            await this.BuildDataBlocksInternalAsync(builder);

            NotifyCreationProgress(PROGRESS_END);
            return builder.build();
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

        protected void NotifyCreationProgress(int value)
        {
            // The callback is optional; with null, progress is silently dropped.
            if (mCallback != null)
            {
                mCallback.OnUpdateProcessProgress(value);
            }
        }

        /**
         * ビットマップ形式からPDL形式への変換、そして印刷実行ストリームのPDLデータ列作成を実装してください.
         */
        protected abstract void BuildDataBlocksInternal(IBrPDLStreamBuilder builder);

        /**
         * ビットマップ形式からPDL形式への変換、そして印刷実行ストリームのPDLデータ列作成を実装してください.
         */
        protected abstract Task BuildDataBlocksInternalAsync(IBrPDLStreamBuilder builder);


        private class PDLStreamBuilder : IBrPDLStreamBuilder
        {

            private List<BrPDLDataBlock> mDataBlocks = new List<BrPDLDataBlock>();
            /// <summary>
            /// Stays null unless a subclass calls SetCancelBlock; a later call replaces an earlier
            /// one.
            /// </summary>
            private BrPDLDataBlockCancel mCancelBlock;

            public void AddDataBlock(BrPDLDataBlock block)
            {
                mDataBlocks.Add(block);
            }

            public void SetCancelBlock(BrPDLDataBlockCancel block)
            {
                mCancelBlock = block;
            }

            public BrPDLStream build()
            {
                // The block list is passed on as it is, in the order blocks were added.
                return new BrPDLStream(mDataBlocks, mCancelBlock);
            }
        }

    }
}
