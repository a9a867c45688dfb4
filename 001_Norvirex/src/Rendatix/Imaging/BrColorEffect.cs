namespace Rendatix.Imaging
{
    /// <summary>
    /// 色効果のパラメータ
    /// </summary>
    public class BrColorEffect
    {
        /// <summary>
        /// コントラストの値を取得/設定します
        /// </summary>
        public float Contrast { get; set; }

        /// <summary>
        /// 明るさの値を取得/設定します
        /// </summary>
        public float Brightness { get; set; }
    }
}
