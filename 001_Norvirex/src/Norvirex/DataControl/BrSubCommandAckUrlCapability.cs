/*
 * Names this capability SubCommandAckUrl for its BrAckUrlCapabilityElement base class.
 */
namespace Norvirex.DataControl
{
    public class BrSubCommandAckUrlCapability : BrAckUrlCapabilityElement
    {
        protected override string Name
        {
            get { return "SubCommandAckUrl"; }
        }
    }
}
