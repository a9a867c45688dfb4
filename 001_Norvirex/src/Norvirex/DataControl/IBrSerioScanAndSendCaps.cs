/*
 * Groups the scan capabilities and the image-send capabilities under one constrained capability
 * object.
 */
namespace Norvirex.DataControl
{
    public interface IBrSerioScanAndSendCaps : IBrConstrainedCaps
    {
        IBrSerioScanCaps getScan();
        IBrSerioImageSendCaps getImageSend();
    }
}
