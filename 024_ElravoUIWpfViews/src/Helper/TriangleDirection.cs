namespace Elravo.UI.Wpf.Views.Helper
{
    /// <summary>
    ///     TriangleDirectionの列挙
    /// </summary>
    public enum TriangleDirection
    {
        /// <summary>
        ///     上
        /// </summary>
        Up, 

        /// <summary>
        ///     下
        /// </summary>
        Down, 
    }
}
