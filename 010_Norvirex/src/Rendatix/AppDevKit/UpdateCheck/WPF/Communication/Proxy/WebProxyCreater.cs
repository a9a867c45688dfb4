/*
 * Returns WebRequest's default proxy after giving it the current user's default network
 * credentials for proxy authentication.
 */
using System.Net;

namespace Rendatix.AppDevKit.UpdateCheck.WPF.Communication.Proxy
{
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
