/*
 * Creates HttpClient instances, optionally routed through a given proxy, and adds POST and GET
 * extension overloads that take an optional cancellation token. Each overload calls HttpClient's
 * own method with or without the token, depending on whether one was supplied. Each awaits with
 * ConfigureAwait(false), so the continuation does not need the caller's synchronization context.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.Http
{
    internal static class HttpClientExtensions
    {
        /// <summary>
        /// HttpClientを生成する
        /// </summary>
        /// <param name="proxy">プロキシ</param>
        /// <returns>HttpClient</returns>
        public static HttpClient Create( IWebProxy proxy = null )
        {
            HttpClient httpClient = null;

            // A null proxy selects the parameterless constructor; otherwise the handler sets
            // UseProxy so every request from this client goes through the given proxy.
            if ( proxy == null )
            {
                httpClient = new HttpClient();
            }
            else
            {
                // プロキシを指定してHttpClientを生成する
                httpClient = new HttpClient( new HttpClientHandler() { Proxy = proxy, UseProxy = true } );
            }
            return httpClient;
        }

        /// <summary>
        /// リクエストを送信する。
        /// </summary>
        /// <param name="url">接続先URL</param>
        /// <param name="stringData">リクエストストリーム</param>
        /// <param name="token">キャンセル</param>
        /// <returns></returns>
        public static async Task<HttpResponseMessage> PostAsync( this HttpClient self,string url,string stringData,CancellationToken? token = null)
        {
            // stringData must not be null, because Encoding.GetBytes throws ArgumentNullException
            // on null.
            var byteData = Encoding.UTF8.GetBytes(stringData);
            HttpResponseMessage response;
            // The stream and the content are disposed only after the awaited send finishes, so the
            // body stays readable while it is being transmitted.
            using(var stream = new System.IO.MemoryStream(byteData))
            using(var request = new StreamContent(stream))
            {
                if(!token.HasValue)
                {
                    // This binds to HttpClient's own PostAsync(string, HttpContent), not to this
                    // extension, because instance methods take precedence over extension methods.
                    response = await self.PostAsync(url,request).ConfigureAwait(false);
                }
                else
                {
                    response = await self.PostAsync(url,request,token.Value).ConfigureAwait(false);
                }
            }
            return response;
        }
        
        /// <summary>
        /// リクエストを送信する
        /// </summary>
        /// <param name="self"></param>
        /// <param name="url"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static async Task<HttpResponseMessage> GetAsync( this HttpClient self, string url, CancellationToken? token = null )
        {
            HttpResponseMessage response;
            if ( !token.HasValue )
            {
                response = await self.GetAsync( url ).ConfigureAwait( false );
            }
            else
            {
                response = await self.GetAsync( url, token.Value ).ConfigureAwait( false );
            }
            return response;
        }
    }
}
