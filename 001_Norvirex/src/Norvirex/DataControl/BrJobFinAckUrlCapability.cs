/*
 * Names this capability JobFinAckUrl for its BrAckUrlCapabilityElement base class.
 */
namespace Norvirex.DataControl
{
    public class BrJobFinAckUrlCapability : BrAckUrlCapabilityElement
    {
        protected override string Name
        {
            get { return "JobFinAckUrl"; }
        }
    }
}
