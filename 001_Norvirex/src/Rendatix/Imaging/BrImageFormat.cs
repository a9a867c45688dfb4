namespace Rendatix.Imaging
{
    /// <summary>
    /// Image file format.
    /// </summary>
    public enum BrImageFormat
    {
        /// <summary>JPEG</summary>
        JPEG,

        /// <summary>PNG</summary>
        PNG,

        /// <summary>BMP</summary>
        BMP,

        /// <summary>TIFF</summary>
        TIFF,
    }
}
