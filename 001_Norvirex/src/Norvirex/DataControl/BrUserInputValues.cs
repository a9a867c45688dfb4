/*
 * Empty type for UserInputValues; content inside that element is not bound.
 */
namespace Norvirex.DataControl
{
    public class BrUserInputValues
    {
    }
}
