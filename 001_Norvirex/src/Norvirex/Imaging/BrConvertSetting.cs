/*
 * Works out how an inputWidth x inputHeight image is scaled onto a drawWidth x drawHeight area.
 * The constructor does all the work and stores the scale, whether it came from the height, and an
 * offset in inputArea for callers to read. With UniformFillPrintableArea the image covers the area
 * and the overflow is centred by a shift. Any other scaling type fits the whole image inside the
 * area.
 */
using Norvirex.Common.Device;

namespace Norvirex.Imaging
{
    /// <summary>
    /// 印刷画像補正処理クラス
    /// ImageEditorクラスから補正処理を行うために、処理の補完を行う。
    /// </summary>
    public class BrConvertSetting
    {
        public BrRectangle inputArea = new BrRectangle(0, 0, 0, 0);
        public bool rotateFlag;
        public float scale;
        public bool mLongSideFittingFlag;
        public int mUseInputWidth;
        public int mUseInputHeight;

        public BrConvertSetting(int inputWidth, int inputHeight, int drawWidth, int drawHeight, BrPageImageParams param)
        {
            // rotateFlag is set to false here, so the else branch keeps the input size as given,
            // and each rotateFlag test below takes its non-rotated branch.
            rotateFlag = false;
            if(rotateFlag)
            {
                mUseInputWidth = inputHeight;
                mUseInputHeight = inputWidth;
            }
            else
            {
                mUseInputWidth = inputWidth;
                mUseInputHeight = inputHeight;
            }

            // Compares how many input pixels each draw pixel must cover on each axis. Example:
            // input 100x200 on a 50x50 area gives 4 >= 2, so fill scales by width (0.5, height
            // overflows) while other types scale by height (0.25, width fits).
            if ((float)mUseInputHeight / drawHeight >= (float)mUseInputWidth / drawWidth)
            {
                if (param.ScalingType == BrPrintScale.UniformFillPrintableArea)
                {
                    scale = (float)drawWidth / mUseInputWidth;
                    mLongSideFittingFlag = false;
                }
                else
                {
                    scale = (float)drawHeight / mUseInputHeight;
                    mLongSideFittingFlag = true;
                }
            }
            else
            {
                if (param.ScalingType == BrPrintScale.UniformFillPrintableArea)
                {
                    scale = (float)drawHeight / mUseInputHeight;
                    mLongSideFittingFlag = true;
                }
                else
                {
                    scale = (float)drawWidth / mUseInputWidth;
                    mLongSideFittingFlag = false;
                }
            }

            if (param.ScalingType == BrPrintScale.UniformFillPrintableArea)
            {
                int shift = 0;
                if (mLongSideFittingFlag)
                {
                    // Here the scale came from the height, so the width overflows; shift is half
                    // the overflow in input pixels, rounded half up by +0.5 and truncation.
                    // Example: input 200x100 on 50x50 with fill gives scale 0.5 and shift (200 -
                    // 100) / 2 = 50. Width and Height keep the full input size.
                    shift = (int)(((float)mUseInputWidth - (float)drawWidth / scale) / 2.0f + 0.5);
                    if (rotateFlag)
                    {
                        inputArea.X = 0;
                        inputArea.Width = inputWidth;
                        inputArea.Y = shift;
                        inputArea.Height = inputHeight;
                    }
                    else
                    {
                        inputArea.X = shift;
                        inputArea.Width = inputWidth;
                        inputArea.Y = 0;
                        inputArea.Height = inputHeight;
                    }
                }
                else
                {
                    // Same centring along the height when the scale came from the width.
                    shift = (int)(((float)mUseInputHeight - (float)drawHeight / scale) / 2.0f + 0.5);
                    if (rotateFlag)
                    {
                        inputArea.X = shift;
                        inputArea.Width = inputWidth;
                        inputArea.Y = 0;
                        inputArea.Height = inputHeight;
                    }
                    else
                    {
                        inputArea.X = 0;
                        inputArea.Width = inputWidth;
                        inputArea.Y = shift;
                        inputArea.Height = inputHeight;
                    }
                }
            }
            else
            {
                // Without fill, the whole input is used with no offset.
                inputArea.X = 0;
                inputArea.Width = inputWidth;
                inputArea.Y = 0;
                inputArea.Height = inputHeight;
            }
        }
    }
}
