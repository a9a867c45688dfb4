/*
 * Block of fixed bytes that always counts as the end of a page and never as a job block, so a
 * consumer treats finishing it as finishing a page.
 */
using System.IO;

namespace Norvirex.Common.DeviceControl
{
    public class BrPDLDataBlockLastPage : BrPDLDataBlock
    {
        private readonly byte[] mLastPage;

        public BrPDLDataBlockLastPage(byte[] data)
        {
            mLastPage = data;
        }

        public override int GetLength()
        {
            return mLastPage.Length;
        }

        public override bool IsLastBlockForPage()
        {
            return true;
        }

        public override bool IsJobBlock()
        {
            return false;
        }

        protected override Stream Init()
        {
            return new MemoryStream(mLastPage);
        }

        protected override Stream Next()
        {
            return null;
        }
    }
}
