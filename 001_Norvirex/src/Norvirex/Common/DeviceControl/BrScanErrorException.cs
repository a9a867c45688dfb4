/*
 * Carries a BrScanState along with the message, so a response parser can report a device error as
 * a failed response with that status.
 */
using System;

namespace Norvirex.Common.DeviceControl {
    public class BrScanErrorException : Exception {
        private BrScanState mStatus;

        public BrScanState error() {
            return mStatus;
        }

        public BrScanErrorException(string message, BrScanState err)
            :base(message)
        {
            mStatus = err;
        }
    }
}
