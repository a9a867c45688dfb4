/*
 * Reads NumCopies as an integer range plus an integer default.
 */
namespace Norvirex.DataControl
{
    public class BrNumCopiesCapability : BrCapabilityElement<BrValueRange, int>
    {
        protected override string Name
        {
            get { return "NumCopies"; }
        }
    }
}
