/*
 * Holds paper geometry in inches for the device. BrPaper stores one sheet's width and height. The
 * static PaperSizes table maps media sizes to papers built either directly in inches or from
 * millimetres through ByMM. GetPrintableArea subtracts a per-side margin picked by printer model
 * type and margin mode. BrInchSize.GetInchSize reads this same table, so any edit here changes
 * image sizes as well.
 */
using System;
using System.Collections.Generic;

using Norvirex.Common.Device;

namespace Norvirex.Common
{
    /// <summary>
    /// デバイスのマスタ情報(デバイスの機能に関わる情報）
    /// </summary>
    public static class BrDeviceMasterData
    {
        /// <summary>
        /// are printable bounds
        /// </summary>
        public class BrPrintableArea
        {
            /// <summary>
            /// Inches, either copied from a BrPaper or derived from it by GetPrintableArea.
            /// </summary>
            public Double Width { get; set; }
            public Double Height { get; set; }
        }

        public class BrPaper
        {
            /// <summary>
            /// These are per-side margins in inches. The borderless values are negative, so
            /// subtracting them twice makes the area larger than the paper. BrPageImageParams
            /// hard-codes the same four numbers as image offsets, so changing one here puts the two
            /// out of step.
            /// </summary>
            private const Double LASER_BORDERLESS_MARGIN = -0.15;
            private const Double LASER_BORDER_MARGIN = 0.16811;
            private const Double INK_BORDERLESS_MARGIN = -0.10;
            private const Double INK_BORDER_MARGIN = 0.11811;

            #region Property
            /// <summary>
            /// paper width
            /// </summary>
            public Double Width { get; set; }
            /// <summary>
            /// paper height
            /// </summary>
            public Double Height { get; set; }

            #endregion

            #region Constructor

            /// <summary>
            /// Takes inches and checks nothing, so zero or negative sizes are stored as given.
            /// </summary>
            public BrPaper(Double widthInch, Double heightInch)
            {
                Width = widthInch;
                Height = heightInch;
            }

            private BrPaper() { }

            #endregion

            /// <summary>
            /// Converts at 0.03937 inch per millimetre. For example, A4 at 210 x 297 mm gives about
            /// 8.268 x 11.693 in.
            /// </summary>
            static BrPaper ByMM(Int32 widthMM, Int32 heightMM)
            {
                Double mmInchConverter = 0.03937;
                return new BrPaper(widthMM * mmInchConverter, heightMM * mmInchConverter);
            }

            /// <summary>
            /// Returns the whole sheet as a new object with no margin removed.
            /// </summary>
            public BrPrintableArea GetLabelPrintableArea()
            {
                BrPrintableArea printable = new BrPrintableArea { Width = this.Width, Height = this.Height };
                return printable;
            }

            /// <summary>
            /// Every model other than PRINT_INKJET gets the laser values, and every margin other
            /// than Borderless, NoMargin included, gets the bordered values. Letter on laser with
            /// Normal gives 8.5 - 2 x 0.16811 = 8.16378 in wide. Letter on inkjet with Borderless
            /// gives 8.5 + 0.2 = 8.7 in.
            /// </summary>
            public BrPrintableArea GetPrintableArea(BrPrinterModelType model, BrPrintMargin margin)
            {
                BrPrintableArea printable = new BrPrintableArea();
                if (model == BrPrinterModelType.PRINT_INKJET)
                {
                    if (margin == BrPrintMargin.Borderless)
                    {
                        printable.Width = this.Width - 2 * INK_BORDERLESS_MARGIN;
                        printable.Height = this.Height - 2 * INK_BORDERLESS_MARGIN;
                    }
                    else
                    {
                        printable.Width = this.Width - 2 * INK_BORDER_MARGIN;
                        printable.Height = this.Height - 2 * INK_BORDER_MARGIN;
                    }

                }
                else
                {
                    if (margin == BrPrintMargin.Borderless)
                    {
                        printable.Width = this.Width - 2 * LASER_BORDERLESS_MARGIN;
                        printable.Height = this.Height - 2 * LASER_BORDERLESS_MARGIN;
                    }
                    else
                    {
                        printable.Width = this.Width - 2 * LASER_BORDER_MARGIN;
                        printable.Height = this.Height - 2 * LASER_BORDER_MARGIN;
                    }
                }
                return printable;
            }

            /// <summary>
            /// Not every BrMediaSize member has an entry, and indexing a missing one throws
            /// KeyNotFoundException. The field is public and writable, and each entry is a shared
            /// BrPaper with setters, so editing a looked-up paper changes it for every later
            /// reader.
            /// </summary>
            public static Dictionary<BrMediaSize, BrPaper> PaperSizes = new Dictionary<BrMediaSize, BrPaper>
            {
                { BrMediaSize.ISO_A3, ByMM(297, 420) },
                { BrMediaSize.ISO_A4, ByMM(210, 297) },
                { BrMediaSize.ISO_A5, ByMM(148, 210) },
                { BrMediaSize.ISO_A6, ByMM(105, 148) },
                { BrMediaSize.ISO_B4, ByMM(250, 353) },
                { BrMediaSize.ISO_B5, ByMM(176, 250) },
                { BrMediaSize.ISO_B6, ByMM(125, 176) },
                { BrMediaSize.ISO_C5Envelope, ByMM(162, 229) },
                { BrMediaSize.ISO_DLEnvelope, ByMM(110, 220) },
                { BrMediaSize.NA_Letter, new BrPaper(8.5, 11.0) },
                { BrMediaSize.NA_Statement, new BrPaper(5.5, 8.5) },
                { BrMediaSize.NA_Legal, new BrPaper(8.5, 14.0) },
                { BrMediaSize.NA_Ledger, new BrPaper(11, 17) },
                { BrMediaSize.NA_Index4x6, new BrPaper(4, 6) },
                { BrMediaSize.NA_Photo2L, new BrPaper(5, 7) },
                { BrMediaSize.NA_Executive, new BrPaper(7.25, 10.5) },
                { BrMediaSize.JIS_B4, ByMM(257, 364) },
                { BrMediaSize.JIS_B5, ByMM(182, 257) },
                { BrMediaSize.Hagaki, ByMM(100, 148) },
                { BrMediaSize.PhotoL, new BrPaper(3.5, 5) },
                { BrMediaSize.Folio, new BrPaper(8.27, 13) },
                { BrMediaSize.BusinessCard, ByMM(60, 90) },
                { BrMediaSize.Label, ByMM(120, 120) },
                { BrMediaSize.MexicanLegal, new BrPaper(8.5, 13.4) },
                { BrMediaSize.IndiaLegal, ByMM(215, 345) }
            };

        }
    }
}
