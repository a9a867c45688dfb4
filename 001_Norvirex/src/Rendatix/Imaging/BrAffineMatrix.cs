/*
 * Two-dimensional affine transform held as six floats, with the constant last column left
 * implicit. A point maps as x' = A·x + C·y + Tx and y' = B·x + D·y + Ty, so points act as row
 * vectors multiplied on the left. Append places a transform after the current one and Prepend
 * places it before. The Make methods build single transforms, and the Append variants chain them.
 * Because this is a struct, the mutating methods change only the variable they are called on;
 * calling them on a copy leaves the original untouched.
 */
using System;
using System.Linq;

namespace Rendatix.Imaging
{
    /// <summary>
    /// 3x3のアフィン変換用マトリックスを扱うクラス
    /// </summary>
    /// <remarks>
    /// 最終行の[0 0 1]は明示的に表現していません
    /// </remarks>
	public struct BrAffineMatrix
	{
        /// <summary>
        /// [0][0]
        /// </summary>
		public float A;

        /// <summary>
        /// [0][1]
        /// </summary>
		public float B;

        /// <summary>
        /// [1][0]
        /// </summary>
        public float C;

        /// <summary>
        /// [1][1]
        /// </summary>
		public float D;

        /// <summary>
        /// [0][2]
        /// </summary>
		public float Tx;

        /// <summary>
        /// [1][2]
        /// </summary>
		public float Ty;

        /// <summary>
        /// インスタンスを生成します
        /// </summary>
        /// <param name="a">[0][0]</param>
        /// <param name="b">[0][1]</param>
        /// <param name="c">[1][0]</param>
        /// <param name="d">[1][1]</param>
        /// <param name="tx">[0][2]</param>
        /// <param name="ty">[1][2]</param>
		public BrAffineMatrix(float a, float b, float c, float d, float tx, float ty)
		{
			this.A = a;
			this.B = b;
            this.C = c;
			this.D = d;
			this.Tx = tx;
			this.Ty = ty;
		}

        /// <summary>
        /// 引数のマトリックスを乗算して代入します
        /// </summary>
        /// <param name="b"></param>
        public void Append(BrAffineMatrix b)
        {
            // The argument takes effect after the current transform. For example, scaling by 2 and
            // then appending a translate of 10 maps (1,1) to (12,2).
            this = BrAffineMatrix.Times(this, b);
        }

        public void Prepend(BrAffineMatrix a)
        {
            // The argument takes effect before the current transform. Prepending the translate
            // from the example above instead maps (1,1) to (22,2).
            this = BrAffineMatrix.Times(a, this);
        }

        /// <summary>
        /// 配列にあるPointを変換します
        /// </summary>
        /// <param name="points">変換するPointの配列</param>
        public void TransformPoints(BrPointF[] points)
        {
            // Overwrites each element of the array in place.
            for (int i = 0; i < points.Length; i++)
            {
                var p = points[i];
                var x = this.A * p.X + this.C * p.Y + this.Tx;
                var y = this.B * p.X + this.D * p.Y + this.Ty;
                points[i] = new BrPointF(x, y);
            }
        }

        public void TransformPoints(BrPoint[] points)
        {
            for (int i = 0; i < points.Length; i++)
            {
                var p = points[i];
                // Math.Round without a mode rounds halves to even, so 2.5 becomes 2 and 3.5
                // becomes 4.
                var x = (int)Math.Round(this.A * p.X + this.C * p.Y + this.Tx);
                var y = (int)Math.Round(this.B * p.X + this.D * p.Y + this.Ty);
                points[i] = new BrPoint(x, y);
            }
        }

