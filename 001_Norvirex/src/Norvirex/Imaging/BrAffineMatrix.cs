/*
 * Holds a 2D affine transform as six floats in row-vector form, so a point maps as x' = A*x + C*y
 * + Tx and y' = B*x + D*y + Ty. Times multiplies two matrices so that its first argument takes
 * effect first. Append and Prepend use it to chain steps onto an existing value, and the Make*
 * factories and their Append* wrappers supply rotation, translation, scaling and skew steps.
 * TransformPoints applies the finished matrix to point arrays in place, and CreateInverseMatrix
 * undoes it.
 */
using System;

namespace Norvirex.Imaging
{
    /// <summary>
    /// アフィン変換行列計算・変換用データ構造
    /// </summary>
    public struct BrAffineMatrix
    {
        public float A;         // X 成分の拡大縮小と回転を制御 => x * A
        public float B;         // Y 成分の回転を制御           => x * B
        public float C;         // X 成分の回転を制御           => y * C
        public float D;         // Y 成分の拡大縮小と回転を制御 => y * D
        public float Tx;        // X 成分の平行移動を制御       => x + Tx
        public float Ty;        // Y 成分の平行移動を制御       => y + Ty

        #region コンストラクタ

        public BrAffineMatrix(float a, float b, float c, float d, float tx, float ty)
        {
            this.A = a;
            this.B = b;
            this.C = c;
            this.D = d;
            this.Tx = tx;
            this.Ty = ty;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Replaces this value with this·b, so b runs after the existing transform. Because this is
        /// a struct, calling it on a copy, such as a value returned by a property, leaves the
        /// original unchanged. Example: from identity, AppendTranslate(10, 0) then AppendScaling(2,
        /// 2) gives A = D = 2 and Tx = 20, so (1, 0) maps to (22, 0), which is (1 + 10) * 2.
        /// </summary>
        public void Append(BrAffineMatrix b)
        {
            this = BrAffineMatrix.Times(this, b);
        }

        /// <summary>
        /// Puts a before the existing transform, the reverse order of Append.
        /// </summary>
        public void Prepend(BrAffineMatrix a)
        {
            this = BrAffineMatrix.Times(a, this);
        }

        /// <summary>
        /// Overwrites each array element with its transformed point; a null array throws when
        /// Length is read.
        /// </summary>
        public void TransformPoints(BrPointF[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                BrPointF p = points[i];
                float x = this.A * p.X + this.C * p.Y + this.Tx;
                float y = this.B * p.X + this.D * p.Y + this.Ty;
                points[i] = new BrPointF(x, y);
            }
        }

        /// <summary>
        /// Each coordinate is computed in floating point and then passed to Math.Round, whose
        /// default rounds midpoints to even (2.5 becomes 2, 3.5 becomes 4), before the cast to int.
        /// </summary>
        public void TransformPoints(BrPoint[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                BrPoint p = points[i];
                int x = (int)Math.Round(this.A * p.X + this.C * p.Y + this.Tx);
                int y = (int)Math.Round(this.B * p.X + this.D * p.Y + this.Ty);
                points[i] = new BrPoint(x, y);
            }
        }
        #endregion

        #region コンストラクタメソッド

        /// <summary>
        /// アフィン変換行列同士の掛け算
        /// </summary>
        public static BrAffineMatrix Times(BrAffineMatrix a, BrAffineMatrix b)
        {
            // Row-vector product a·b: the 2x2 parts multiply, and a's translation is passed
            // through b's linear part before b's translation is added, which is why a takes effect
            // first.
            float A = a.A * b.A + a.B * b.C;
            float B = a.A * b.B + a.B * b.D;
            float C = a.C * b.A + a.D * b.C;
            float D = a.C * b.B + a.D * b.D;
            float Tx = a.Tx * b.A + a.Ty * b.C + b.Tx;
            float Ty = a.Tx * b.B + a.Ty * b.D + b.Ty;
            return new BrAffineMatrix(A, B, C, D, Tx, Ty);
        }

        /// <summary>
        /// アフィン単位行列生成
        /// </summary>
        public static BrAffineMatrix MakeIdentityMatrix()
        {
            return new BrAffineMatrix(
                 1.0f, 0.0f, 
                 0.0f, 1.0f,
                 0.0f, 0.0f);
        }

        /// <summary>
        /// [回転]アフィン変換行列を生成する。
        /// </summary>
        /// <param name="rad">回転量（ラジアン）</param>
        /// <returns>配置ピクセル出力処理で使用するアフィン変換行列</returns>
        public static BrAffineMatrix MakeRotateMatrix(float rad)
        {
            // With these signs (1, 0) maps to (cos, sin) and (0, 1) to (-sin, cos); for rad = π/2
            // that is about (0, 1) and (-1, 0), up to float rounding of the cosine.
            return new BrAffineMatrix(
                  (float)Math.Cos(rad), (float)Math.Sin(rad), 
                 -(float)Math.Sin(rad), (float)Math.Cos(rad),
                 0.0f, 0.0f);
        }

        public void AppendRotate(float rad)
        {
            this.Append(BrAffineMatrix.MakeRotateMatrix(rad));
        }

        /// <summary>
        /// [位置調整]アフィン変換行列を生成する。
        /// </summary>
        /// <returns>配置ピクセル出力処理で使用するアフィン変換行列</returns>
        public static BrAffineMatrix MakeTranslateMatrix(float x, float y)
        {
            return new BrAffineMatrix(
                    1.0f, 0.0f, 
                    0.0f, 1.0f,
                         x,    y);
        }

        public void AppendTranslate(float x, float y)
        {
            this.Append(BrAffineMatrix.MakeTranslateMatrix(x, y));
        }

        /// <summary>
        /// [拡大縮小]アフィン変換行列を生成する。
        /// </summary>
        /// <returns>配置ピクセル出力処理で使用するアフィン変換行列</returns>
        public static BrAffineMatrix MakeScalingMatrix(float xScale, float yScale)
        {
            return new BrAffineMatrix(
                 xScale,  0.0f, 
                  0.0f, yScale,
                   0.0f,  0.0f);
        }

        public void AppendScaling(float xScale, float yScale)
        {
            this.Append(BrAffineMatrix.MakeScalingMatrix(xScale, yScale));
        }

        /// <summary>
        /// [横方向せん断]アフィン変換行列を生成する。
        /// </summary>
        /// <param name="rad">せん断角度（ラジアン）</param>
        /// <returns>配置ピクセル出力処理で使用するアフィン変換行列</returns>
        public static BrAffineMatrix MakeHorizontalSkewMatrix(float rad)
        {
            // Tan goes into C, so x' = x + tan(rad)*y while y is unchanged; at rad = π/4, (0, 10)
            // maps to about (10, 10).
            return new BrAffineMatrix(
                 1.0f,                      0.0f, 
                 (float)Math.Tan(rad), 1.0f,
                 0.0f,                      0.0f);
        }

        public void AppendHorizontalSkew(float rad)
        {
            this.Append(BrAffineMatrix.MakeHorizontalSkewMatrix(rad));
        }

        /// <summary>
        /// [縦方向せん断]アフィン変換行列を生成する。
        /// </summary>
        /// <param name="rad">せん断角度（ラジアン）</param>
        /// <returns>配置ピクセル出力処理で使用するアフィン変換行列</returns>
        public static BrAffineMatrix MakeVerticalSkewMatrix(float rad)
        {
            // Tan goes into B, so y' = y + tan(rad)*x while x is unchanged.
            return new BrAffineMatrix(
                1.0f, (float)Math.Tan(rad), 
                0.0f,                  1.0f,
                0.0f,                  0.0f);
        }

        public void AppendVerticalSkew(float rad)
        {
            this.Append(BrAffineMatrix.MakeVerticalSkewMatrix(rad));
        }

        /// <summary>
        /// 座標点での逆変換行列算出
        /// </summary>
        /// <param name="matrix">指定変換行列</param>
        /// <returns>逆変換行列</returns>
        public static BrAffineMatrix CreateInverseMatrix(BrAffineMatrix matrix)
        {
            // Every entry of the inverse is divided by this determinant. When it is zero, the
            // float divisions give infinities or NaN and no exception is thrown.
            float det = matrix.A * matrix.D - matrix.B * matrix.C;
            float a = matrix.D / det;
            float b = -matrix.B / det;
            float c = -matrix.C / det;
            float d = matrix.A / det;
            // The inverse translation is -(Tx, Ty) passed through the inverted 2x2 part. Example:
            // a pure translation by (5, 3) has det = 1 and inverts to a translation by (-5, -3).
            float tx = (matrix.C * matrix.Ty - matrix.D * matrix.Tx) / det;
            float ty = (matrix.B * matrix.Tx - matrix.A * matrix.Ty) / det;

            return new BrAffineMatrix(a, b, c, d, tx, ty);
        }
        #endregion
    }
}
