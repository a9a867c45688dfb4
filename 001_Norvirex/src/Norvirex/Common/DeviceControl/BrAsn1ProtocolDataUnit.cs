/*
 * Models an SNMP-style protocol data unit as an ASN.1 sequence whose tag is 0xA0 plus the Function
 * value. Its children are expected in order: request ID, error status, error index, then a
 * sequence of variable bindings. The typed properties read children by position and cast them, so
 * they throw when that layout is missing. A request is built with the four-argument constructor
 * and then AddChildren for the binding sequence. DecodeFromStream rebuilds the tree from bytes
 * after the tag.
 */
namespace Norvirex.Common.DeviceControl
{
    using System;
    using System.IO;
    using System.Collections.Generic;

    /**
     * @brief ASN.1 交換データ単位ノードクラス
     *
     */
    public class BrAsn1ProtocolDataUnit : BrAsn1Sequence
    {
        /// <summary>
        /// Declaration order matters: the values 0 to 3 are ORed into the tag and must match
        /// ConvertIntToFunctionType.
        /// </summary>
        public enum Function
        {
            GetRequest,
            GetNextRequest,
            GetResponse,
            SetRequest,
        }

        /**
         * @brief int型をPDU種別に変換
         * @param[in] val 変換を行うint
         * @return 指定のint型から作られたFunction
         */
        public static Function ConvertIntToFunctionType(int val)
        {
            Function func = Function.GetRequest;
            switch (val)
            {
                case 0:
                    func = Function.GetRequest;
                    break;
                case 1:
                    func = Function.GetNextRequest;
                    break;
                case 2:
                    func = Function.GetResponse;
                    break;
                case 3:
                    func = Function.SetRequest;
                    break;
                // Values outside 0 to 3 fall back to GetRequest. The decoder masks the tag with
                // 0x03, so it only ever passes 0 to 3.
                default:
                    func = Function.GetRequest;
                    break;
            }
            return func;
        }

        /**
         * @brief getterプロパティ - シーケンスノードから要求IDを取得
         * @return 要求ID
         */
        public int RequestID
        {
            // The cast and index assume child 0 is an INTEGER; a decoded PDU with a different
            // layout throws here.
            get { return ((BrAsn1Integer)_children[0]).Value; }
        }

        /**
         * @brief getterプロパティ - シーケンスノードからエラーステータスを取得
         * @return エラーステータス
         */
        public int ErrorStatus
        {
            get { return ((BrAsn1Integer)_children[1]).Value; }
        }

        /**
         * @brief getterプロパティ - シーケンスノードからエラーインデックスを取得
         * @return エラーインデックス
         */
        public int ErrorIndex
        {
            get { return ((BrAsn1Integer)_children[2]).Value; }
        }

        /**
         * @brief getterプロパティ - シーケンスノードからバインド値を取得
         * @return 変数バインドリスト
         */
        public List<BrAsn1Node> VarBinds
        {
            // Returns the live list of the fourth child, so edits made through it bypass
            // RecalcLength until it is called on this node.
            get { return ((BrAsn1Sequence)_children[3]).Children; }
        }

        /**
         * @brief コンストラクタ
         * @param[in] func PDU種別
         * @param[in] requestID 要求ID
         * @param[in] errStatus エラーステータス
         * @param[in] errIndex エラーインデックス
         */
        public BrAsn1ProtocolDataUnit(Function func, int requestID, int errStatus, int errIndex)
        {
            // The base constructor has already set tag 0x30 and created the child list; this line
            // replaces the tag, so SetRequest gives 0xA3.
            _tag = (byte)(0xA0 | (int)func);

            BrAsn1Integer node;
            node = new BrAsn1Integer(requestID);
            _children.Add(node);

            node = new BrAsn1Integer(errStatus);
            _children.Add(node);

            node = new BrAsn1Integer(errIndex);
            _children.Add(node);
            // Only three children exist at this point, so VarBinds throws until the binding
            // sequence is added with AddChildren.
            RecalcLength();
        }

        /**
        * @brief コンストラクタ
         * @param[in] func PDU種別
        */
        public BrAsn1ProtocolDataUnit(Function func)
        {
            // Creates an empty PDU for the decoder to fill. Its length stays 0 until a child is
            // added.
            _tag = (byte)(0xA0 | (int)func);
        }

        /**
         * @brief ストリーム形式から交換データ単位ノードクラスを構成
         * @param[in] str 入力元ストリーム
         * @param[in] func PDU種別
         * @return 指定から構成した交換データ単位ノードクラス
		 * @retval NULL 構成が出来なかった
         */
        public static BrAsn1ProtocolDataUnit DecodeFromStream(MemoryStream str, Function func)
        {
            Int32 length = ReadLengthFromStream(str);
            if (length < 0)
            {
                return null;
            }

            // The content is copied out so that children are decoded from a separate stream
            // bounded by this element's length.
            byte[] subSeqs = new byte[length];
            str.Read(subSeqs, 0, length);
            BrAsn1ProtocolDataUnit node = null;
            using (MemoryStream stream = new MemoryStream(subSeqs))
            {
                node = new BrAsn1ProtocolDataUnit(func);

                while (stream.Position < stream.Length)
                {
                    // Children that decode to null are skipped instead of ending the loop, and
                    // each pass consumes at least the tag byte.
                    BrAsn1Node subSeq = BrAsn1Node.DecodeFromStream(stream);
                    if (subSeq != null)
                    {
                        node.AddChildren(subSeq);
                    }
                }
            }

            return node;
        }
    }
}