        /// <summary>
        /// 2行列の乗算結果を返します
        /// </summary>
        /// <param name="a">1つ目のアフィン変換マトリックス</param>
        /// <param name="b">2つ目のアフィン変換マトリックス</param>
        /// <returns>乗算結果</returns>
        public static BrAffineMatrix Times(BrAffineMatrix a, BrAffineMatrix b)
        {
            // The result applies a first and b second. The Tx and Ty of a pass through b's linear
            // part before b's translation is added.
            float ab11 = (a.A * b.A) + (a.B * b.C);
            float ab12 = (a.A * b.B) + (a.B * b.D);
            float ab21 = (a.C * b.A) + (a.D * b.C);
            float ab22 = (a.C * b.B) + (a.D * b.D);
            float ab31 = (a.Tx * b.A) + (a.Ty * b.C) + b.Tx;
            float ab32 = (a.Tx * b.B) + (a.Ty * b.D) + b.Ty;

            return new BrAffineMatrix(ab11, ab12, ab21, ab22, ab31, ab32);
        }

        /// <summary>
        /// 単位行列を生成します
        /// </summary>
        /// <returns>単位行列を返します</returns>
        public static BrAffineMatrix MakeIdentityMatrix()
        {
            return new BrAffineMatrix(1.0f, 0, 0, 1.0f, 0, 0);
        }

        /// <summary>
        /// 回転用のマトリックスを生成します
        /// </summary>
        /// <param name="rad">回転させる角度(ラジアン)</param>
        /// <returns>回転用のマトリックスを返します</returns>
        public static BrAffineMatrix MakeRotateMatrix(float rad)
        {
            // With the point mapping used here, a positive angle turns +x toward +y, so (1,0) at
            // π/2 goes to (0,1). With y pointing down, as in image pixels, that looks clockwise.
            float a = (float)Math.Cos(rad);
            float b = (float)Math.Sin(rad);
            float c = -(float)Math.Sin(rad);
            float d = (float)Math.Cos(rad);

            return new BrAffineMatrix(a, b, c, d, 0, 0);
        }

        /// <summary>
        /// 回転用のマトリックスを自分に代入して返します
        /// </summary>
        /// <param name="rad">回転させる角度(ラジアン)</param>
        /// <returns></returns>
        public void AppendRotate(float rad)
        {
            this.Append(BrAffineMatrix.MakeRotateMatrix(rad));
        }

        /// <summary>
        /// 平行移動用のマトリックスを生成します
        /// </summary>
        /// <param name="x">X方向の移動量</param>
        /// <param name="y">Y方向の移動量</param>
        /// <returns>平行移動用のマトリックスを返します</returns>
        public static BrAffineMatrix MakeTranslateMatrix(float x, float y)
        {
            float tx = x;
            float ty = y;

            return new BrAffineMatrix(1.0f, 0, 0, 1.0f, tx, ty);
        }

        /// <summary>
        /// 平行移動用のマトリックスを自分に代入して返します
        /// </summary>
        /// <param name="x">X方向の移動量</param>
        /// <param name="y">Y方向の移動量</param>
        /// <returns></returns>
        public void AppendTranslate(float x, float y)
        {
            // The translation comes after everything already in the matrix, so it is expressed in
            // output coordinates.
            this.Append(BrAffineMatrix.MakeTranslateMatrix(x, y));
        }

        /// <summary>
        /// スケール用のマトリックスを生成します
        /// </summary>
        /// <param name="xScale">X方向のスケール変換量</param>
        /// <param name="yScale">Y方向のスケール変換量</param>
        /// <returns>スケール用のマトリックスを返します</returns>
        public static BrAffineMatrix MakeScalingMatrix(float xScale, float yScale)
        {
            float a = xScale;
            float d = yScale;

            return new BrAffineMatrix(a, 0, 0, d, 0, 0);
        }

        /// <summary>
        /// スケール用のマトリックスを自分に代入して返します
        /// </summary>
        /// <param name="xScale">X方向のスケール変換量</param>
        /// <param name="yScale">Y方向のスケール変換量</param>
        /// <returns></returns>
        public void AppendScaling(float xScale, float yScale)
        {
            // Scaling is appended last, so it also scales any translation already present:
            // translating by 10 and then scaling by 2 leaves Tx at 20.
            this.Append(BrAffineMatrix.MakeScalingMatrix(xScale, yScale));
        }

