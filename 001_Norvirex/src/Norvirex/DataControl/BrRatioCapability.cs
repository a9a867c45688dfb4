/*
 * Reads Ratio as an integer range and default for EnlargeReduce.
 */
namespace Norvirex.DataControl
{
    public class BrRatioCapability : BrCapabilityElement<BrValueRange, int>, IPaperSizeScale
    {
        protected override string Name
        {
            get { return "Ratio"; }
        }
    }
}
