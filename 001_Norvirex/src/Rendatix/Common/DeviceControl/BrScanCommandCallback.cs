/*
 * Joins progress, keep-alive and scanned-image notifications into one abstract base that a single
 * callback object can implement.
 */
using Rendatix.Common.Device;

namespace Rendatix.Common.DeviceControl
{
    public abstract class BrScanCommandCallback : IBrProcessCallback, IBrScanImageListener
    {
        public abstract void OnUpdateProcessProgress(int value);
        public abstract void OnNotifyProcessAlive();
        public abstract void OnScanImageRead(BrScanImage image);
    }
}
