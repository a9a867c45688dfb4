/*
 * Holds copy helpers: IsInputStrApplicableCopy treats missing capabilities as allowing copy, and
 * otherwise requires a non-null copy capability.
 */
namespace Norvirex.DataControl
{
    public static class BrSerioControlUtility
    {
        public static bool IsInputStrApplicableCopy(IBrSerioCapabilities caps)
        {
            if (caps == null)
            {
                return true;
            }
            else if (caps.getCopy() != null)
            {
                return true;
            }
            return false;
        }

        public static int INVALID = -1;
    }
}
