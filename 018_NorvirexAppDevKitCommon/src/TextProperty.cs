/*
 * Defines panel kinds, with UNKNOWN first, and the vertical and horizontal alignment choices.
 */
namespace Norvirex.AppDevKit.Common
{
    public enum PanelType
    {
        UNKNOWN,
        LED,
        NOTLED
    }

    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right
    }
}
