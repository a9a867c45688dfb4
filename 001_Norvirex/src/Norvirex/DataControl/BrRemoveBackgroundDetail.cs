/*
 * Groups the mono and colour background-removal settings as two independently settable properties.
 */
namespace Norvirex.DataControl
{
    public class BrRemoveBackgroundDetail
    {
        public BrRemoveBackgroundMono RemoveBackgroundMono { get; set; }
        public BrRemoveBackgroundColor RemoveBackgroundColor { get; set; }
    }
}
