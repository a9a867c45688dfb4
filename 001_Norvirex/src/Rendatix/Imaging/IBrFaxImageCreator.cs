using Rendatix.Common.DeviceControl;
using Rendatix.IO;
using Rendatix.Resources;

namespace Rendatix.Imaging
{
    /// <summary>
    /// Interface for a class to create a image data which will be sent via fax from raw data of an image.
    /// </summary>
    public interface IBrFaxImageCreator
    {
        /// <summary>
        /// Create image data which will be sent via fax from source file.
        /// </summary>
        /// <param name="sourceFile">An original data of a fax image. It is input to the object.</param>
        /// <param name="param">Information to crate a fax image data.</param>
        /// <param name="headerInfo">Information to add a header to the fax image. A value is valid only when 
        /// this information is set to the parameter of IBrImageFactory.GetFaxImageCreator().</param>
        /// <returns>Image data.</returns>
        IBrImage CreateFaxImage(
            IBrFileInfo sourceFile,
            BrFaxImageParameters param,
            BrFaxImageHeaderInfo headerInfo);

        /// <summary>
        /// Create image data for preview of the fax.
        /// </summary>
        /// <param name="sourceFile">An original data of a fax image. It is input to the object.</param>
        /// <param name="param">Information to crate a fax image data.</param>
        /// <param name="headerInfo">Information to add a header to the fax image. A value is valid only when 
        /// this information is set to the parameter of IBrImageFactory.GetFaxImageCreator().</param>
        /// <param name="width">Width of the preview.</param>
        /// <param name="height">Height of the preview.</param>
        /// <param name="cacheDir">Directory to save a result image. It is along temp directory if the value is null.</param>
        /// <returns>An image file which contains a fax preview image.</returns>
        IBrFileInfo CreateFaxImagePreview(
            IBrFileInfo sourceFile,
            BrFaxImageParameters param,
            BrFaxImageHeaderInfo headerInfo,
            int width,
            int height,
            IBrDirectoryInfo cacheDir);
    }
}
