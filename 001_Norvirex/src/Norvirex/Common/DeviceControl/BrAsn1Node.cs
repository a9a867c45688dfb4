/*
 * Base of the ASN.1 node tree. Each node holds a one-byte tag and its content length; encoding
 * writes the tag and length header before a subclass appends its content. DecodeFromStream reads
 * one tag byte and hands the rest to the matching subclass decoder, which reads the length through
 * ReadLengthFromStream. The header is written from _length, so a subclass must keep it current
 * through RecalcLength.
 */
namespace Norvirex.Common.DeviceControl
{
    using System;
    using System.IO;
	using Norvirex.Common;
    using System.Runtime.Serialization;

    /**
     * @brief ASN.1 Node クラス
     *
     */
    [DataContract]
    public abstract class BrAsn1Node
    {
        protected byte _tag;
        /// <summary>
        /// Counts the content only; GetNodeLength adds the tag and length bytes on top.
        /// </summary>
        protected long _length;

        /**
         * @brief 長さを再計算
         */
        public abstract void RecalcLength();

        /**
         * @brief 値取得
         */
        public abstract object GetObject();

        /**
         * @brief コンストラクタ
         */
        public BrAsn1Node() { }

        /**
         * @brief ストリーム形式に変換
         * @param[in] str 出力先ストリーム
         */
        public virtual void EncodeToStream(MemoryStream str)
        {
            WriteHeader(str);
        }

        /**
         * @brief ノードの長さを取得
         * @return ノードの長さ
         */
        public long GetNodeLength()
        {
            // Two bytes cover the tag and a short-form length byte, and long content adds one byte
            // per length byte. For example, _length 300 is written as 0x82 0x01 0x2C, so the node
            // takes 304 bytes.
            int len = 2;
            if (_length > 0x7f)
            {
                int temp = (int)_length;
                do
                {
                    temp /= 256;
                    len++;
                }
                while (temp > 0);
            }
            return _length + len;
        }

        /**
         * @brief ストリーム形式からノードを構成する
         * @param[in] str 入力元ストリーム
         * @return 指定元から構成したノード
         * @retval NULL 構成出来なかった
         */
        public static BrAsn1Node DecodeFromStream(MemoryStream str)
        {
            BrAsn1Node node = null;

            // Any exception from a subclass decoder is swallowed and the node stays null, so a
            // malformed element reads as null instead of failing the caller.
            try
            {
                int temp = str.ReadByte();
                if (temp >= 0)
                {
                    byte tag = (byte)temp;
                    switch (tag)
                    {
                        case 0x02: // INTEGER
                            node = BrAsn1Integer.DecodeFromStream(str);
                            break;
                        case 0x04: // OCTET STRING
                            node = BrAsn1OctetString.DecodeFromStream(str);
                            break;
                        case 0x05: // NULL
                            node = BrAsn1Null.DecodeFromStream(str);
                            break;
                        case 0x06: // OBJECT IDENTIFIER
                            node = BrAsn1Object.DecodeFromStream(str);
                            break;
                        default:
                            // The order of these tests matters. Any tag with bit 0x10 set, such as
                            // 0x30, is taken as a sequence before the 0xA0 context tags are
                            // checked.
                            if ((tag & 0x10) == 0x10)
                            {
                                node = BrAsn1Sequence.DecodeFromStream(str);
                            }
                            else if ((tag & 0xA0) == 0xA0)
                            {
                                // The low two bits select the PDU kind: 0xA0 through 0xA3 give
                                // GetRequest, GetNextRequest, GetResponse and SetRequest.
                                int type = (tag & 0x03);
                                node = BrAsn1ProtocolDataUnit.DecodeFromStream(str, BrAsn1ProtocolDataUnit.ConvertIntToFunctionType(type));
                            }
                            else if (tag == 0x40)
                            {
                                // The rebuilt node carries tag 0x06, so re-encoding it does not
                                // reproduce 0x40.
                                node = BrAsn1Object.DecodeFromStream(str);
                            }
                            break;

                    }
                }
            }
            catch (Exception)
            {
                //処理を続行
            }

            // For an unknown tag, only the tag byte has been consumed and null is returned.
            return node;
        }

        /**
         * @brief 仕様に基づいてストリーム長を変換し、ストリームに書き込みを行う
         * @param[in] str 書き込み先のストリーム
         */
        private void WriteLength(MemoryStream str)
        {
            if (_length < 0x80)
            {
                str.WriteByte((byte)_length);
            }
            else
            {
                int num_of_length_elem = 0;
                long remain = _length;
                do
                {
                    remain >>= 8;
                    num_of_length_elem++;
                }
                while (remain > 0);
                // In the long form, the first byte is 0x80 plus the count of length bytes that
                // follow, most significant first. For example, 128 becomes 0x81 0x80.
                str.WriteByte((byte)(0x80 | num_of_length_elem));

                for (int ct = 0; ct < num_of_length_elem; ct++)
                {
                    str.WriteByte((byte)((_length >> (num_of_length_elem - ct - 1) * 8) & 0xff));
                }
            }
        }

        /**
         * @brief ヘッダを出力する
         * @param[in] str 書き込み先のストリーム
         */
        private void WriteHeader(MemoryStream str)
        {
            str.WriteByte(_tag);
            WriteLength(str);
        }


        /**
         * @brief 長さ部分をストリームから読み込む
         * @param[in] str 入力先のストリーム
         * @return 長さ部分の値
         */
        protected static Int32 ReadLengthFromStream(MemoryStream str)
        {
            int temp = str.ReadByte();

            //長さが読み取れ、最上位ビットが"1"の場合は長い長さ形式として読み込む
            if (temp >= 0 && (((byte)temp & 0x80) != 0))
            {
                int length = 0;
                // The low seven bits give the number of big-endian length bytes that follow. A
                // lone 0x80 means none follow and yields a length of 0.
                int num_of_length = (byte)temp & 0x7f;

                //一旦4バイトまでに制限
                if (num_of_length > sizeof(Int32))
                {
                    return -1;
                }
                for (int ct = 0; ct < num_of_length; ct++)
                {
                    temp = str.ReadByte();
                    if (temp < 0)
                    {
                        // If the stream ends inside the length bytes, ReadByte's -1 is returned.
                        return temp;
                    }
                    else
                    {
                        length = (byte)temp | (length << 8);
                    }
                }

                //ストリームの残りを超える長さは不正として扱う
                if (length < 0 || length > str.Length - str.Position)
                {
                    // Rejected lengths come back as -1. This covers a four-byte length whose top
                    // bit makes the int negative and any length longer than the rest of the
                    // stream.
                    return -1;
                }
                temp = length;
            }
            return temp;
        }
    }
}
