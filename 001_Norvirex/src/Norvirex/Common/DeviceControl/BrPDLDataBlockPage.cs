/*
 * Represents one whole page as a block: start bytes, then the page data opened from a PDLFileInfo,
 * then end bytes, read one after another through the base Read. If the block was cancelled and a
 * cancel page end was given, those bytes replace the normal end bytes. The block always counts as
 * the end of a page.
 */
using System;
using System.IO;

namespace Norvirex.Common.DeviceControl
{
    public class BrPDLDataBlockPage : BrPDLDataBlock
    {
        private byte[] mPageStartData;
        private byte[] mPageEndData;
        private PDLFileInfo mPageData;
        private byte[] mCancelPageEnd;

        private enum PageState
        {
            PageStart,
            PageData,
            PageEnd
        }

        private PageState mState;

        public BrPDLDataBlockPage(byte[] pageStart, byte[] pageEnd, PDLFileInfo pageData, byte[] cancelPageEnd = null)
        {
            mPageStartData = pageStart;
            mPageEndData = pageEnd;
            mPageData = pageData;
            mState = PageState.PageStart;
            mCancelPageEnd = cancelPageEnd;
        }

        /// <summary>
        /// Shares every array and the page data with the earlier block but starts at the page
        /// start, so one page can be queued again.
        /// </summary>
        public BrPDLDataBlockPage(BrPDLDataBlockPage previous)
        {
            mPageStartData = previous.mPageStartData;
            mPageEndData = previous.mPageEndData;
            mPageData = previous.mPageData;
            mState = PageState.PageStart;
            mCancelPageEnd = previous.mCancelPageEnd;
        }
        /// <summary>
        /// Counts the normal end bytes and not the cancel ones, so the length is exact only for a
        /// page that was not cancelled.
        /// </summary>
        public override int GetLength()
        {
            return mPageStartData.Length + mPageData.Length + mPageEndData.Length;
        }

        public override bool IsLastBlockForPage()
        {
            return true;
        }

        public override bool IsJobBlock()
        {
            return false;
        }

        /// <summary>
        /// Init also resets the state, so a block read again after Reset starts over at the page
        /// start.
        /// </summary>
        protected override Stream Init()
        {
            mState = PageState.PageStart;
            return new MemoryStream(mPageStartData);
        }

        /// <summary>
        /// Steps from PageStart to PageData to PageEnd, and once past PageEnd it returns null,
        /// which ends the block. Cancel is checked only after the page data is done, so a cancel at
        /// any earlier point still sends the full data and then the cancel end.
        /// </summary>
        protected override Stream Next()
        {
            if (mState == PageState.PageStart)
            {
                mState = PageState.PageData;
                // If opening fails the exception is passed on to the caller, so a page
                // without its data is never sent as if it were complete.
                return mPageData.Open();
            }
            else if (mState == PageState.PageData)
            {
                mState = PageState.PageEnd;
                if (IsCancelled() && mCancelPageEnd != null)
                {
                    return new MemoryStream(mCancelPageEnd);
                }
                return new MemoryStream(mPageEndData);
            }

            return null;
        }

        public abstract class PDLFileInfo
        {
            public abstract int Length
            {
                get;
            }

            public abstract Stream Open();
        }
    }
}
