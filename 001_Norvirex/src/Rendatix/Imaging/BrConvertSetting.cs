/*
 * Works out a uniform scale that maps an input image onto a drawing area and, for the fill mode,
 * where the visible part of the input starts. The ratios of input size to drawing size decide
 * which side is fitted. By default, the side that overflows most is fitted, so the whole image
 * shows. UniformFillPrintableArea fits the other side instead and crops the overflow evenly from
 * both ends.
 */
using Rendatix.Common.Device;

namespace Rendatix.Imaging
{
    /// <summary>
    /// 画像の変換設定クラス
    /// </summary>
    public class BrConvertSetting
    {
        #region フィールド
        /// <summary>
        /// X or Y holds the crop start in input pixels, while Width and Height stay at the full
        /// input size.
        /// </summary>
        public BrRectangle inputArea = new BrRectangle(0, 0, 0, 0);
        public bool rotateFlag;
        public float scale;
        public bool mLongSideFittingFlag;
        public int mUseInputWidth;
        public int mUseInputHeight;
        #endregion

        
        #region メソッド
        public BrConvertSetting(
            int inputWidth, int inputHeight, int drawWidth, int drawHeight,
            BrPageImageParams param)
        {
            rotateFlag = false;
            if (rotateFlag)
            {
                mUseInputWidth = inputHeight;
                mUseInputHeight = inputWidth;
            }
            else
            {
                mUseInputWidth = inputWidth;
                mUseInputHeight = inputHeight;
            }

            // Example: a 1000 × 2000 input into 500 × 500 gives 4 ≥ 2, so the input is relatively
            // taller. Equal ratios also land here.
            if ((mUseInputHeight / (float)drawHeight) >= (mUseInputWidth / (float)drawWidth))
            {    
                //対象範囲が長い場合には高さを描画範囲で収めれるように縮尺する
                if (param.ScalingType == BrPrintScale.UniformFillPrintableArea)
                {
                    // For the example, 500 / 1000 = 0.5: the width fits and the height overflows.
                    scale = drawWidth / (float)(mUseInputWidth);
                    mLongSideFittingFlag = false;
                }
                else
                {
                    // For the example, 500 / 2000 = 0.25, so the height fits exactly.
                    scale = drawHeight / (float)(mUseInputHeight);
                    mLongSideFittingFlag = true;
                }
            }
            else
            {
                //対象範囲が長い場合には幅を描画範囲で収めれるように縮尺する
                if (param.ScalingType == BrPrintScale.UniformFillPrintableArea)
                {
                    scale = drawHeight / (float)(mUseInputHeight);
                    mLongSideFittingFlag = true;
                }
                else
                {
                    scale = drawWidth / (float)(mUseInputWidth);
                    mLongSideFittingFlag = false;
                }
            }

            if (param.ScalingType == BrPrintScale.UniformFillPrintableArea)
            {
                int startImageWidthHeight = 0;
                
                if (mLongSideFittingFlag == true)
                {
                    // 原寸使用時は描画起点をX方向にして使用する側で座標設定を1回で済むようにする
                    startImageWidthHeight = (int)((mUseInputWidth - (drawWidth / scale)) / 2.0f + 0.5);
                    if (this.rotateFlag)
                    {
                        this.inputArea.X = 0;
                        this.inputArea.Width = inputWidth;
                        this.inputArea.Y = startImageWidthHeight;
                        this.inputArea.Height = inputHeight;
                    }
                    else
                    {
                        this.inputArea.X = startImageWidthHeight;
                        this.inputArea.Width = inputWidth;
                        this.inputArea.Y = 0;
                        this.inputArea.Height = inputHeight;
                    }
                }
                else
                {
                    // Takes half of the overflow in input pixels, rounded by adding 0.5 before
                    // truncation. For the example, (2000 − 500 / 0.5) / 2 + 0.5 = 500.5 gives a
                    // start of 500.
                    startImageWidthHeight = (int)((mUseInputHeight - (drawHeight / scale)) / 2.0f + 0.5);
                    if (this.rotateFlag)
                    {
                        this.inputArea.X = startImageWidthHeight;
                        this.inputArea.Width = inputWidth;
                        this.inputArea.Y = 0;
                        this.inputArea.Height = inputHeight;
                    }
                    else
                    {
                        this.inputArea.X = 0;
                        this.inputArea.Width = inputWidth;
                        this.inputArea.Y = startImageWidthHeight;
                        this.inputArea.Height = inputHeight;
                    }
                }
            }
            else
            {
                // Without fill, the whole input is used from the origin.
                this.inputArea.X = 0;
                this.inputArea.Width = inputWidth;
                this.inputArea.Y = 0;
                this.inputArea.Height = inputHeight;
            }
        }
        #endregion
    }
}
