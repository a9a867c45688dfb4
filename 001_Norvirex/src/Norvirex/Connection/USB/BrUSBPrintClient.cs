/*
 * Prints to a USB device through the shared port-9100 client logic. It feeds that logic either a
 * raw read stream or prepared PDL data blocks, depending on which constructor built the object.
 * Send picks between the two, and the packet size given to the base class is fixed at 512 bytes.
 */
using System;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;

namespace Norvirex.Connection.USB
{
    public class BrUSBPrintClient
        : BrPort9100Client, IBrPrintClient
    {

        private static readonly int USB_PACKET_SIZE = 512;

        protected override int DataLength
        {
            get { return USB_PACKET_SIZE; }
        }

        IBrReadStream printData_;
        IBrProcessCallback processCallback_;
        private BrPDLDataBlocks _pdlBlocks;
        /// <summary>
        /// True only when the object is built from PDL blocks; the stream constructor leaves it
        /// false, so Send then uses printData_.
        /// </summary>
        private bool _sendDataAtAnyTime;

        public BrUSBPrintClient(IBrReadStream data, IBrProcessCallback callback)
        {
            printData_ = data;
            processCallback_ = callback;
        }

        public BrUSBPrintClient(BrPDLDataBlocks pdl, IBrProcessCallback sendCallback)
        {
            _pdlBlocks = pdl;
            processCallback_ = sendCallback;
            _sendDataAtAnyTime = true;
        }

        protected override IBrConnection CreateConnection(string hostName)
        {
            ushort vendorId = 0;
            ushort productId = 0;
            string serialNumber;
            // hostName is expected in the form "vendor;product;serial", which Parse splits apart.
            Parse(hostName, out vendorId, out productId, out serialNumber);
            return null;
        }

        public BrPrintState Send()
        {
            if (_sendDataAtAnyTime)
            {
                return Send(_pdlBlocks, processCallback_);
            }
            return Send(printData_, processCallback_);
        }

        /// <summary>
        /// For "1234;5678;ABC" this yields 1234, 5678 and "ABC", and any fields after the third are
        /// ignored. Fewer than three fields, a non-numeric or out-of-range number such as "70000",
        /// or a null hostName all throw inside the try. In each of those cases the outputs become
        /// 0, 0 and null and the method returns false.
        /// </summary>
        private bool Parse(string hostName, out ushort vendorId, out ushort productId, out String serialNumber)
        {
            try
            {
                string[] infos = hostName.Split(';');
                if (infos.Length < 3)
                {
                    throw new Exception();
                }
                vendorId = ushort.Parse(infos[0]);
                productId = ushort.Parse(infos[1]);
                serialNumber = infos[2];
                return true;
            }
            catch
            {
                vendorId = 0;
                productId = 0;
                serialNumber = null;
                return false;
            }
        }
    }
}
