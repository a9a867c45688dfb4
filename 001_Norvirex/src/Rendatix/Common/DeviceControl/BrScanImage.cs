/*
 * Holds one scanned image and its metadata as public fields: pixel data, dimensions, format,
 * corner coordinates, page index, document size and real scan size. The constructor does nothing,
 * so every field starts at its default until the producer fills it in.
 */
using Rendatix.Common.Device;
using Rendatix.Common.Util;

namespace Rendatix.Common.DeviceControl
{
  public class BrScanImage
  {
    public byte[] Data;
    public int Width;
    public int Height;
    public int Stride;
    public int LineCount;
    public BrScanCommandParameters.BrScanImageDataFormat Format;
    public BrScanImage.ImageCornerInfo CornerInfo;

    public class ImageCornerInfo
    {
      public int LeftTopX;
      public int LeftTopY;
      public int LeftBottomX;
      public int LeftBottomY;
      public int RightTopX;
      public int RightTopY;
      public int RightBottomX;
      public int RightBottomY;
    }

    public int PageIndex;
    public bool ReverseOrder;
    public BrMediaSize documentSize;
    public int RealScanWidth;
    public int RealScanHeight;

    public BrScanImage()
    {

    }

  }
}
