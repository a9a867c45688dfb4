namespace Norvirex.Common.Device
{
    using System;
    using Norvirex.Common;

    /**
     * @brief 解像度情報
     */
    public class BrResolution
    {
        /**
         * @brief 解像度 (横)
         */
        public Int32 Width { get; set; }

        /**
         * @brief 解像度 (縦)
         */
        public Int32 Height { get; set; }

        /**
         * @brief 解像度の最大値を返す。
         */
        public Int32 Max { get { return Math.Max(Width, Height); } }

        /**
         * @brief コンストラクタ
         * 
         * @param[in] w 解像度 (横)
         * @param[in] h 解像度 (縦)
         */
        public BrResolution(Int32 w, Int32 h)
        {
            Width = w;
            Height = h;
        }

        /**
         * @brief コピーコンストラクタ
         * 
         * @param[in] src 解像度情報
         */
        public BrResolution(BrResolution src)
        {
            // Copies both axes, so later changes to either instance do not affect the other. src
            // must not be null.
            Width = src.Width;
            Height = src.Height;
        }
    }
}
