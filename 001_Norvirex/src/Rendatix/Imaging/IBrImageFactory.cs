using System.IO;
using Rendatix.IO;
using Rendatix.Resources;

namespace Rendatix.Imaging
{
    /// <summary>
    /// Interface for a class to create an Image.
    /// </summary>
    public interface IBrImageFactory
    {
        /// <summary>
        /// Create an instance of BrImage from Image file.
        /// </summary>
        /// <param name="imageFile">An input image file.</param>
        /// <returns>An instance of BrImage.</returns>
        IBrImage CreateImageObject(IBrFileInfo imageFile);

        /// <summary>
        /// Create an instance of BrImage from an Stream of a JPEG file.
        /// </summary>
        /// <param name="jpegStream">A JPEG stream .</param>
        /// <param name="width">Width of the contents of the stream.</param>
        /// <param name="height">Height of the contents of the stream.</param>
        /// <returns>An instance of BrImage.</returns>
        IBrImage CreateImageObject(
            Stream jpegStream, 
            int width, 
            int height);

        /// <summary>
        /// Create an instance of BrImage from a pixel data.
        /// </summary>
        /// <param name="pixels">Pixel data which consists an input image. Width and height are extracted from input pixel data.</param>
        /// <returns>An instance of BrImage.</returns>
        IBrImage CreateImageObject(BrPixels pixels);

        /// <summary>
        /// Create an instance of BrImage from internal image object.
        /// </summary>
        /// <param name="nativeObject">Internal instance of image. Its type depends on implementation of synovex platform.</param>
        /// <returns>An instance of BrImage.</returns>
        /// <remarks>
        /// Recommended to use CreateImageObject(pixels) because it is independent about platform implementation.
        /// </remarks>
        IBrImage CreateImageObject(object nativeObject);
        
        /// <summary>
        /// Create an instance of BrImage which is blank.
        /// </summary>
        /// <param name="width">Size of width.</param>
        /// <param name="height">Size of height.</param>
        /// <returns>An instance of BrImage.</returns>
        IBrImage CreateWhiteImageObject(int width, int height);
    }
}
