/*
 * Abstract base for event data: subclasses define isSuccess and extend toJsonObject, whose empty
 * object here starts each chain of added keys.
 */
namespace Norvirex.DataControl
{
    /**
     * SERIO Event基底クラス
     */
    public abstract class BrSerioEventException : IBrJsonObject
    {
        public const int INVALID = -1;

        /// <summary>
        /// 処理の成否判定の有無と判定方法を返す
        /// </summary>
        /// <returns>判定方法がSUCCESSの場合はtrue</returns>
        public abstract bool isSuccess();

        public virtual BrJsonObject toJsonObject()
        {
            return new BrJsonObject();
        }
    }
}
