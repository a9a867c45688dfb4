namespace Norvirex.Common.Util
{
    /// <summary>
    /// Maps 0..valueMax linearly onto rangeStart..rangeStart+interpolateRange.
    /// </summary>
    public class BrValueCoordinator
    {
        private int mValueMax;
        private int mRangeStart;

        /// 変換レンジ
        private int mInterpolateRange = 100;

		/**
		 * @brief 最大値と変換レンジを指定して初期化する。
		 * 開始値は0とする
         * @param [in] valueMax 最大値
         * @param [in] interpolateRange 変換レンジ
         */
		public BrValueCoordinator(int valueMax, int interpolateRange)
        {
			mValueMax = valueMax;
            mRangeStart = 0;
			mInterpolateRange = interpolateRange;
        }

		/**
		 * @brief 最大値、開始値、変換レンジを指定して初期化する。
         * @param [in] valueMax 最大値
         * @param [in] rangeStart 開始値
         * @param [in] interpolateRange 変換レンジ
         */
        public BrValueCoordinator(int valueMax, int rangeStart, int interpolateRange)
        {
            mValueMax = valueMax;
            mRangeStart = rangeStart;
            mInterpolateRange = interpolateRange;
        }

		/**
		 * @brief 値を変換処理を行なう。
		 * ① 現在値/最大値=x(x>1の場合、x=1にする)
		 * ② y = 開始値 + 変換レンジ * x
		 */
        public int coordinateValueInRange(int currentValue)
        {
            // Example: max 200, current 50, range 100, start 0 gives 0.25, so 25. Values above the
            // maximum clamp to the end of the range. Negative values are not clamped.
            float x = (float)currentValue / (float)mValueMax;
            if (x > 1.0f)
            {
	            x = 1.0f;
            }
            // The cast truncates toward zero, so 33.9 becomes 33.
            return mRangeStart + (int)(mInterpolateRange * (x));
        }
    }
}
