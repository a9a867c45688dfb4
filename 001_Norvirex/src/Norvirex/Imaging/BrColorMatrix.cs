using System;

namespace Norvirex.Imaging
{
    /// <summary>
    /// 色変換行列
    /// </summary>
    public class BrColorMatrix
    {
        /// <summary>
        /// 赤のベクトル
        /// </summary>
        public float[] VectorR { get; private set; }

        /// <summary>
        /// 緑のベクトル
        /// </summary>
        public float[] VectorG { get; private set; }

        /// <summary>
        /// 青のベクトル
        /// </summary>
        public float[] VectorB { get; private set; }

        /// <summary>
        /// 透過のベクトル
        /// </summary>
        public float[] VectorA { get; private set; }

        /// <summary>
        /// 単位行列を返す。
        /// </summary>
        public static BrColorMatrix IdentityMatrix
        {
            // Every read builds new arrays, so a caller that edits the vectors does not change
            // later identity matrices.
            get
            {
                // 変換行列定義
                float[] vR = new float[] { 1, 0, 0, 0, 0 };
                float[] vG = new float[] { 0, 1, 0, 0, 0 };
                float[] vB = new float[] { 0, 0, 1, 0, 0 };
                float[] vA = new float[] { 0, 0, 0, 1, 0 };
                return new BrColorMatrix(vR, vG, vB, vA);
            }
        }

        /// <summary>
        /// 色変換行列のコンストラクタ
        /// </summary>
        /// <remarks>
        /// Xとベクトル(X, Y, Z, W, V)を掛けて、
        /// [ X0, X1, X2, X3, X4 ]
        /// [ Y0, Y1, Y2, Y3, Y4 ]   =>  [ r', g', b', a', b, 1' ]
        /// [ Z0, Z1, Z2, Z3, Z4 ]
        /// [ W0, W1, W2, W3, W4 ]
        /// [  0,  0,  0,  0,  1 ]
        /// rV値は、 
        /// r' = X0 * r + X1 * g + X2 * b + X3 * a + X4
        /// g' = Y0 * r + Y1 * g + Y2 * b + Y3 * a + Y4
        /// b' = Z0 * r + Z1 * g + Z2 * b + Z3 * a + Z4
        /// a' = W0 * r + W1 * g + W2 * b + W3 * a + W4
        /// </remarks>
        public BrColorMatrix(float[] vR, float[] vG, float[] vB, float[] vA = null)
        {
            // A missing alpha vector defaults to the identity row, which leaves alpha unchanged.
            if (vA == null)
            {
                vA = new float[] { 0, 0, 0, 1, 0 };
            }
            // vA is already non-null at this point, so only its length needs checking. The arrays
            // are stored as given, not copied.
            if (vA.Length != 5 || vR == null || vR.Length != 5 || vG == null || vG.Length != 5 || vB == null || vB.Length != 5)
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
