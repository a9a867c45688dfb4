using System;


namespace Norvirex.Rendatix.AppDevKit.Query2.Device.USB
{
    internal class ScannerWinUSBGuids
    {
        /// <summary>
        /// These values must match the native header named in the comment, or the managed and
        /// native sides will look for different device interfaces.
        /// </summary>
        public static Guid RendatixDSModelWinUSBGuid =   //!!!!! Make sure to edit in ScannerWinUSBGuids.h file, too. !!!!!
            new Guid(0xc88c9cc8, 0xa67a, 0x44d4, 0x9c, 0xac, 0x2a, 0x49, 0x52, 0x92, 0xa6, 0xf6);
        public static Guid FitModelWinUSBGuid =         //!!!!! Make sure to edit in ScannerWinUSBGuids.h file, too. !!!!!
            new Guid(0xbb6cddcc, 0x9817, 0x446a, 0x99, 0xc9, 0x37, 0x66, 0x00, 0x7d, 0x15, 0x37);
    }
}
