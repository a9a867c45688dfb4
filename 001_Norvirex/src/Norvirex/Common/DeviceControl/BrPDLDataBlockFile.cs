/*
 * Block read from a file that is opened anew each time reading starts. The caller chooses the
 * page-end flag and the job flag.
 */
using System.IO;
using Norvirex.IO;

namespace Norvirex.Common.DeviceControl
{
    public class BrPDLDataBlockFile : BrPDLDataBlock
    {
        private IBrFileInfo _file;

        private readonly bool isLastBlockForPage;

        private readonly bool isJobBlock;

        public BrPDLDataBlockFile(IBrFileInfo file, bool isLastBlockForPage = false, bool isJobBlock = false)
        {
            _file = file;
            this.isLastBlockForPage = isLastBlockForPage;
            this.isJobBlock = isJobBlock;
        }

        /// <summary>
        /// Copies only the file reference; both flags stay false whatever the source block had.
        /// </summary>
        public BrPDLDataBlockFile(BrPDLDataBlockFile block)
        {
            _file = block._file;
        }


        public override int GetLength()
        {
            return (int)_file.Length();
        }

        public override bool IsLastBlockForPage()
        {
            return isLastBlockForPage;
        }

        public override bool IsJobBlock()
        {
            return isJobBlock;
        }

        /// <summary>
        /// Because the file is reopened here, a block read again after Reset starts at the
        /// beginning of the file.
        /// </summary>
        protected override Stream Init()
        {
            return _file.Open(BrFileMode.Open);
        }

        protected override Stream Next()
        {
            return null;
        }
    }
}
