using System;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;
using static Norvirex.Common.BrDeviceMasterData;
using Norvirex.IO;

namespace Norvirex.Imaging
{
    /// <summary>
    /// No values are set, so JPEG=0, PNG=1, BMP=2, TIFF=3. Reordering the members changes any
    /// stored or cast numbers.
    /// </summary>
    public enum BrImageFormat {
        JPEG,
        PNG,
        BMP,
        TIFF
    }
    /// <summary>
    /// Lets each platform plug in its own fax page and preview builder.
    /// </summary>
    public interface IBrFaxImageCreator
    {
        /// <summary>
        /// As AbstractBrFaxImageCreator.CreateFaxImage.
        /// </summary>
        IBrImage CreateFaxImage(IBrFileInfo sourceFile, BrFaxImageParameters param, BrFaxImageHeaderInfo headerInfo);

        /// <summary>
        /// As AbstractBrFaxImageCreator.CreateFaxImagePreview.
        /// </summary>
        IBrFileInfo CreateFaxImagePreview(IBrFileInfo sourceFile, BrFaxImageParameters param, BrFaxImageHeaderInfo headerInfo, int width, int height, IBrDirectoryInfo cacheDir);

        /// <summary>
        /// As AbstractBrFaxImageCreator.GetImagingInfo.
        /// </summary>
        Tuple<AbstractBrFaxImageCreator.FaxDocumentSize, BrPrintableArea> GetImagingInfo(BrFaxImageParameters param, BrFaxImageHeaderInfo headerInfo);
    }

    /// <summary>
    /// Disposable: whoever creates or receives the image must dispose it.
    /// </summary>
    public interface IBrImage : IDisposable
    {
        /// <summary>
        /// Width
        /// </summary>
        int Width { get; }

        /// <summary>
        /// Height
        /// </summary>
        int Height { get; }

        /// <summary>
        /// Draws an another image with specific transformation.
        /// </summary>
        void DrawTransformedImage(IBrImage drawnImage, BrAffineMatrix affineMatrix, BrRectangle clipRect = null, BrColorMatrix colorMatrix = null);
        /// <summary>
        /// With no argument, pixels come back as ARGB8888.
        /// </summary>
        BrPixels GetPixels(BrPixels.BrColorFormat format = BrPixels.BrColorFormat.ARGB8888);

        BrPixels CreateGray8Pixels();

        /// <summary>
        /// Gets native image object.
        /// It depends on platform or usage of the object. For example, managed class, Fax image creator manipulates with System.Drawing.Bitmap as Image. IOS platform manipulates with UIImage as Image.
        /// </summary>
        Object GetNativeImageObject();

        /// <summary>
        /// Swaps in newImage's content in place of this image's.
        /// </summary>
        void Replace(IBrImage newImage);
        void ApplyColorEffect(BrColorEffect effect);

        /// <summary>
        /// Save to file as specific image-format.
        /// </summary>
        /// <param name="quality">For jpeg. Quality is 1-100.</param>
        void SaveTo(IBrFileInfo file, BrImageFormat format, int quality = 80);

        int GetColorDepth();
    }

    public interface IBrImageFactory
    {
        IBrImage CreateImageObject(IBrFileInfo imageFile);
        IBrImage CreateImageObject(BrPixels pixels);
        /// <summary>
        /// Width and height are supplied by the caller alongside the JPEG stream.
        /// </summary>
        IBrImage CreateImageObject(System.IO.Stream jpegStream, int width, int height);
        IBrImage CreateImageObject(Object nativeObject);
        /// <summary>
        /// Builds a blank white canvas of the given size, for example as a page to draw on.
        /// </summary>
        IBrImage CreateWhiteImageObject(int width, int height);
    }
}
