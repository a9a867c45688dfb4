/*
 * Creates the network objects the connection layer needs: plain sockets, TCP clients that share
 * one connection timeout fixed at construction, and the local machine's IPv4 address, either raw
 * or wrapped as an IBrIPAddress. The timeout defaults to three seconds and is passed to every TCP
 * client the factory creates. To change it, build a new factory.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network
{
    /// <summary>
    ///  ZenreNiaClientFactoryは、以下のインスタンスを生成するファクトリークラスです。
    ///  IBrTcpClient
    ///  IBrSocket
    ///  IBrIPAddress
    /// </summary>
    public class ZenreNiaClientFactory : IZenreNiaClientFactory
    {
        /// <summary>
        /// コネクションタイムアウトを取得します。
        /// 
        /// タイムアウト時間は、3秒
        /// </summary>
        private TimeSpan DefaultConnectionTimeout { get; } = TimeSpan.FromSeconds(3.0);

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connectionTimeout">
        /// 接続のタイムアウト時間
        /// 
        /// 設定しない場合は、3000ms(3秒間)
        /// </param>
        public ZenreNiaClientFactory(TimeSpan? connectionTimeout = null)
        {
            // A null argument falls back to DefaultConnectionTimeout. Its initializer runs before
            // this constructor body, so the three-second value is already set here.
            this.ConnectionTimeout = connectionTimeout ?? this.DefaultConnectionTimeout;
        }

        /// <summary>
        /// コネクションタイムアウトを取得します。
        /// </summary>
        public TimeSpan ConnectionTimeout { get; }

        /// <summary>
        /// IBrIPAddressを取得します。
        /// </summary>
        /// <returns></returns>
        public IBrIPAddress GetMyBrIPAddress()
        {
            return Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real.BrIPAddress.Create(this.GetMyIPAddress());
        }

        /// <summary>
        /// IPAddressを取得します。
        /// </summary>
        /// <returns></returns>
        public IPAddress GetMyIPAddress()
        {
            // Keeps only the IPv4 addresses of the local host name and takes the first in resolver
            // order. First throws InvalidOperationException when the host has none.
            return Dns.GetHostAddresses(Dns.GetHostName()).Where(a => a.AddressFamily == AddressFamily.InterNetwork).First();
        }

        /// <summary>
        /// IBrSocketを取得します。
        /// </summary>
        /// <returns></returns>
        public IBrSocket CreateSocket()
        {
            return new BrSocket();
        }

        /// <summary>
        /// IBrTcpClientを取得します。
        /// </summary>
        /// <returns></returns>
        public IBrTcpClient CreateTcpClient()
        {
            return new BrTcpClient(this.ConnectionTimeout, true);
        }
    }
}
