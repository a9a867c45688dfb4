/*
 * Adapts an IBrFileInfo to the PDL page's file-info type, giving the file's length as an int and
 * opening it with BrFileMode.Open.
 */
using Norvirex.Common.DeviceControl;
using Norvirex.IO;

namespace Norvirex.DataBuilder
{
    internal class BrSimplePDLFileInfo : BrPDLDataBlockPage.PDLFileInfo
    {
        IBrFileInfo _file;
        public BrSimplePDLFileInfo(IBrFileInfo file)
        {
            _file = file;
        }

        public override int Length
        {
            get
            {
                return (int) _file.Length();
            }
        }

        public override System.IO.Stream Open()
        {
            return _file.Open(BrFileMode.Open);
        }
    }
}
