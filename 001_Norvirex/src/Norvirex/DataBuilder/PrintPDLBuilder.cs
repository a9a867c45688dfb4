/*
 * Picks and provides the base for the builders that turn page image files into PDL data blocks.
 * The factory maps the requested encoding to a JPEG, PostScript or PCL builder. Each builder's
 * sync or async entry point first checks that a device spec, parameters and at least one page
 * image exist. It then passes these, together with the cache directory and the block callback, as
 * arguments to the subclass's abstract overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.IO;

namespace Norvirex.DataBuilder
{
    public class BrPrintPDLBuilderFactory
    {
        /// <summary>
        /// A null printParams fails when encoding is read, before any builder is created.
        /// </summary>
        public static BrPrintPDLBuilderBase createPDLBuilder(BrDeviceSpec deviceSpec, BrPrintParameters printParams, IBrProcessCallback callback, IBrDirectoryInfo cacheDir)
        {
            switch (printParams.encoding)
            {
                // All six of these encodings, including both common-PDL page-flip modes, get the
                // JPEG builder.
                case BrPrinterPDL.Jpeg_BH9:
                case BrPrinterPDL.Jpeg_BH11:
                case BrPrinterPDL.Jpeg_BHmini11:
                case BrPrinterPDL.Jpeg_BHS13:
                case BrPrinterPDL.BrCommonPDL_ManualPageFlip:
                case BrPrinterPDL.BrCommonPDL_AutoPageFlip:
                    return new BrPDLJpegBuilder(deviceSpec, printParams, callback, cacheDir);
                case BrPrinterPDL.PostScript:
                    return new BrPDLPostScriptBuilder(deviceSpec, printParams, callback, cacheDir);
                case BrPrinterPDL.PCL_BrMonochrome:
                    return new BrPDLPclBuilder(deviceSpec, printParams, callback, cacheDir);
                // Any other encoding throws instead of returning null, so a caller never receives
                // a missing builder.
                default:
                    throw new System.NotImplementedException();
            }
        }
    }

    public abstract class BrPrintPDLBuilderBase : BrPDLBuilderBase
    {
        /// <summary>
        /// Subclasses supply the data blocks for each stage of a job: its start and end, one block
        /// per page file, a last-page block and a cancel block, plus whether a trailing blank page
        /// is needed.
        /// </summary>
        public abstract class PrintCommand
        {
            protected BrDeviceSpec mDeviceSpec;
            protected BrPrintParameters mParameters;
            public abstract BrPDLDataBlockJob jobStart();

            public abstract BrPDLDataBlockJob jobEnd();

            public abstract BrPDLDataBlockPage pageData(string file);

            public abstract BrPDLDataBlockLastPage lastPage();

            public abstract BrPDLDataBlockCancel cancelJob();

            public abstract bool needLastWhitePage();

            protected PrintCommand(BrDeviceSpec deviceSpec, BrPrintParameters param)
            {
                mDeviceSpec = deviceSpec;
                mParameters = param;
            }
        }

        /// <summary>
        /// Holds a page's image file together with its resolution and pixel size.
        /// </summary>
        protected class PrintableData
        {
            public IBrFileInfo mDataFile;
            public BrResolution mDpi;
            public int mWidth;
            public int mHeight;
        }

        public BrDeviceSpec deviceSpec
        {
            get; set;
        }

        public BrPrintParameters Params
        {
            get; set;
        }

        /// <summary>
        /// Fixed at 100 for subclasses that encode JPEG.
        /// </summary>
        protected const int JPG_QUALITY = 100;


        protected BrPrintPDLBuilderBase(BrDeviceSpec deviceSpec, BrPrintParameters printParams, IBrProcessCallback callback,
            IBrDirectoryInfo cacheDir)
            : base(callback, cacheDir)
        {
            this.deviceSpec = deviceSpec;
            this.Params = printParams;
        }

        /// <summary>
        /// The checks run in this order, so when several things are missing the message names the
        /// first: no device spec, then no parameters, then a null or empty ImageFiles list.
        /// </summary>
        protected override void BuildDataBlocksInternal(IBrPDLDataBlockCreateCallback builder)
        {
            if (deviceSpec == null)
            {
                throw new System.InvalidOperationException("No Printer");
            }
            if (Params == null)
            {
                throw new System.InvalidOperationException("No Params");
            }
            if (ImageFiles == null || ImageFiles.Count <= 0)
            {
                throw new System.InvalidOperationException("No PageImagePaths");
            }

            BuildDataBlocksInternal(deviceSpec, Params, ImageFiles, CacheDir, builder);
        }

        /// <summary>
        /// Runs the same three checks as the synchronous path before it awaits the subclass
        /// overload. Because the method is async, a failed check surfaces through the returned Task
        /// instead of being thrown at the call.
        /// </summary>
        protected override async Task BuildDataBlocksInternalAsync(IBrPDLDataBlockCreateCallback builder)
        {
            if (deviceSpec == null)
            {
                throw new System.InvalidOperationException("No Printer");
            }
            if (Params == null)
            {
                throw new System.InvalidOperationException("No Params");
            }
            if (ImageFiles == null || ImageFiles.Count <= 0)
            {
                throw new System.InvalidOperationException("No PageImagePaths");
            }
            await BuildDataBlocksInternalAsync(deviceSpec, Params, ImageFiles, CacheDir, builder);
        }

        /// <summary>
        /// Subclasses receive the checked values as arguments, with ImageFiles passed as
        /// pageImagePaths.
        /// </summary>
        protected abstract void BuildDataBlocksInternal(BrDeviceSpec deviceSpec, BrPrintParameters parameters,
            List<IBrFileInfo> pageImagePaths, IBrDirectoryInfo cacheDir, IBrPDLDataBlockCreateCallback streamBuilder);

        protected abstract Task BuildDataBlocksInternalAsync(BrDeviceSpec deviceSpec, BrPrintParameters parameters,
            List<IBrFileInfo> pageImagePaths, IBrDirectoryInfo cacheDir, IBrPDLDataBlockCreateCallback streamBuilder);
    }
}
