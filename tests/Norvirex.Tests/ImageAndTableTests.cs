/*
 * Checks the image pipeline and the built-in model tables. The first test makes a gray copy of a
 * generated page and draws it onto the right half of a white canvas. It then saves the canvas in
 * four formats and reads each file back with System.Drawing. The second test looks models up in
 * the stored device specs and the NG firmware list.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Environment;
using Norvirex.Imaging;
using Norvirex.IO;
using Norvirex.Print;
using Xunit;

namespace Norvirex.Tests
{
    public class ImageAndTableTests
    {
        [Fact]
        public void Image_DrawnAndSavedInEachFormat_ReadsBack()
        {
            string dir = TestFiles.Folder();
            IBrImageFactory factory = Current.ImageFactory;
            // Takes a 100 by 80 page, makes a Gray8 copy of it and creates a white canvas twice as
            // wide.
            using (IBrImage source = factory.CreateImageObject(Current.FileSystem.CreateBrFileInfo(TestFiles.Page(dir, "p.png", ImageFormat.Png, 100, 80))))
            using (IBrImage gray = factory.CreateImageObject(source.CreateGray8Pixels()))
            using (IBrImage canvas = factory.CreateWhiteImageObject(200, 80))
            {
                // Shifting by 100 pixels puts the gray copy exactly over the canvas's right half.
                canvas.DrawTransformedImage(gray, BrAffineMatrix.MakeTranslateMatrix(100, 0));
                foreach (BrImageFormat format in new[] { BrImageFormat.JPEG, BrImageFormat.PNG, BrImageFormat.BMP, BrImageFormat.TIFF })
                {
                    // The enum name becomes the extension, as in "out.JPEG".
                    string file = Path.Combine(dir, "out." + format);
                    canvas.SaveTo(Current.FileSystem.CreateBrFileInfo(file), format, 95);
                    using (var bmp = new Bitmap(file))
                    {
                        Assert.Equal(200, bmp.Width);
                        // left half white, the gray copy's top bar black on the right
                        Assert.True(bmp.GetPixel(50, 5).GetBrightness() > 0.9, format + " left");
                        Assert.True(bmp.GetPixel(150, 5).GetBrightness() < 0.1, format + " bar");
                        Assert.True(bmp.GetPixel(105, 70).GetBrightness() > 0.9, format + " white");
                    }
                }
            }
        }

        [Fact]
        public void ModelTables_KnowListedModelsOnly()
        {
            BrDeviceSpec spec = BrDeviceSpec.StoredDeviceInfo("MFC-9420CN");
            Assert.Equal(BrPrinterPDL.PostScript, spec.PrinterSpec.DefaultPDLType);
            // the maker prefix of a reported model name is left out of the lookup
            Assert.Same(BrDeviceSpec.StoredDeviceInfo("MFC-J4510DW"), BrDeviceSpec.StoredDeviceInfo("Rendatix MFC-J4510DW"));
            // A model that is not in the tables yields null instead of a default spec.
            Assert.Null(BrDeviceSpec.StoredDeviceInfo("XX-0000"));

            // The maker prefix and " series" suffix still match the listed model, and firmware
            // 1.01 is flagged.
            Assert.True(NGFirmInfoUtil.IsNGFirm(SpecialDeviceList.DL_NG_FIRM_LIST, "Rendatix HL-L5100DN series", "1.01"));
            // The same model with firmware 1.03 is not flagged.
            Assert.False(NGFirmInfoUtil.IsNGFirm(SpecialDeviceList.DL_NG_FIRM_LIST, "HL-L5100DN", "1.03"));
            Assert.False(NGFirmInfoUtil.IsNGFirm(SpecialDeviceList.DL_NG_FIRM_LIST, "XX-0000", "1.01"));
        }
    }
}
