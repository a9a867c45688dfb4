namespace Norvirex.Common.DeviceControl
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;

    /**
     * @brief ASN.1 OBJECT IDENTIFIERノードクラス
     *
     */
    [DataContract]
    public class BrAsn1Object : BrAsn1Node
    {
		private byte[] _object;
        public byte[] Object {
            get { return _object; }
            set { _object = value; }
        }

        /**
         * @brief コンストラクタ
         */
        public BrAsn1Object()
        {

        }

        /**
         * @brief コンストラクタ
         * @param[in] obj OBJECT IDENTIFIER部分
		 * @param[in] len obj配列の長さ
         */
        public BrAsn1Object(byte[] obj, Int64 len)
        {
            _tag = 0x06;
			// Copies len bytes, so later changes to obj do not reach this node. len must not
			// exceed obj.Length, or BlockCopy throws.
			_object = new byte[len];
			System.Buffer.BlockCopy(obj, 0, _object, 0, (int)len);
            RecalcLength();
        }

        /**
         * @brief ストリーム形式に変換
         * @param[in] str 出力先ストリーム
         */
        public override void EncodeToStream(MemoryStream str)
        {
            base.EncodeToStream(str);
            // The bytes are written exactly as stored. No conversion to the encoded OID form
            // happens here.
            str.Write(_object, 0, _object.Length);
        }

        /**
         * @brief 長さを再計算
         */
        public override void RecalcLength()
        {
            _length = _object.Length;
        }

        /**
         * @brief ストリーム形式からASN1 OBJECT IDENTIFIERノードクラスを構成
         * @param[in] str 入力元ストリーム
         * @return 指定から構成したASN1 OBJECT IDENTIFIERノードクラス
		 * @retval NULL 構成が出来なかった
         */
        public static BrAsn1Object DecodeFromStream(MemoryStream str)
        {
            Int32 length = ReadLengthFromStream(str);
            if (length < 0)
            {
                return null;
            }

            // The length was already checked against the bytes left, so the read fills the array.
            byte[] temp = new byte[length];
            str.Read(temp, 0, length);

            return new BrAsn1Object(temp, length);
        }

        /**
         * @brief OBJECT IDENTIFIER取得
         */
        public override object GetObject()
        {
            // Returns the stored array itself, not a copy.
            return _object;
        }
        
        /**
         * @brief OBJECT IDENTIFIERバイト配列取得
         * @return OBJECT IDENTIFIERバイト配列
         */
        public byte[] GetValue()
        {
            return _object;
        }
    }
}
