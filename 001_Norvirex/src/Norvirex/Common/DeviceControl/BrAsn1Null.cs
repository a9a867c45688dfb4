namespace Norvirex.Common.DeviceControl
{
    using System;
    using System.IO;

    /**
     * @brief ASN.1 Nullクラス
     *
     */
    public class BrAsn1Null : BrAsn1Node
    {
        /**
         * @brief コンストラクタ
         */
        public BrAsn1Null()
        {
            _tag = 0x05;
            RecalcLength();
        }

        /**
         * @brief 長さを再計算
         */
        public override void RecalcLength()
        {
            _length = 0;
        }

        /**
         * @brief ストリーム形式からASN1 NULLノードクラスを構成
         * @param[in] str 入力元ストリーム
         * @return 指定から構成したASN1 NULLノードクラス
		 * @retval NULL 構成が出来なかった
         */
        public static BrAsn1Null DecodeFromStream(MemoryStream str)
        {
            Int32 length = ReadLengthFromStream(str);
            // Only zero-length content is accepted. Any other length, or end of stream, gives
            // null.
            if (length != 0)
            {
                return null;
            }

            return new BrAsn1Null();
        }

        /**
         * @brief ヌル取得
         */
        public override object GetObject()
        {
            // A correctly decoded NULL also returns null here, so a null result does not signal
            // failure.
            return null;
        }
    }

}
