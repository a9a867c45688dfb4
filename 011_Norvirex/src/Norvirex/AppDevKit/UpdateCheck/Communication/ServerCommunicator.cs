using Norvirex.AppDevKit.UpdateCheck.Communication.Http;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.UpdateCheck.Communication
{
    /// <summary>
    /// アップデートサーバとの通信
    /// </summary>
    internal class ServerCommunicator
    {
        /// <summary>
        /// 文字列をPOSTし、応答本文を返す
        /// </summary>
        public async Task<string> SendAsync(string url, string sendString, IWebProxy proxy = null, CancellationToken? token = null)
        {
            // Each call creates and disposes its own client, so nothing is shared between
            // requests.
            using (var client = HttpClientExtensions.Create(proxy))
            using (var response = await client.PostAsync(url, sendString, token).ConfigureAwait(false))
            {
                // A non-success status throws HttpRequestException here, so the body of an error
                // reply is never returned.
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// ファイルをダウンロードしてストリームで返す
        /// </summary>
        public async Task<Stream> DownloadAsync(string url, IWebProxy proxy = null, CancellationToken? token = null)
            => new MemoryStream(await this.DownloadAsyncByByteArray(url, proxy, token).ConfigureAwait(false));

        /// <summary>
        /// ファイルをダウンロードしてbyte列で返す
        /// </summary>
        public async Task<byte[]> DownloadAsyncByByteArray(string url, IWebProxy proxy = null, CancellationToken? token = null)
        {
            using (var client = HttpClientExtensions.Create(proxy))
            using (var response = await client.GetAsync(url, token).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                // The whole body is held in memory, and DownloadAsync wraps this array, so its
                // stream no longer needs the connection.
                return await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            }
        }
    }
}
