namespace Norvirex.Environment
{
    /// <summary>
    /// What Current.CreateMemoryChecker hands out. No code of the library calls a member of it,
    /// so it declares none.
    /// </summary>
    public abstract class BrMemoryChecker
    {
    }

    /// <summary>
    /// The desktop (.NET Framework) memory checker created by Current.
    /// </summary>
    public class Net45BrMemoryChecker : BrMemoryChecker
    {
    }
}
