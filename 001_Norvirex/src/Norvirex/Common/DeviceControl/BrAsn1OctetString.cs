namespace Norvirex.Common.DeviceControl
{
    using System;
    using System.IO;
	using System.Text;
	using Norvirex.Common;
	using Norvirex.Common.Util;
    using System.Runtime.Serialization;

    /**
     * @brief ASN.1 文字列ノードクラス
     *
     */
    [DataContract]
    public class BrAsn1OctetString : BrAsn1Node
    {
        /// <summary>
        /// Assigning Octstr does not update _length. Call RecalcLength afterwards, or encoding and
        /// GetStringValue use the old length.
        /// </summary>
        private byte[] _octstr;
        public byte[] Octstr
        {
            get
            {
                return _octstr;
            }
            set
            {
                _octstr = value;
            }
        }

        /**
         * @brief コンストラクタ
         */
        public BrAsn1OctetString()
        {

        }

        /**
         * @brief コンストラクタ
         * @param[in] data バイト配列
         */
        public BrAsn1OctetString(byte[] data)
        {
            _tag = 0x04;
            _octstr = data;
            RecalcLength();
        }

        /**
         * @brief コンストラクタ
         * @param[in] str 文字列
         */
        public BrAsn1OctetString(string str, BrCharacterSet charSet = BrCharacterSet.UTF8)
        {
            _tag = 0x04;

            // The string is stored as bytes in the given character set, UTF-8 by default. Read it
            // back with the same set.
            Encoding enc = GetEncoding(charSet);
			_octstr = enc.GetBytes(str);

            RecalcLength();
        }

        /**
         * @brief ストリーム形式に変換
         * @param[in] str 出力先ストリーム
         */
        public override void EncodeToStream(MemoryStream str)
        {
            base.EncodeToStream(str);
            // Writes _length bytes, so _length must not exceed the array length.
            str.Write(_octstr, 0, (int)_length);
        }

        /**
         * @brief 長さを再計算
         */
        public override void RecalcLength()
        {
            // The content length is simply the byte count, so an empty array encodes as 04 00.
            _length = _octstr.Length;
        }

        /**
         * @brief ストリーム形式からASN1文字列ノードクラスを構成
         * @param[in] str 入力元ストリーム
         * @return 指定から構成したASN1文字列ノードクラス
		 * @retval NULL 構成が出来なかった
         */
        public static BrAsn1OctetString DecodeFromStream(MemoryStream str)
        {
            Int32 length = ReadLengthFromStream(str);
            if (length < 0)
            {
                return null;
            }

            // ReadLengthFromStream has already ensured that length does not exceed the bytes left,
            // so the read fills the array. A length of 0 gives an empty array.
            byte[] temp = new byte[length];
            str.Read(temp, 0, length);

            return new BrAsn1OctetString(temp);
        }

        /**
         * @brief 文字列値取得
         */
        public override object GetObject()
        {
            // Returns the stored array itself, so changes made by the caller alter this node.
            return _octstr;
        }

        /**
         * @brief バイト配列取得
         * @return バイト配列
         */
        public byte[] GetValue()
        {
            return _octstr;
        }

		/**
		 * @brief 文字列取得
		 * @return 文字列
		 * @remark UTF8用。
		 */
		public string GetStringValue()
		{
			return GetStringValue(BrCharacterSet.UTF8);
		}

		/**
		 * @brief 文字列取得
		 * @param charSet[in] 文字コード
		 * @return 文字列
		 */
		public string GetStringValue(BrCharacterSet charSet)
		{
			// Decodes only the first _length bytes.
			return GetEncoding(charSet).GetString(_octstr, 0, (int)_length);
		}

		/**
		 * @brief エンコードを取得
		 * @param charSet[in] 文字コード
		 * @return 文字コードエンコード
		 */
		private static Encoding GetEncoding(BrCharacterSet charSet)
		{
			return BrCharacterSetUtil.GetEncoding(charSet);
		}
	}
}
