/*
 * Names this capability PageScanAckUrl for its BrAckUrlCapabilityElement base class.
 */
namespace Norvirex.DataControl
{
    public class BrPageScanAckUrlCapability : BrAckUrlCapabilityElement
    {
        protected override string Name
        {
            get { return "PageScanAckUrl"; }
        }
    }
}
