using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Rendatix.DataControl
{
    /// <summary>
    /// シリアライズ可能なObjectの深い複製を生成する
    /// </summary>
    internal static class BrDeepCopyUtil
    {

        /// <summary>
        /// シリアライズ可能なObjectを深く複製する拡張メソッド
        /// ex Foo foo= new Foo(); Foo newFoo = foo.deepCloneForDataControl();
        /// </summary>
        /// <typeparam name="T">コピーしたいオブジェクト</typeparam>
        /// <param name="origin">コピーしたいオブジェクト</param>
        /// <returns>コピーされたオブジェクト</returns>
        public static T DeepCloneForDataControl<T>(this T origin)
        {
            // A new processor is created on every call; origin and everything it references must
            // be [Serializable] or BinaryFormatter throws.
            return CreateDeepCopyProcessor().DeepCopyProcess<T>(origin);
        }

        private static IBrDeepCopyProcessor CreateDeepCopyProcessor()
        {
            return new DeepCopyProcessorImpl();
        }

    }

    internal class DeepCopyProcessorImpl : IBrDeepCopyProcessor
    {
        /// <summary>
        /// オブジェクトを別メモリ領域に展開します。
        /// </summary>
        /// <typeparam name="T">T</typeparam>
        /// <param name="origin">origin</param>
        /// <returns> copy </returns>
        public T DeepCopyProcess<T>(T origin)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter f = new BinaryFormatter();
                f.Serialize(ms, origin);
                // Deserialize reads from the current position, so after Serialize the stream has
                // to be rewound to 0 first.
                ms.Position = 0; //Seekが先頭にいかないと情報がそのまま入力されるため
                return (T)f.Deserialize(ms);
            }
        }
    }

}
