/*
 * A constructed ASN.1 node holding an ordered list of child nodes, encoded as tag 0x30 by default
 * followed by each child's full encoding. Its content length is the sum of the children's
 * GetNodeLength values. RecalcLength computes this recursively, so calling it on the root before
 * EncodeToStream refreshes the whole tree.
 */
namespace Norvirex.Common.DeviceControl
{
    using System;
    using System.IO;
    using System.Collections.Generic;


    /**
     * @brief ASN.1 シーケンスノードクラス
     *
     */
    public class BrAsn1Sequence : BrAsn1Node
    {
        /**
         * @brief 子ノードリスト
         */
        protected List<BrAsn1Node> _children;
        public List<BrAsn1Node> Children
        {
            get
            {
                return _children;
            }
            // Replacing the list does not recompute the length; call RecalcLength before encoding.
            set
            {
                _children = value;
            }
        }

        /**
         * @brief コンストラクタ
         */
        public BrAsn1Sequence()
        {
            _tag = 0x30;
            _children = new List<BrAsn1Node>();
        }

        /**
         * @brief 子ノードを追加
         * @param[in] child 子ノード
         */
        public void AddChildren(BrAsn1Node child)
        {
            // Recomputing after each add keeps this node's length correct, but later changes
            // inside a child still need RecalcLength here.
            _children.Add(child);
            RecalcLength();
        }

        /**
         * @brief 長さを再計算
         */
        public override void RecalcLength()
        {
            // For example, an INTEGER 5 (02 01 05) and a NULL (05 00) add 3 + 2, giving _length 5
            // and the encoding 30 05 02 01 05 05 00.
            _length = 0;
            foreach (BrAsn1Node child in _children)
            {
                child.RecalcLength();
                _length += child.GetNodeLength();
            }
        }

        /**
         * @brief ストリーム形式に変換
         * @param[in] str 出力先ストリーム
         */
        public override void EncodeToStream(MemoryStream str)
        {
            // The header is written from the stored _length, so that value must already match the
            // children written after it.
            base.EncodeToStream(str);
            foreach (BrAsn1Node child in _children)
            {
                child.EncodeToStream(str);
            }
        }

        /**
         * @brief ストリーム形式からASN1シーケンスクラスを構成
         * @param[in] str 入力元ストリーム
         * @return 指定から構成したASN1シーケンスクラス
		 * @retval NULL 構成が出来なかった
         */
        public static BrAsn1Sequence DecodeFromStream(MemoryStream str)
        {
            Int32 length = ReadLengthFromStream(str);
            if (length < 0)
            {
                return null;
            }

            // Children are decoded from a copy bounded by this element's length, so no child can
            // read past the end of the sequence.
            byte[] subSeqs = new byte[length];
            str.Read(subSeqs, 0, length);
            BrAsn1Sequence node = null;
            using (MemoryStream stream = new MemoryStream(subSeqs))
            {
                node = new BrAsn1Sequence();

                while (stream.Position < stream.Length)
                {
                    // Undecodable children are skipped. After an unknown tag, the bytes that
                    // follow it are read as further elements.
                    BrAsn1Node subSeq = BrAsn1Node.DecodeFromStream(stream);
                    if (subSeq != null)
                    {
                        node.AddChildren(subSeq);
                    }
                }
            }

            return node;
        }

        /**
         * @brief リストを取得する
         * @return　子ノードリスト
         */
        public override object GetObject()
        {
            return _children;
        }

        /**
         * @brief リストを取得する
         * @return　子ノードリスト
         */
        public List<BrAsn1Node> GetValue()
        {
            return _children;
        }
    }
}
