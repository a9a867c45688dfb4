
namespace Norvirex.Imaging
{
    /// <summary>
    /// 色の効果クラス
    /// </summary>
    public class BrColorEffect
    {
        /// <summary>
        /// コントラスト
        /// </summary>
        public float Contrast { get; set; }

        /// <summary>
        /// 明るさ
        /// </summary>
        public float Brightness { get; set; }
    }
}
