/*
 * Tightens the inherited ASCII check so characters forbidden in file names, and spaces, are
 * rejected too.
 */
namespace LorbeDor.Common.Behavior
{
    public class AsciiFileNameTextboxBehavior : AsciiTextboxBehavior
    {
        protected override string pattern { get; } = @"^(?!.*[\\/:*?"" <>|])(?=^[\x20-\x7E\s]+$)";

    }
}
