/*
 * Works out one uniform scale for drawing an input image into a draw area. It can first swap the
 * input's axes when the two have opposite orientations. By default it fits the whole image, taking
 * the smaller ratio. UniformFillPrintableArea takes the larger ratio, so the area is filled and
 * the image may overflow. FitToVerticalDirection tells which axis ends up matching exactly.
 */
using Norvirex.Common;
using Norvirex.Common.Device;

namespace Norvirex.Imaging
{
    class DrawImageSettingConverter
    {
        public double SetInputWidth;
        public double SetInputHeight;
        public double Scaling;
        public bool FitToVerticalDirection;
        public bool NeedRotation;

        public DrawImageSettingConverter(double inputWidth, double inputHeight, double drawWidth, double drawHeight, BrPrintScale scaling, bool checkOrientation=false)
        {
            NeedRotation = false;
            FitToVerticalDirection = false;
            Scaling = 1.0;
            SetInputWidth = inputWidth;
            SetInputHeight = inputHeight;
            // Rotation is needed when input and area have opposite orientations. A square input
            // never rotates, and a square draw area counts as portrait.
            if (checkOrientation)
            {
                if (drawHeight < drawWidth)
                {
                    NeedRotation = (inputHeight > inputWidth) ? true : false;
                }
                else
                {
                    NeedRotation = (inputHeight < inputWidth) ? true : false;
                }
            }
            if (NeedRotation)
            {
                SetInputWidth = inputHeight;
                SetInputHeight = inputWidth; 
            }

            // Example with input 1000 x 2000 into a 500 x 500 area: the height ratio 4 is at least
            // the width ratio 2. Fit mode gives 500 / 2000 = 0.25 and matches vertically. Fill
            // mode gives 500 / 1000 = 0.5 and matches horizontally.
            if ((SetInputHeight / drawHeight) >= (SetInputWidth / drawWidth))
            {
                if (scaling == BrPrintScale.UniformFillPrintableArea)
                {
                    Scaling = (double)(drawWidth / SetInputWidth);
                    FitToVerticalDirection = false;
                }
                else
                {
                    Scaling = (double)(drawHeight / SetInputHeight);
                    FitToVerticalDirection = true;
                }
            }
            else
            {
                if (scaling == BrPrintScale.UniformFillPrintableArea)
                {
                    Scaling = (double)(drawHeight / SetInputHeight);
                    FitToVerticalDirection = true;
                }
                else
                {
                    Scaling = (double)(drawWidth / SetInputWidth);
                    FitToVerticalDirection = false;
                }
            }
        }
    }
}
