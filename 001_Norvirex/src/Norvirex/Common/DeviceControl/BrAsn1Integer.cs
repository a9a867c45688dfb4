/*
 * Encodes and decodes an ASN.1 INTEGER as the shortest big-endian two's-complement byte string.
 * RecalcLength keeps _length equal to that byte count. EncodeToStream writes the base header and
 * then those bytes. DecodeFromStream rebuilds a node from the length and content after
 * BrAsn1Node.DecodeFromStream has read the tag.
 */
namespace Norvirex.Common.DeviceControl
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;

    /**
     * @brief ASN.1 整数ノードクラス
     *
     */
    [DataContract]
    public class BrAsn1Integer : BrAsn1Node
    {
        private int _val;
        public int Value {
            get { return _val; }
            // Recomputes only this node's length; a parent sequence picks up the change only when
            // its own RecalcLength runs.
            set { _val = value; RecalcLength(); }
        }

        /**
         * @brief コンストラクタ
         */
        public BrAsn1Integer()
        {

        }

        /**
         * @brief コンストラクタ
         * @param[in] val 整数値
         */
        public BrAsn1Integer(int val)
        {
            // 0x02 is the INTEGER tag. The parameterless constructor leaves the tag at 0.
            _tag = 0x02;
            _val = val;
            RecalcLength();
        }

        /**
         * @brief ストリーム形式に変換
         * @param[in] str 出力先ストリーム
         */
        public override void EncodeToStream(MemoryStream str)
        {
            base.EncodeToStream(str);
            for (int ct = 0; ct < _length; ct++)
            {
                // Writes the most significant byte first: 300 with _length 2 gives 0x01 0x2C.
                str.WriteByte((byte)((_val >> (((int)_length - ct - 1) * 8)) & 0xff));
            }
        }

        /**
         * @brief 長さを再計算
         */
        public override void RecalcLength()
        {
            // Drops leading 0xFF bytes, but keeps one if the next byte's top bit would read as
            // positive. For example, -1 gives length 1 (0xFF), and -129 gives length 2 (0xFF
            // 0x7F).
            if (_val < 0)
            {
                int ct = 0;
                for (ct = 3; ct > 0; ct--)
                {
                    if ((_val >> (ct * 8) & 0xff) != 0xff)
                    {
                        break;
                    }
                }
                if ((_val >> (ct * 8) & 0x80) != 0x80)
                {
                    ct++;
                }
                _length = ct + 1;
            }
            else
            {
                // Drops leading zero bytes, keeping one when the first kept byte has its top bit
                // set. For example, 0 gives length 1, and 128 gives length 2 (0x00 0x80).
                int ct = 0;
                for (ct = 3; ct > 0; ct--)
                {
                    if ((_val >> (ct * 8) & 0xff) != 0)
                    {
                        break;
                    }
                }
                if ((_val >> (ct * 8) & 0x80) != 0)
                {
                    ct++;
                }
                _length = ct + 1;
            }
        }

        /**
         * @brief ストリーム形式からASN1整数ノードクラスを構成
         * @param[in] str 入力元ストリーム
         * @return 指定から構成したASN1整数ノードクラス
		 * @retval NULL 構成が出来なかった
         */
        public static BrAsn1Integer DecodeFromStream(MemoryStream str)
        {
            Int32 length = ReadLengthFromStream(str);
            if (length < 0)
            {
                return null;
            }

            byte[] temp = new byte[length];
            str.Read(temp, 0, length);
            int val = 0;
            // A set top bit marks a negative value, so the missing high bytes are filled with
            // 0xFF: FF 7F becomes 0xFFFFFF7F, which is -129. Empty content makes temp[0] throw,
            // and the caller's catch turns that into null.
            if ((temp[0] & 0x80) != 0)
            {
                for (int ct = 0; ct < 4; ct++)
                {
                    if (4 - length > ct)
                    {
                        val = 0xff | (val << 8);
                    }
                    else
                    {
                        val = temp[ct + length - 4] | (val << 8);
                    }
                }
            }
            else
            {
                for (int ct = 0; ct < length; ct++)
                {
                    val = temp[ct] | (val << 8);
                }
            }

            // The value constructor recomputes the minimal length, so input padded with extra
            // leading bytes is re-encoded in its shortest form.
            return new BrAsn1Integer(val);
        }

        /**
         * @brief 整数値取得
         */
        public override object GetObject()
        {
            return _val;
        }

        /**
         * @brief 整数値取得
         * @return 整数値
         */
        public int GetValue()
        {
            return _val;
        }
    }
}
