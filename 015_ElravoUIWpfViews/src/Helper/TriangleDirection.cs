/*
 * Direction a triangle points, either up or down.
 */
namespace Elravo.UI.Wpf.Views.Helper
{
    public enum TriangleDirection
    {
        /// <summary>
        /// As the first member, Up has the value 0 and is therefore the default.
        /// </summary>
        Up,
        Down,
    }
}
