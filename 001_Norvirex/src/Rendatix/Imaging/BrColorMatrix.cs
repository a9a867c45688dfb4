/*
 * Colour transform held as four rows of five coefficients, one each for R, G, B and A. The
 * constructor checks that every row has exactly five entries and keeps the arrays it is given
 * without copying them.
 */
using System;

namespace Rendatix.Imaging
{
    /// <summary>
    /// 5x5のカラー変換用のマトリックスを表す
    /// </summary>
    public class BrColorMatrix
    {
        #region プロパティ

        /// <summary>
        /// Rに関わる情報を取得する
        /// </summary>
        public float[] VectorR { get; private set; }

        /// <summary>
        /// Gに関わる情報を取得する
        /// </summary>
        public float[] VectorG { get; private set; }

        /// <summary>
        /// Bに関わる情報を取得する
        /// </summary>
        public float[] VectorB { get; private set; }

        /// <summary>
        /// Aに関わる情報を取得する
        /// </summary>
        public float[] VectorA { get; private set; }

        /// <summary>
        /// 単位行列を得る
        /// </summary>
        public static BrColorMatrix IdentityMatrix
        {
            get
            {
                // Builds new arrays on each read, so changing one identity instance does not
                // affect another.
                float[] vR = { 1.0f, 0, 0, 0, 0 };
                float[] vG = { 0, 1.0f, 0, 0, 0 };
                float[] vB = { 0, 0, 1.0f, 0, 0 };
                float[] vA = { 0, 0, 0, 1.0f, 0 };

                return new BrColorMatrix(vR, vG, vB, vA);
            }
        }

        #endregion プロパティ

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="vR">Rのベクトルを表す配列(要素数5)</param>
        /// <param name="vG">Gのベクトルを表す配列(要素数5)</param>
        /// <param name="vB">Bのベクトルを表す配列(要素数5)</param>
        /// <param name="vA">Aのベクトルを表す配列(要素数5)</param>
        /// <exception cref="System.ArgumentException">引数が仕様に沿っていない場合</exception>
        public BrColorMatrix(float[] vR, float[] vG, float[] vB, float[] vA = null)
        {
            if (vA == null)
            {
                // A missing alpha row defaults to the row that passes alpha through unchanged, as
                // in IdentityMatrix.
                vA = new float[] { 0, 0, 0, 1.0f, 0 }; 
            }

            // A null or wrongly sized R, G or B row raises ArgumentException, not
            // ArgumentNullException.
            if (vA.Length != 5
                || vR == null || vR.Length != 5
                || vG == null || vG.Length != 5
                || vB == null || vB.Length != 5)
            {
                throw new ArgumentException("A vector's length must be 5.");
            }

            this.VectorR = vR;
            this.VectorG = vG;
            this.VectorB = vB;
            this.VectorA = vA;
        }
    }
}
