namespace ZenreNia
{
    using System.Net.Sockets;

    /// <summary>
    /// サーバと通信を行なうソケットや受信バッファを格納するクラス
    /// </summary>
    public class StateObject
    {
        /// <summary>
        /// サーバと通信を行なうソケット
        /// </summary>
        private Socket _WorkSocket;

        /// <summary>
        /// サーバから受信したデータを格納する受信バッファ
        /// </summary>
        private byte[] _buffer;

        /// <summary>
        /// サーバと通信を行なうソケットのプロパティ
        /// </summary>
        /// <value>プロパティのセッター、ゲッター</value>
        public Socket WorkSocket
        {
            get
            {
                return _WorkSocket;
            }

            set
            {
                _WorkSocket = value;
            }
        }

        /// <summary>
        /// 受信バッファのゲッター
        /// </summary>
        /// <returns>受信バッファ</returns>
        public byte[] GetBuffer()
        {
            // Returns the stored array itself, not a copy; NetWork keeps it as mBuffer, so the
            // next receive overwrites what Read copies.
            return _buffer;
        }

        /// <summary>
        /// 受信バッファのセッター
        /// </summary>
        /// <param name="value">受信バッファ</param>
        public void SetBuffer(byte[] value)
        {
            _buffer = value;
        }
    }
}
