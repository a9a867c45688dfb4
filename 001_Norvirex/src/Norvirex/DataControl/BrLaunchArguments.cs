/*
 * Empty type for the LaunchArguments element; any content inside it is not bound.
 */
namespace Norvirex.DataControl
{
    public class BrLaunchArguments
    {
    }
}
