using System;
using Rendatix.IO;
using Rendatix.Resources;

namespace Rendatix.Imaging
{
    /// <summary>
    /// Interface for a class which operate image data.
    /// </summary>
    public interface IBrImage : IDisposable
    {
        /// <summary>
        /// Gets the width of the image.
        /// </summary>
        int Width
        {
            // Width reflects the image currently held, so it can change after Replace swaps in
            // another internal image.
            get;
        }

        /// <summary>
        /// Gets the height of the image.
        /// </summary>
        int Height
        {
            // When the image is built from BrPixels, Height comes from the pixel data, so it
            // matches the pixels passed to the factory.
            get;
        }

        /// <summary>
        /// Paste the image by transforming.
        /// </summary>
        /// <param name="drawnImage">Image to be pasted on this image.</param>
        /// <param name="affineMatrix">Transformation matrix.</param>
        /// <param name="clipRect">Clip area of the image to be pasted. Or null when the clip does not set.</param>
        /// <param name="colorMatrix">Color transformation matrix. 
        /// It is used when drawnImage is grayscale and this image is color. Or null when it is unnecessary.</param>
        void DrawTransformedImage(
            IBrImage drawnImage,
            BrAffineMatrix affineMatrix,
            BrRectangle clipRect = null,
            BrColorMatrix colorMatrix = null);

        /// <summary>
        /// Get a copy of internal pixel which consist of this image.
        /// </summary>
        /// <param name="format">Format to express colors.</param>
        /// <returns>Pixel values.</returns>
        BrPixels GetPixels(BrPixels.BrColorFormat format = BrPixels.BrColorFormat.ARGB8888);

        /// <summary>
        /// Create a pixels which consists a grayscale image from this image.
        /// </summary>
        /// <returns>Pixels of a grayscale image.</returns>
        BrPixels CreateGray8Pixels();

        /// <summary>
        /// Take an internal image instance.
        /// </summary>
        /// <returns>An internal instance of this image.</returns>
        object GetNativeImageObject();

        /// <summary>
        /// Change a internal image which the object inside IBrImage holds.
        /// </summary>
        /// <param name="newImage">New instance which you want the current internal object become.</param>
        void Replace(IBrImage newImage);

        /// <summary>
        /// Change colors of this image with the effect.
        /// </summary>
        /// <param name="effect">Effect setting.</param>
        void ApplyColorEffect(BrColorEffect effect);

        /// <summary>
        /// Save this image to a file with the specified format.
        /// </summary>
        /// <param name="file">File to save.</param>
        /// <param name="format">Format of file.</param>
        /// <param name="quality">Quality of JPEG image. Specify 1 - 100.</param>
        void SaveTo(
            IBrFileInfo file,
            BrImageFormat format,
            int quality = 80);
    }
}
