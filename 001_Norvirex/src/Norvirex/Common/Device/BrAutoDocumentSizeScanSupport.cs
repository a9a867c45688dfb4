/*
 * Two-valued setting where On is zero and Off is one.
 */
namespace Norvirex.Common.Device
{
    public enum BrAutoDocumentSizeScanSupport
    {
        On,
        Off
    }
}