        /// <summary>
        /// 水平スキュー用のマトリックスを生成します
        /// </summary>
        /// <param name="rad">水平にスキューさせる角度(ラジアン)</param>
        /// <returns>水平スキュー用のマトリックスを返します</returns>
        /// <remarks>
        /// 数学などで言われる「反時計回り」の角度が正の角度です。
        /// C++でいうY軸(座標系の第2成分)方向への傾きが正の角度です。
        /// </remarks>
        public static BrAffineMatrix MakeHorizontalSkewMatrix(float rad)
        {
            // C holds the tangent, so x' = x + tan(rad)·y. At π/4, the point (0,10) moves to
            // (10,10).
            float b = (float)Math.Tan(rad);

            return new BrAffineMatrix(1.0f, 0, b, 1.0f, 0, 0);
        }

        /// <summary>
        /// 水平スキュー用のマトリックスを自分に代入して返します
        /// </summary>
        /// <param name="rad">水平にスキューさせる角度(ラジアン)</param>
        /// <returns></returns>
        /// <remarks>
        /// 数学などで言われる「反時計回り」の角度が正の角度です。
        /// C++でいうY軸(座標系の第2成分)方向への傾きが正の角度です。
        /// </remarks>
        public void AppendHorizontalSkew(float rad)
        {
            this.Append(BrAffineMatrix.MakeHorizontalSkewMatrix(rad));
        }

        /// <summary>
        /// 垂直スキュー用のマトリックスを生成します
        /// </summary>
        /// <param name="rad">垂直にスキューさせる角度(ラジアン)</param>
        /// <returns>垂直スキュー用のマトリックスを返します</returns>
        /// <remarks>
        /// 数学などで言われる「反時計回り」の角度が正の角度です。
        /// C++でいうY軸(座標系の第2成分)方向への傾きが正の角度です。
        /// </remarks>
        public static BrAffineMatrix MakeVerticalSkewMatrix(float rad)
        {
            // B holds the tangent, so y' = y + tan(rad)·x. At π/4, the point (10,0) moves to
            // (10,10).
            float b = (float)Math.Tan(rad);

            return new BrAffineMatrix(1.0f, b, 0, 1.0f, 0, 0);
        }

        /// <summary>
        /// 垂直スキュー用のマトリックスを自分に代入して返します
        /// </summary>
        /// <param name="rad">垂直にスキューさせる角度(ラジアン)</param>
        /// <returns></returns>
        /// <remarks>
        /// 数学などで言われる「反時計回り」の角度が正の角度です。
        /// C++でいうY軸(座標系の第2成分)方向への傾きが正の角度です。
        /// </remarks>
        public void AppendVerticalSkew(float rad)
        {
            this.Append(BrAffineMatrix.MakeVerticalSkewMatrix(rad));
        }

        /// <summary>
        /// 引数のマトリックスの逆行列を生成します
        /// </summary>
        /// <param name="matrix">逆行列を求める変換行列</param>
        /// <returns>引数の逆行列</returns>
        public static BrAffineMatrix CreateInverseMatrix(BrAffineMatrix matrix)
        {
            // Inverts the 2×2 part by its determinant and carries the translation back through it.
            // For example, scale 2 with Tx 10 gives det 4 and an inverse Tx of −5, mapping 12 back
            // to 1. A zero determinant is not checked, so float division yields infinite or NaN
            // entries instead of an exception.
            float det = matrix.A * matrix.D - matrix.B * matrix.C;
            float ia11 = matrix.D / det;
            float ia12 = -matrix.B / det;
            float ia21 = -matrix.C / det;
            float ia22 = matrix.A / det;
            float ia31 = (matrix.C * matrix.Ty - matrix.D * matrix.Tx) / det;
            float ia32 = (matrix.B * matrix.Tx - matrix.A * matrix.Ty) / det;

            return new BrAffineMatrix(ia11, ia12, ia21, ia22, ia31, ia32);
        }
	}
}
