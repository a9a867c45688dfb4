/*
 * Returns the system default web proxy, set to authenticate with the current user's default
 * network credentials.
 */
namespace Norvirex.AppDevKit.UpdateCheck.Communication.Proxy
{
    using System.Net;

    public class WebProxyCreater
    {
        public static IWebProxy CreateDefault()
        {
            var proxy = WebRequest.DefaultWebProxy;

            proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
            return proxy;
        }
    }
}
