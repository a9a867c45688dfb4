/*
 * Builds HttpClient instances, optionally routed through a given proxy, and wraps POST and GET so
 * that a nullable cancellation token can be passed. A null token falls back to the overloads that
 * take no token.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.Http
{
    static class HttpClientExtensions
    {
        public static HttpClient Create(IWebProxy proxy = null)
        {
            if (proxy != null)
            {
                var clientHandler = new HttpClientHandler() { Proxy = proxy, UseProxy = true };
                return new HttpClient(clientHandler);
            }
            else
            {
                return new HttpClient();
            }
        }

        /// <summary>
        /// The string is sent as UTF-8 bytes in a StreamContent, and no Content-Type is set on it
        /// here. The stream and content are disposed once the awaited response returns, and the
        /// response itself is left to the caller.
        /// </summary>
        public static async Task<HttpResponseMessage> PostAsync(this HttpClient self, string url, string stringData, CancellationToken? token = null)
        {
            var bytes = System.Text.Encoding.UTF8.GetBytes(stringData);
            
            using (var stream = new System.IO.MemoryStream(bytes))
            using (var content = new StreamContent(stream))
            {
                return (token != null) ?
                    await self.PostAsync(url, content, token.Value)
                    :
                    await self.PostAsync(url, content);
            }
        }

        public static async Task<HttpResponseMessage> GetAsync(this HttpClient self, string url, CancellationToken? token = null)
        {
            return (token != null) ? await self.GetAsync(url, token.Value) : await self.GetAsync(url);
        }

    }
}
