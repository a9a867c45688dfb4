using System;
using System.Windows;
using System.Windows.Controls;
using static TwDsUiSample.TwUiIfDefines;

namespace ScanSizeCalc
{
    /// <summary>
    /// Class for converting capability units.
    /// </summary>
    public class CConvertUnit
    {
        /// <summary>
        /// Max value of unsigned long
        /// </summary>
        private const ulong ULONG_MAX = UInt32.MaxValue;
        /// <summary>
        /// Inch-Millimeter conversion rate
        /// </summary>
        private const Int64 SSUC_INCH_MM = 254;
        /// <summary>
        /// Inch max for inch-millimeter conversion.
        /// </summary>
        private const Int64 SSUC_INCH_MAX = 16909320;
        /// <summary>
        /// Millimeter max for millimeter-inch conversion.
        /// </summary>
        private const Int64 SSUC_MM_MAX = 42949672;
        /// <summary>
        /// WPF unit/inch.
        /// </summary>
        private const UInt64 WPFUNIT = 96;

        /// <summary>
        /// Converting to the designated unit (TWDSUI_AXIS Ver.)
        /// </summary>
        /// <param name="sSrcAxis">Converted TWDSUI_AXIS value</param>
        /// <param name="srcUnit">Unit of the conversion source to be referred when a unit value is set in capability value</param>
        /// <param name="lpCnvAxis">Conversion destination value</param>
        /// <param name="cnvUnit">Unit of the conversion destination (Indicate unit to convert)</param>
        /// <returns>Designated conversion result. True is success</returns>
        public static bool ConvertUnit(TWDSUI_AXIS sSrcAxis, TWDSUI_UNITTYPE srcUnit, out TWDSUI_AXIS lpCnvAxis, TWDSUI_UNITTYPE cnvUnit)
        {
            // The out value is written on every path, so callers read zeros, never stale data,
            // when this returns false.
            bool ret = false;

            ulong x;
            ulong y;

            // The x result is discarded if y fails, so either both axes convert or neither does.
            if (ConvertUnit((ulong)sSrcAxis.x, srcUnit, out x, cnvUnit) &&
                ConvertUnit((ulong)sSrcAxis.y, srcUnit, out y, cnvUnit))
            {
                // Narrowing to UInt32 cannot lose data here because every converter that can
                // succeed caps its result at UInt32.MaxValue or below.
                lpCnvAxis.x = (UInt32)x;
                lpCnvAxis.y = (UInt32)y;

                ret = true;
            }
            else
            {
                lpCnvAxis.x = 0;
                lpCnvAxis.y = 0;
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (TWDSUI_RECT Ver.)
        /// </summary>
        /// <param name="sSrcRect">Converted TWDSU_RECT value</param>
        /// <param name="srcUnit">Unit of the conversion source to be referred when a unit value is set in capability value</param>
        /// <param name="lpCnvRect">Conversion destination value</param>
        /// <param name="cnvUnit">Unit of the conversion destination (Indicate unit to convert)</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// Notify the maximum range of unit when conversion of success size exceeds the maximum value.
        /// </remarks>
        public static bool ConvertUnit(TWDSUI_RECT sSrcRect, TWDSUI_UNITTYPE srcUnit, out TWDSUI_RECT lpCnvRect, TWDSUI_UNITTYPE cnvUnit)
        {
            // Either all four edges convert or the whole rectangle is zeroed and false is
            // returned.
            bool ret = false;

            ulong left;
            ulong right;
            ulong top;
            ulong bottom;

            // A negative edge cast to ulong becomes a value near UInt64.MaxValue, which fails the
            // range checks, so any rectangle with a negative coordinate returns false here.
            // ConvertUnit_negative handles signed edges.
            if(ConvertUnit((ulong)sSrcRect.left, srcUnit, out left, cnvUnit) &&
                ConvertUnit((ulong)sSrcRect.right, srcUnit, out right, cnvUnit) &&
                ConvertUnit((ulong)sSrcRect.top, srcUnit, out top, cnvUnit) &&
                ConvertUnit((ulong)sSrcRect.bottom, srcUnit, out bottom, cnvUnit))
            {
                lpCnvRect.left = (int)left;
                lpCnvRect.right = (int)right;
                lpCnvRect.top = (int)top;
                lpCnvRect.bottom = (int)bottom;

                ret = true;
            }
            else
            {
                lpCnvRect.left = 0;
                lpCnvRect.right = 0;
                lpCnvRect.top = 0;
                lpCnvRect.bottom = 0;
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (TWDSUI_RECT (long) Ver.)
        /// </summary>
        /// <param name="sSrcRect">Converted TWDSU_RECT value</param>
        /// <param name="srcUnit">Unit of the conversion source to be referred when a unit value is set in capability value</param>
        /// <param name="lpCnvRect">Conversion destination value</param>
        /// <param name="cnvUnit">Unit of the conversion destination (Indicate unit to convert)</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// Notify the maximum range of unit when conversion of success size exceeds the maximum value.
        /// </remarks>
        public static bool ConvertUnit_negative(TWDSUI_RECT sSrcRect, TWDSUI_UNITTYPE srcUnit, out TWDSUI_RECT lpCnvRect, TWDSUI_UNITTYPE cnvUnit)
        {
            // This is the signed counterpart of the rectangle overload. Each edge keeps its sign
            // through the Int64 converters.
            bool ret = false;

            Int64 left;
            Int64 right;
            Int64 top;
            Int64 bottom;

            if (ConvertUnit((Int64)sSrcRect.left, srcUnit, out left, cnvUnit) &&
                ConvertUnit((Int64)sSrcRect.right, srcUnit, out right, cnvUnit) &&
                ConvertUnit((Int64)sSrcRect.top, srcUnit, out top, cnvUnit) &&
                ConvertUnit((Int64)sSrcRect.bottom, srcUnit, out bottom, cnvUnit))
            {
                lpCnvRect.left = (Int32)left;
                lpCnvRect.right = (Int32)right;
                lpCnvRect.top = (Int32)top;
                lpCnvRect.bottom = (Int32)bottom;

                ret = true;
            }
            else
            {
                lpCnvRect.left = 0;
                lpCnvRect.right = 0;
                lpCnvRect.top = 0;
                lpCnvRect.bottom = 0;
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (TWDSUI_SCANAREA Ver.)
        /// </summary>
        /// <param name="sSrcSize">Converted TWDSUI_SCANAREA value</param>
        /// <param name="lpCnvSize">Conversion destination capability value</param>
        /// <param name="cnvUnit">Unit of the conversion destination (Indicate unit to convert)</param>
        /// <returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// Notify the maximum range of unit when conversion of success size exceeds the maximum value.
        /// </remarks>
        public static bool ConvertUnit(TWDSUI_SCANAREA sSrcSize, out TWDSUI_SCANAREA lpCnvSize, TWDSUI_UNITTYPE cnvUnit)
        {
            // The destination is always stamped with cnvUnit before any conversion, so even a
            // failed call reports the requested unit with zero sizes.
            bool ret = false;

            // ScanArea information is not treated as it is.
            lpCnvSize.offsetX = 0;
            lpCnvSize.offsetY = 0;
            lpCnvSize.width = 0;
            lpCnvSize.height = 0;
            lpCnvSize.unit = cnvUnit;

            // No conversion processing of scan area information if any is the pixel.
            if (sSrcSize.unit != TWDSUI_UNITTYPE.PIXEL && lpCnvSize.unit != TWDSUI_UNITTYPE.PIXEL)
            {
                ulong newOffsetX;
                ulong newOffsetY;
                ulong newWidth;
                ulong newHeight;

                // MM to INCH and INCH to MM are the only real conversions. Any other pair of
                // non-pixel units falls to the copy branch below.
                if (sSrcSize.unit == TWDSUI_UNITTYPE.MM && lpCnvSize.unit == TWDSUI_UNITTYPE.INCH)
                {
                    if (true == ConvMillimeterToInch(sSrcSize.offsetX, out newOffsetX) &&
                        true == ConvMillimeterToInch(sSrcSize.offsetY, out newOffsetY) &&
                        true == ConvMillimeterToInch(sSrcSize.width, out newWidth) &&
                        true == ConvMillimeterToInch(sSrcSize.height, out newHeight))
                    {
                        lpCnvSize.offsetX = (UInt32)newOffsetX;
                        lpCnvSize.offsetY = (UInt32)newOffsetY;
                        lpCnvSize.width = (UInt32)newWidth;
                        lpCnvSize.height = (UInt32)newHeight;

                        // Update return value.
                        ret = true;
                    }
                }
                else if (sSrcSize.unit == TWDSUI_UNITTYPE.INCH && lpCnvSize.unit == TWDSUI_UNITTYPE.MM)
                {
                    if (true == ConvInchToMillimeter(sSrcSize.offsetX, out newOffsetX) &&
                        true == ConvInchToMillimeter(sSrcSize.offsetY, out newOffsetY) &&
                        true == ConvInchToMillimeter(sSrcSize.width, out newWidth) &&
                        true == ConvInchToMillimeter(sSrcSize.height, out newHeight))
                    {
                        lpCnvSize.offsetX = (UInt32)newOffsetX;
                        lpCnvSize.offsetY = (UInt32)newOffsetY;
                        lpCnvSize.width = (UInt32)newWidth;
                        lpCnvSize.height = (UInt32)newHeight;

                        // Update return value.
                        ret = true;
                    }
                }
                else
                {
                    // Through other than one below.
                    lpCnvSize = sSrcSize;
                    
                    // Update return value.
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (64bit ver.)
        /// </summary>
        /// <param name="src">Converted value</param>
        /// <param name="srcUnit">Unit of the conversion source to be referred when a unit value is set in capability value</param>
        /// <param name="pCnv">Conversion destination value</param>
        /// <param name="cnvUnit">Unit of the conversion destination (Indicate unit to convert)</param>
        /// <returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// Notify the maximum range of unit when conversion of success size exceeds the maximum value.
        /// </remarks>
        public static bool ConvertUnit(UInt64 src, TWDSUI_UNITTYPE srcUnit, out UInt64 pCnv, TWDSUI_UNITTYPE cnvUnit)
        {
            // Pixel units are rejected here too. Identical or other non-pixel unit pairs pass the
            // value through unchanged with a true result.
            bool ret = false;
            pCnv = 0;

            // No conversion processing of scan area information if any is the pixel.
            if (srcUnit != TWDSUI_UNITTYPE.PIXEL && cnvUnit != TWDSUI_UNITTYPE.PIXEL)
            {
                if (srcUnit == TWDSUI_UNITTYPE.MM && cnvUnit == TWDSUI_UNITTYPE.INCH)
                {
                    if (ConvMillimeterToInch(src, out pCnv))
                    {
                        ret = true;
                    }
                }
                else if (srcUnit == TWDSUI_UNITTYPE.INCH && cnvUnit == TWDSUI_UNITTYPE.MM)
                {
                    if (ConvInchToMillimeter(src, out pCnv))
                    {
                        ret = true;
                    }
                }
                else
                {
                    // Through other than one below.
                    pCnv = src;

                    // Update return value.
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (64bit ver.)
        /// </summary>
        /// <param name="src">Converted value</param>
        /// <param name="srcUnit">Unit of the conversion source to be referred when a unit value is set in capability value</param>
        /// <param name="pCnv">Conversion destination value</param>
        /// <param name="cnvUnit">Unit of the conversion destination (Indicate unit to convert)</param>
        /// <returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// Notify the maximum range of unit when conversion of success size exceeds the maximum value.
        /// </remarks>
        public static bool ConvertUnit(Int64 src, TWDSUI_UNITTYPE srcUnit, out Int64 pCnv, TWDSUI_UNITTYPE cnvUnit)
        {
            // This behaves like the UInt64 overload, except that signs are preserved by the Int64
            // converters.
            bool ret = false;
            pCnv = 0;

            // No conversion processing of scan area information if any is the pixel.
            if (srcUnit != TWDSUI_UNITTYPE.PIXEL && cnvUnit != TWDSUI_UNITTYPE.PIXEL)
            {
                if (srcUnit == TWDSUI_UNITTYPE.MM && cnvUnit == TWDSUI_UNITTYPE.INCH)
                {
                    if (ConvMillimeterToInch(src, out pCnv))
                    {
                        ret = true;
                    }
                }
                else if (srcUnit == TWDSUI_UNITTYPE.INCH && cnvUnit == TWDSUI_UNITTYPE.MM)
                {
                    if (ConvInchToMillimeter(src, out pCnv))
                    {
                        ret = true;
                    }
                }
                else
                {
                    // Through other than one below.
                    pCnv = src;

                    // Update return value.
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (TWDSUI_AXIS ver.)
        /// </summary>
        /// <param name="nResolution">Resolution(dpi)</param>
        /// <param name="sSrcAxis">Converted value</param>
        /// <param name="srcUnit">Unit of the conversion source to be referred when a unit value is set in capability value</param>
        /// <param name="lpPixAxis">Conversion destination value</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        public static bool ConvertToPixles(UInt32 nResolution, TWDSUI_AXIS sSrcAxis, TWDSUI_UNITTYPE srcUnit,
                                   out TWDSUI_AXIS lpPixAxis)
        {
            // The converter underneath gives back an unchanged value for any source unit other
            // than MM or INCH, so PIXEL input is copied through.
            bool ret = false;

            ulong pixX;
            ulong pixY;

            if (ConvertToPixles(nResolution, sSrcAxis.x, srcUnit, out pixX) && 
                ConvertToPixles(nResolution, sSrcAxis.y, srcUnit, out pixY))
            {
                lpPixAxis.x = (UInt32)pixX;
                lpPixAxis.y = (UInt32)pixY;

                ret = true;
            }
            else
            {
                lpPixAxis.x = 0;
                lpPixAxis.y = 0;
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (TWDSU_RECT ver.)
        /// </summary>
        /// <param name="nResolution">Resolution(dpi)</param>
        /// <param name="sSrcRect">Converted value</param>
        /// <param name="srcUnit">Unit of the conversion source to be referred when a unit value is set in capability value</param>
        /// <param name="lpPixRect">Conversion destination value</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        public static bool ConvertToPixles(UInt32 nResolution, TWDSUI_RECT sSrcRect, TWDSUI_UNITTYPE srcUnit, 
                                   out TWDSUI_RECT lpPixRect)
        {
            bool ret = false;

            ulong left;
            ulong right;
            ulong top;
            ulong bottom;

            // A negative edge widened to UInt64 becomes a huge value. It then overflows in pixel
            // conversion instead of being rejected by a range check.
            if (ConvertToPixles(nResolution, (UInt64)sSrcRect.left, srcUnit, out left) && 
                ConvertToPixles(nResolution, (UInt64)sSrcRect.right, srcUnit, out right) && 
                ConvertToPixles(nResolution, (UInt64)sSrcRect.top, srcUnit, out top) && 
                ConvertToPixles(nResolution, (UInt64)sSrcRect.bottom, srcUnit, out bottom))
            {
                lpPixRect.left = (Int32)left;
                lpPixRect.right = (Int32)right;
                lpPixRect.top = (Int32)top;
                lpPixRect.bottom = (Int32)bottom;

                ret = true;
            }
            else
            {
                lpPixRect.left = 0;
                lpPixRect.right = 0;
                lpPixRect.top = 0;
                lpPixRect.bottom = 0;
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (TWDSU_SCANAREA ver.)
        /// </summary>
        /// <param name="nResolution">Resolution(dpi)</param>
        /// <param name="sSrcSize">Converted value</param>
        /// <param name="lpPixSize">Conversion destination value</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        public static bool ConvertToPixles(UInt32 nResolution, TWDSUI_SCANAREA sSrcSize,
                                   out TWDSUI_SCANAREA lpPixSize)
        {
            // The result unit is always PIXEL, even when the conversion fails.
            bool ret = false;

            lpPixSize.offsetX = 0;
            lpPixSize.offsetY = 0;
            lpPixSize.width = 0;
            lpPixSize.height = 0;
            lpPixSize.unit = TWDSUI_UNITTYPE.PIXEL;

            ulong offsetX;
            ulong offsetY;
            ulong width;
            ulong height;

            // Millimetres are not converted to pixels directly. They are first rounded to inch
            // units, so the result can differ by one pixel from an exact conversion.
            if (sSrcSize.unit == TWDSUI_UNITTYPE.MM)
            {
                if (ConvMillimeterToPixles(nResolution, sSrcSize.offsetX, out offsetX) && 
                    ConvMillimeterToPixles(nResolution, sSrcSize.offsetY, out offsetY) && 
                    ConvMillimeterToPixles(nResolution, sSrcSize.width, out width) && 
                    ConvMillimeterToPixles(nResolution, sSrcSize.height, out height))
                {
                    lpPixSize.offsetX = (UInt32)offsetX;
                    lpPixSize.offsetY = (UInt32)offsetY;
                    lpPixSize.width = (UInt32)width;
                    lpPixSize.height = (UInt32)height;

                    // Update return value.
                    ret = true;
                }
            }
            else if (sSrcSize.unit == TWDSUI_UNITTYPE.INCH)
            {
                if (ConvInchToPixels(nResolution, sSrcSize.offsetX, out offsetX) && 
                    ConvInchToPixels(nResolution, sSrcSize.offsetY, out offsetY) && 
                    ConvInchToPixels(nResolution, sSrcSize.width, out width) && 
                    ConvInchToPixels(nResolution, sSrcSize.height, out height))
                {
                    lpPixSize.offsetX = (UInt32)offsetX;
                    lpPixSize.offsetY = (UInt32)offsetY;
                    lpPixSize.width = (UInt32)width;
                    lpPixSize.height = (UInt32)height;

                    // Update return value.
                    ret = true;
                }
            }
            else
            {
                // If it has already been processed by pixels.
                lpPixSize = sSrcSize;
                    
                // Update return value.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (UINT64 ver.)
        /// </summary>
        /// <param name="nResolution">Resolution(dpi)</param>
        /// <param name="src">Converted value</param>
        /// <param name="srcUnit">Unit of the conversion source to be referred when a unit value is set in capability value</param>
        /// <param name="pPixCnv">Conversion destination value</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        public static bool ConvertToPixles(UInt32 nResolution, UInt64 src, TWDSUI_UNITTYPE srcUnit, out UInt64 pPixCnv)
        {
            // In the MM and INCH branches the out value is assigned by the helper even when it
            // fails, so the compiler sees pPixCnv definitely assigned on every path.
            bool ret = false;

            if (srcUnit == TWDSUI_UNITTYPE.MM)
            {
                if (ConvMillimeterToPixles(nResolution, src, out pPixCnv))
                {
                    ret = true;
                }
            }
            else if (srcUnit == TWDSUI_UNITTYPE.INCH)
            {
                if (ConvInchToPixels(nResolution, src, out pPixCnv))
                {
                    ret = true;
                }
            }
            else
            {
                // If it has already been processed by pixels.
                pPixCnv = src;

                ret = true;
            }
            
            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (TWDSUI_AXIS ver.)
        /// </summary>
        /// <param name="nResolution">Resolution(dpi)</param>
        /// <param name="sPixSize">Converted value</param>
        /// <param name="lpCnvSize">Conversion destination value</param>
        /// <param name="cnvUnit">Unit of the conversion destination (Indicate unit to convert)</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        public static bool ConvertPixlesTo(UInt32 nResolution, TWDSUI_AXIS sPixSize,
                                   out TWDSUI_AXIS lpCnvSize, TWDSUI_UNITTYPE cnvUnit)
        {
            // Unlike the UInt64 overload, a PIXEL target returns false with zeroed axes here
            // instead of copying the input.
            bool ret = false;

            lpCnvSize.x = 0;
            lpCnvSize.y = 0;

            // The inner else branch can only be reached by unit values that are neither PIXEL, MM
            // nor INCH.
            if (cnvUnit != TWDSUI_UNITTYPE.PIXEL)
            {
                ulong x;
                ulong y;

                if (cnvUnit == TWDSUI_UNITTYPE.MM)
                {
                    if (ConvPixlesToMillimeter(nResolution, sPixSize.x, out x) && 
                        ConvPixlesToMillimeter(nResolution, sPixSize.y, out y))
                    {
                        lpCnvSize.x = (UInt32)x;
                        lpCnvSize.y = (UInt32)y;

                        ret = true;
                    }
                }
                else if (cnvUnit == TWDSUI_UNITTYPE.INCH)
                {
                    if (ConvPixelsToInch(nResolution, sPixSize.x, out x) && 
                        ConvPixelsToInch(nResolution, sPixSize.y, out y))
                    {
                        lpCnvSize.x = (UInt32)x;
                        lpCnvSize.y = (UInt32)y;

                        ret = true;
                    }
                }
                else
                {
                    // If it has already been processed by pixels.
                    lpCnvSize = sPixSize;
                    
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (TWDSUI_RECT ver.)
        /// </summary>
        /// <param name="nResolution">Resolution(dpi)</param>
        /// <param name="sPixSize">Converted value</param>
        /// <param name="lpCnvSize">Conversion destination value</param>
        /// <param name="cnvUnit">Unit of the conversion destination (Indicate unit to convert)</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        public static bool ConvertPixlesTo(UInt32 nResolution, TWDSUI_RECT sPixSize, 
                                   out TWDSUI_RECT lpCnvSize, TWDSUI_UNITTYPE cnvUnit)
        {
            // This shares the rule of the axis overload: a PIXEL target gives false and a zeroed
            // rectangle.
            bool ret = false;

            lpCnvSize.left = 0;
            lpCnvSize.right = 0;
            lpCnvSize.top = 0;
            lpCnvSize.bottom = 0;

            if (cnvUnit != TWDSUI_UNITTYPE.PIXEL)
            {
                ulong left;
                ulong right;
                ulong top;
                ulong bottom;

                if (cnvUnit == TWDSUI_UNITTYPE.MM)
                {
                    if (ConvPixlesToMillimeter(nResolution, (UInt64)sPixSize.left, out left) &&
                        ConvPixlesToMillimeter(nResolution, (UInt64)sPixSize.right, out right) &&
                        ConvPixlesToMillimeter(nResolution, (UInt64)sPixSize.top, out top) &&
                        ConvPixlesToMillimeter(nResolution, (UInt64)sPixSize.bottom, out bottom))
                    {
                        lpCnvSize.left = (Int32)left;
                        lpCnvSize.right = (Int32)right;
                        lpCnvSize.top = (Int32)top;
                        lpCnvSize.bottom = (Int32)bottom;

                        ret = true;
                    }
                }
                else if (cnvUnit == TWDSUI_UNITTYPE.INCH)
                {
                    if (ConvPixelsToInch(nResolution, (UInt64)sPixSize.left, out left) &&
                        ConvPixelsToInch(nResolution, (UInt64)sPixSize.right, out right) &&
                        ConvPixelsToInch(nResolution, (UInt64)sPixSize.top, out top) &&
                        ConvPixelsToInch(nResolution, (UInt64)sPixSize.bottom, out bottom))
                    {
                        lpCnvSize.left = (Int32)left;
                        lpCnvSize.right = (Int32)right;
                        lpCnvSize.top = (Int32)top;
                        lpCnvSize.bottom = (Int32)bottom;

                        ret = true;
                    }
                }
                else
                {
                    // If it has already been processed by pixels.
                    lpCnvSize = sPixSize;
                    
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (TWDSUI_SCANAREA ver.)
        /// </summary>
        /// <param name="nResolution">Resolution(dpi)</param>
        /// <param name="sPixSize">Converted value</param>
        /// <param name="lpCnvSize">Conversion destination value</param>
        /// <param name="cnvUnit">Unit of the conversion destination (Indicate unit to convert)</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        public static bool ConvertPixlesTo(UInt32 nResolution, TWDSUI_SCANAREA sPixSize,
                                   out TWDSUI_SCANAREA lpCnvSize, TWDSUI_UNITTYPE cnvUnit)
        {
            bool ret = false;

            // ScanArea information is not treated as it is.
            lpCnvSize.offsetX = 0;
            lpCnvSize.offsetY = 0;
            lpCnvSize.width = 0;
            lpCnvSize.height = 0;
            lpCnvSize.unit = cnvUnit;

            // No conversion processing of scan area information if any is the pixel.
            if (sPixSize.unit == TWDSUI_UNITTYPE.PIXEL)
            {
                ulong offsetX;
                ulong offsetY;
                ulong width;
                ulong height;

                if (cnvUnit == TWDSUI_UNITTYPE.MM)
                {
                    if (ConvPixlesToMillimeter(nResolution, sPixSize.offsetX, out offsetX) && 
                        ConvPixlesToMillimeter(nResolution, sPixSize.offsetY, out offsetY) && 
                        ConvPixlesToMillimeter(nResolution, sPixSize.width, out width) && 
                        ConvPixlesToMillimeter(nResolution, sPixSize.height, out height))
                    {
                        lpCnvSize.offsetX = (UInt32)offsetX;
                        lpCnvSize.offsetY = (UInt32)offsetY;
                        lpCnvSize.width = (UInt32)width;
                        lpCnvSize.height = (UInt32)height;

                        // Update return value.
                        ret = true;
                    }
                }
                else if (cnvUnit == TWDSUI_UNITTYPE.INCH)
                {
                    if (ConvPixelsToInch(nResolution, sPixSize.offsetX, out offsetX) && 
                        ConvPixelsToInch(nResolution, sPixSize.offsetY, out offsetY) && 
                        ConvPixelsToInch(nResolution, sPixSize.width, out width) && 
                        ConvPixelsToInch(nResolution, sPixSize.height, out height))
                    {
                        lpCnvSize.offsetX = (UInt32)offsetX;
                        lpCnvSize.offsetY = (UInt32)offsetY;
                        lpCnvSize.width = (UInt32)width;
                        lpCnvSize.height = (UInt32)height;

                        // Update return value.
                        ret = true;
                    }
                }
                else
                {
                    // Through other than one below.
                    lpCnvSize = sPixSize;
                    
                    // Update return value.
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Converting to the designated unit (64bit ver.)
        /// </summary>
        /// <param name="nResolution">Resolution(dpi)</param>
        /// <param name="srcPix">Converted value</param>
        /// <param name="pCnv">Conversion destination value</param>
        /// <param name="cnvUnit">Unit of the conversion destination (Indicate unit to convert)</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        public static bool ConvertPixlesTo(UInt32 nResolution, UInt64 srcPix, out UInt64 pCnv, TWDSUI_UNITTYPE cnvUnit)
        {
            // A PIXEL or other target copies the value and succeeds, unlike the structure
            // overloads.
            bool ret = false;

            if(cnvUnit == TWDSUI_UNITTYPE.MM)
            {
                if (ConvPixlesToMillimeter(nResolution, srcPix, out pCnv))
                {
                    ret = true;
                }
            }
            else if (cnvUnit == TWDSUI_UNITTYPE.INCH)
            {
                if (ConvPixelsToInch(nResolution, srcPix, out pCnv))
                {
                    ret = true;
                }
            }
            else
            {
                // Others
                pCnv = srcPix;

                ret = true;
            }
 
            return ret;
        }

        /* < Convert Functions > *******************************/

        /// <summary>
        /// Inch Converting to Millimeter.
        /// </summary>
        /// <param name="lInch">Inch</param>
        /// <param name="plMillimeter">Millimeter</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// If an error occurs, change a value into 0.
        /// </remarks>
        public static bool ConvInchToMillimeter(UInt64 lInch, out UInt64 plMillimeter)
        {
            // The bound keeps inch times 254 within 32 bits: 16909320 * 254 = 4294967280. Inputs
            // at or above it return false with 0.
            bool ret = false;

            if (lInch < SSUC_INCH_MAX)
            {
                // Converting to millimeter.
                // Division converted after the multiplication not to lose a decimal point.
                plMillimeter = ((lInch * SSUC_INCH_MM) * 100 / 1000) / 10;

                ret = true;
            }
            else
            {
                plMillimeter = 0;
            }

            return ret;
        }


        /// <summary>
        /// Inch Converting to Millimeter.
        /// </summary>
        /// <param name="lInch">Inch</param>
        /// <param name="plMillimeter">Millimeter</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// If an error occurs, change a value into 0.
        /// </remarks>
        public static bool ConvInchToMillimeter(Int64 lInch, out Int64 plMillimeter)
        {
            bool ret = false;
            bool minus = false;
            // The sign is removed so both the positive and negative results truncate toward zero.
            // The sign is put back after scaling.
            Int64 work = Math.Abs(lInch);

            if (lInch < 0)
            {
                minus = true;
            }

            // Negative input of any size passes this check because it compares the signed value.
            if (lInch < SSUC_INCH_MAX)
            {
                // Converting to millimeter.
                // Division converted after the multiplication not to lose a decimal point.
                plMillimeter = ((work * SSUC_INCH_MM) * 100 / 1000) / 10;

                ret = true;

                if (minus)
                {
                    plMillimeter = plMillimeter * (-1);
                }
            }
            else
            {
                plMillimeter = 0;
            }

            return ret;
        }

        /// <summary>
        /// Millimeter Converting to Inch.
        /// </summary>
        /// <param name="lMillimeter">Millimeter</param>
        /// <param name="plInch">Inch</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// If an error occurs, change a value into 0.
        /// </remarks>
        public static bool ConvMillimeterToInch(UInt64 lMillimeter, out UInt64 plInch)
        {
            UInt64 work;
            bool ret = false;

            // 42949672 is UInt32.MaxValue / 100, truncated. Inputs at or above it return false
            // with 0.
            if (lMillimeter < SSUC_MM_MAX)
            {
                // Convert it into inchi.
                work = lMillimeter * 1000 * 10;
                // The +5 before /100 rounds half up. For example, 2540 gives 25400000/254 =
                // 100000, then (100000+5)/100 = 1000.
                work = ((work / SSUC_INCH_MM) + 5) / 100;	// Casting shift w/ rounding off.
                plInch = work;

                ret = true;
            }
            else
            {
                plInch = 0;
            }

            return ret;
        }

        /// <summary>
        /// Millimeter Converting to Inch.
        /// </summary>
        /// <param name="lMillimeter">Millimeter</param>
        /// <param name="plInch">Inch</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// If an error occurs, change a value into 0.
        /// </remarks>
        public static bool ConvMillimeterToInch(Int64 lMillimeter, out Int64 plInch)
        {
            Int64 work;
            bool ret = false;
            bool minus = false;
            // Rounding is applied to the absolute value, so -2540 gives -1000, mirroring the
            // positive case.
            Int64 work_lMillimeter= Math.Abs(lMillimeter);

            if (lMillimeter < 0)
            {
                minus = true;
            }

            if (work_lMillimeter < SSUC_MM_MAX)
            {
                // Convert it into inchi.
                work = work_lMillimeter * 1000 * 10;
                work = ((work / SSUC_INCH_MM) + 5) / 100;	// Casting shift w/ rounding off.
                plInch = work;

                ret = true;

                if (minus)
                {
                    plInch = plInch * (-1);
                }
            }
            else
            {
                plInch = 0;
            }

            return ret;
        }

        /// <summary>
        /// Inch Converting to Pixels.
        /// </summary>
        /// <param name="nDpi">Resolution(dpi)</param>
        /// <param name="lInch">Inch</param>
        /// <param name="lplPixels">Pixels</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// If an error occurs, change a value into 0.
        /// </remarks>
        public static bool ConvInchToPixels(UInt32 nDpi, UInt64 lInch, out UInt64 lplPixels)
        {
            UInt64 pix;
            bool ret = false;

            // The +5000 rounds to the nearest pixel. For example, at 300 dpi, 1000 gives
            // 1000*300*10 = 3000000, +5000 = 3005000, /10000 = 300.
            pix = ((UInt64)(lInch * nDpi * 10) + 5000);
            pix = pix / 10000;

            // Deals with max range of measure unit.
            if (pix <= ULONG_MAX)
            {
                lplPixels = pix;
                ret = true;
            }
            else
            {
                lplPixels = 0;
            }

            return ret;
        }

        /// <summary>
        /// Pixels Converting to Inch.
        /// </summary>
        /// <param name="nDpi">Resolution(dpi)</param>
        /// <param name="lPixels">Pixels</param>
        /// <param name="plInch">Inch</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// If an error occurs, change a value into 0.
        /// </remarks>
        public static bool ConvPixelsToInch(UInt32 nDpi, UInt64 lPixels, out UInt64 plInch)
        {
            UInt64 ul;
            bool ret = false;

            // The result truncates. At 300 dpi, 300 pixels gives 300000/300 = 1000. With nDpi of
            // 0, integer division throws DivideByZeroException.
            ul = (UInt64)((lPixels * 1000) / nDpi);

            // Deals with max range of measure unit.
            if (ul <= ULONG_MAX)
            {
                plInch = ul;
                ret = true;
            }
            else
            {
                plInch = 0;
            }

            return ret;
        }

        /// <summary>
        /// Milimeter Converting to Pixels.
        /// </summary>
        /// <param name="nDpi">Resolution(dpi)</param>
        /// <param name="lMillimeter">Millimeter</param>
        /// <param name="plPixels">Pixels</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// If an error occurs, change a value into 0.
        /// </remarks>
        public static bool ConvMillimeterToPixles(uint nDpi, UInt64 lMillimeter, out UInt64 plPixels)
        {
            UInt64 lInch = 0;
            bool ret = false;
            plPixels = 0;

            // This goes through inch units as an intermediate, so both rounding steps apply.
            // Failure of either step leaves plPixels at 0.
            ret = ConvMillimeterToInch(lMillimeter, out lInch);
            if (ret)
            {
                ret = ConvInchToPixels(nDpi, lInch, out plPixels);
            }

            return ret;
        }

        /// <summary>
        /// Pixels Converting to Milimeter.
        /// </summary>
        /// <param name="nDpi">Resolution(dpi)</param>
        /// <param name="lPixels">Pixels</param>
        /// <param name="plMillimeter">Millimeter</param>
        /// <returns>/returns>Designated conversion result. True is success</returns>
        /// <remarks>
        /// If an error occurs, change a value into 0.
        /// </remarks>
        public static bool ConvPixlesToMillimeter(uint nDpi, UInt64 lPixels, out UInt64 plMillimeter)
        {
            UInt64 lInch = 0;
            bool ret = false;
            plMillimeter = 0;

            // The pixel-to-inch step truncates and the inch-to-millimetre step truncates again, so
            // round trips with ConvMillimeterToPixles can drift downward.
            ret = ConvPixelsToInch(nDpi, lPixels, out lInch);
            if (ret)
            {
                ret = ConvInchToMillimeter(lInch, out plMillimeter);
            }

            return ret;
        }

        /// <summary>
        /// Device Milimeter Converting to Driver Milimeter.
        /// </summary>
        /// <param name="lMillimeter">Millimeter</param>
        /// <remarks>
        /// This function is to convert millimeter value into WIA based millimeter.
        /// This function executes x10 conversion because WIA driver's Maximum contents value of scanner device
        /// is inconsistent with current scanner APL's one.
        /// </remarks>
        public static UInt64 ConvDeviceMillimeterToDriverMillimeter(UInt64 lMillimeter)
        {
            // The input is scaled by 10 with no range check. For example, 2540 becomes 25400.
            return lMillimeter * 10;
        }

        /// <summary>
        /// Converting to the wpf unit.
        /// </summary>
        /// <param name="wpfpx">Converted value</param>
        /// <param name="resolution">Resolution</param>
        /// <returns>Value(DP) of wpf unit</returns>
        public static double ConvWpfUnitToPixles(double wpfpx, uint resolution)
        {
            // WPF lays out at 96 units per inch. For example, 96 units at 300 dpi gives 96/96*300
            // = 300 pixels. Division is done in double, so no truncation occurs.
            return wpfpx / WPFUNIT * (double)resolution;
        }

        /// <summary>
        /// Converting to the pixels.
        /// </summary>
        /// <param name="Pixels">Converted value</param>
        /// <param name="resolution">Resolution</param>
        /// <returns>Value(DP) of wpf unit</returns>
        public static double ConvPixlesToWpfUnit(double Pixels, uint resolution)
        {
            // This is the inverse of ConvWpfUnitToPixles. A resolution of 0 gives infinity or NaN
            // rather than throwing, because the arithmetic is double.
            return Pixels * (double)WPFUNIT / (double)resolution;
        }

        /// <summary>
        /// Converting to the wpf unit.
        /// </summary>
        /// <param name="length">Converted value</param>
        /// <param name="unit">Unit of the conversion source</param>
        /// <returns>Value(DP) of wpf unit</returns>
        public static double ConvToWpfUnit(double length, TWDSUI_UNITTYPE unit)
        {
            // INCH input is divided by 1000, so 1000 gives 96 units. Any unit other than MM or
            // INCH, including PIXEL, returns 0.
            if (unit == TWDSUI_UNITTYPE.MM)
                return length * WPFUNIT / 100 / 254 * 10;
            else if (unit == TWDSUI_UNITTYPE.INCH)
                return length * WPFUNIT / 1000;
            return 0;
        }
    }
}
