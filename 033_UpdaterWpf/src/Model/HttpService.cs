/*
 * Downloads an HTTP resource either into memory (GetData) or into a file (SaveData), reports
 * progress through a callback after each chunk, and turns exceptions raised during the request and
 * the reads into an HttpResult. Each call builds a short-lived HttpClient over one of two static
 * handlers shared by all instances, and the proxy handler is configured by the first instance that
 * supplies a non-null proxy. Because the client timeout is disabled, each read is polled in
 * one-second waits and given up after readRetryCount waits. Non-success status codes and errors
 * become Failed, and cancellation becomes Canceled.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;
using System.Threading;

namespace Updater.Wpf.Model
{
    /// <summary>
    /// HTTP通信によるファイル入出力を提供するサービスです
    /// </summary>
    public class HttpService
    {
        /// <summary>
        /// Bytes requested per ReadAsync call; progress is reported once per non-empty read, so a
        /// 10,000-byte body arrives in at least three chunks (4096 + 4096 + 1808).
        /// </summary>
        private const int readBufferSize = 4096;
        /// <summary>
        /// Number of one-second waits a single read may take before it is treated as failed; with
        /// the 1000 ms WaitAny below, this limits a stalled read to about 30 seconds.
        /// </summary>
        private const int readRetryCount = 30;

        /// <summary>
        /// プロキシを使用した場合に初期化するハンドラ
        /// </summary>
        private static readonly HttpClientHandler handlerWithProxy = new HttpClientHandler();

        /// <summary>
        /// プロキシを使用しない場合に初期化するハンドラ
        /// </summary>
        private static readonly HttpClientHandler handlerWithoutProxy = new HttpClientHandler();


        /// <summary>
        /// プロキシを用いたハンドラを用いた場合はtrue
        /// </summary>
        private static bool isHandlerWithProxyUsed = false;

        // プロキシは通信毎に指定できないため、クラス初期化時に受け取っておく
        private IWebProxy proxy;

        /// <summary>
        /// HttpServiceクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="proxy">通信時に使用するプロキシの場合や場合はnull</param>
        public HttpService(IWebProxy proxy = null)
        {
            // Only stored here; it takes effect when CreateHttpClient builds the client for each
            // call.
            this.proxy = proxy;
        }

        /// <summary>
        /// HttpClientの生成(プロキシの設定付)
        /// </summary>
        /// <returns>生成したインスタンス</returns>
        private HttpClient CreateHttpClient()
        {
            // The shared proxy handler is configured only once: the first instance with a non-null
            // proxy sets it, and later instances with a proxy reuse that handler with the first
            // proxy, because a handler's settings cannot be changed after it has sent a request.
            if (proxy != null && !isHandlerWithProxyUsed)
            {
                handlerWithProxy.Proxy = proxy;
                handlerWithProxy.UseProxy = true;
                handlerWithProxy.PreAuthenticate = true;
                // Credentials come only from the proxy object; the handler does not add the
                // logged-on user's default credentials for the server.
                handlerWithProxy.UseDefaultCredentials = false;
                isHandlerWithProxyUsed = true;
            }

            // disposeHandler false lets each download's using block dispose only the client and
            // keep the static handler for the next call; the infinite timeout leaves stall
            // detection to the read loop.
            return new HttpClient(proxy == null ? handlerWithoutProxy : handlerWithProxy, disposeHandler: false)
            {
                Timeout = TimeSpan.FromMilliseconds(-1),        // タイムアウト時間を無効化する
            };
        }

        /// <summary>
        /// URIで指定したデータを非同期で取得です。
        /// </summary>
        /// <param name="requestUri">URI</param>
        /// <param name="progressCallback">進捗報告用のコールバック関数</param>
        /// <param name="cancelToken">キャンセルトークン</param>
        /// <returns>取得結果と取得したデータ</returns>
        public async Task<HttpResult<byte[]>> GetData(string requestUri, Action<HttpProgress> progressCallback, CancellationToken cancelToken)
        {
            using (var httpClient = CreateHttpClient())
            {
                try
                {
                    // The first report has zero sizes so the caller can show a waiting state
                    // before the response headers arrive.
                    progressCallback(new HttpProgress(0, 0, HttpServiceState.InProcessingWaitResponse));

                    // リクエストの送信
                    var response = await httpClient.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead, cancelToken).ConfigureAwait(false);

                    // リクエストできなかった場合、更新可能なファイルが無かった場合等
                    if (response.IsSuccessStatusCode == false)
                    {
                        // The real status code is passed back so the caller can tell, for example,
                        // a 404 from other failures; the body is not read.
                        return new HttpResult<byte[]>(HttpServiceResult.Failed, null, response.StatusCode);
                    }

                    // Without a Content-Length header the size is -1, so HttpProgress.Progress
                    // stays at 0 while TotalRead still grows.
                    var totalSize = response.Content.Headers.ContentLength.HasValue ? response.Content.Headers.ContentLength.Value : -1L;

                    // The whole body is held in memory and then copied out by ToArray, so memory
                    // use grows with the download size.
                    using (var stream = new MemoryStream())
                    {
                        // リクエストを受信しストリームに書き込み.
                        using (var httpStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                        {
                            var totalRead = 0L;
                            var buffer = new byte[readBufferSize];
                            // Set to false only by a zero-byte read, which marks the end of the
                            // response stream.
                            var isMoreToRead = true;

                            do
                            {
                                // 無限待ちを防ぐように、タイムアウト相当のリトライロジック実装
                                int retryCount = 0;
                                // The read is started once and then polled, so a wait that times
                                // out does not start a second read into the same buffer.
                                var readTask = httpStream.ReadAsync(buffer, 0, buffer.Length, cancelToken);
                                // The loop ends as soon as the read completes or cancellation is
                                // requested; the token is also passed to ReadAsync itself.
                                while (!cancelToken.IsCancellationRequested && !readTask.IsCompleted)
                                {
                                    // retryCount is incremented before the test, so the exception
                                    // comes on the 31st pass, after 30 waits of up to one second
                                    // each; it is caught below and returned as Failed with
                                    // ServiceUnavailable.
                                    if (++retryCount > readRetryCount && !cancelToken.IsCancellationRequested)
                                    {
                                        throw new HttpRequestException();
                                    }
                                    Task.WaitAny(new[] { readTask }, 1000);
                                }
                                // Needed because the loop leaves silently on cancellation; without
                                // it readTask.Result would block on the unfinished read.
                                cancelToken.ThrowIfCancellationRequested();     // キャンセルされた場合に中断させる

                                /*
                                    本来はreadTask.Waitでいいはずだが、
                                    WPFから呼ばれたとき、downloadTask.Wait(1000)は、
                                    キャンセル(httpClient.Dispose)の時もタイムアウト(5分間)になった
                                    そのため、応急処置の対応として、繰り返し待つ処理を追加した
                                */

                                var read = readTask.Result;
                                // readTask.Result above does not block, since the task has
                                // finished; if the read faulted it throws an AggregateException,
                                // which is handled further down.
                                if (read == 0)
                                {
                                    isMoreToRead = false;
                                }
                                else
                                {
                                    stream.Write(buffer, 0, read);

                                    totalRead += read;

                                    // Reported after every non-empty chunk, for example 4096 of
                                    // 8192 bytes gives Progress 50; because of
                                    // ConfigureAwait(false) the callback may run on a pool thread
                                    // rather than the UI thread.
                                    progressCallback(new HttpProgress(totalSize, totalRead, HttpServiceState.InProcessingReadStream));
                                }
                            }
                            while (isMoreToRead);
                        }

                        // Reached only after a zero-byte read, so the array holds the complete
                        // body and its length equals TotalRead.
                        return new HttpResult<byte[]>(HttpServiceResult.Success, stream.ToArray(), response.StatusCode);  // 成功の場合true
                    }
                }
                catch (HttpRequestException)
                {
                    // Every exception path returns ServiceUnavailable, so StatusCode does not tell
                    // a network error from a stalled read.
                    return new HttpResult<byte[]>(HttpServiceResult.Failed, null, HttpStatusCode.ServiceUnavailable);

                }
                catch (OperationCanceledException)
                {
                    // Cancelの場合は、通知を行わない
                    return new HttpResult<byte[]>(HttpServiceResult.Canceled, null, HttpStatusCode.ServiceUnavailable);

                }
                catch (AggregateException ex)
                {
                    // The code looks two levels down, at the inner exception of the first inner
                    // exception, for a WebException.
                    var innerEx = ex.InnerException?.InnerException;
                    if (innerEx != null)
                    {
                        if (innerEx is WebException iex)
                        {
                            // A RequestCanceled WebException is reported as Canceled, the same as
                            // an OperationCanceledException.
                            if (iex.Status == WebExceptionStatus.RequestCanceled)
                            {
                                // Cancelの場合は、通知を行わない
                                return new HttpResult<byte[]>(HttpServiceResult.Canceled, null, HttpStatusCode.ServiceUnavailable);
                            }
                        }
                    }

                    // Any other aggregated fault, including one nested fewer than two levels deep,
                    // is a failure.
                    return new HttpResult<byte[]>(HttpServiceResult.Failed, null, HttpStatusCode.ServiceUnavailable);

                }
                catch (Exception)
                {
                    // Catch-all so that every other exception inside the try, such as an
                    // IOException or a throwing progress callback, still produces a result.
                    return new HttpResult<byte[]>(HttpServiceResult.Failed, null, HttpStatusCode.ServiceUnavailable);

                }
            }
        }

        /// <summary>
        /// URIで指定したファイルを非同期でダウンロードし、指定したパスに保存します。
        /// </summary>
        /// <param name="requestUri">保存時にフォルダやファイル名をかねるURI</param>
        /// <param name="progressCallback">進捗報告用のコールバック関数</param>
        /// <param name="cancelToken">キャンセルトークン</param>
        /// <param name="outputFilePath">保存先のパス</param>
        /// <returns>ダウンロードの成功の場合はtrue,それ以外はfalse</returns>
        public async Task<HttpResult<bool>> SaveData(string requestUri, Action<HttpProgress> progressCallback, CancellationToken cancelToken, string outputFilePath)
        {
            // Uses the same request, polling and error mapping as GetData; only the target
            // differs, since chunks go straight to outputFilePath instead of memory.
            using (var httpClient = CreateHttpClient())
            {
                try
                {
                    progressCallback(new HttpProgress(0, 0, HttpServiceState.InProcessingWaitResponse));

                    // リクエストの送信
                    var response = await httpClient.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead, cancelToken).ConfigureAwait(false);

                    // リクエストできなかった場合、更新可能なファイルが無かった場合等
                    if (response.IsSuccessStatusCode == false)
                    {
                        // Returned before the output file is opened, so a failed status leaves any
                        // existing file at outputFilePath untouched.
                        return new HttpResult<bool>(HttpServiceResult.Failed, false, response.StatusCode);
                    }

                    // A missing Content-Length gives -1 here as well, which keeps Progress at 0.
                    var totalSize = response.Content.Headers.ContentLength ?? -1;
                    var buffer = new byte[readBufferSize];

                    // FileMode.Create replaces any existing file at this path, and the file is
                    // opened before the body is read.
                    using (var fileStream = new FileStream(outputFilePath, FileMode.Create, FileAccess.ReadWrite))
                    {
                        // リクエストを受信しストリームに書き込み.
                        using (var httpStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                        {
                            var totalRead = 0L;
                            var isMoreToRead = true;

                            do
                            {
                                // 無限待ちを防ぐように、タイムアウト相当のリトライロジック実装
                                int retryCount = 0;
                                var readTask = httpStream.ReadAsync(buffer, 0, buffer.Length, cancelToken);
                                while (!cancelToken.IsCancellationRequested && !readTask.IsCompleted)
                                {
                                    // The same 30-wait stall limit as in GetData applies, and it
                                    // ends in Failed.
                                    if (++retryCount > readRetryCount && !cancelToken.IsCancellationRequested)
                                    {
                                        throw new HttpRequestException();
                                    }
                                    Task.WaitAny(new[] { readTask }, 1000);
                                }
                                cancelToken.ThrowIfCancellationRequested();     // キャンセルされた場合に中断させる

                                /*
                                    本来はreadTask.Waitでいいはずだが、
                                    WPFから呼ばれたとき、downloadTask.Wait(1000)は、
                                    キャンセル(httpClient.Dispose)の時もタイムアウト(5分間)になった
                                    そのため、応急処置の対応として、繰り返し待つ処理を追加した
                                */

                                var read = readTask.Result;
                                if (read == 0)
                                {
                                    isMoreToRead = false;
                                }
                                else
                                {
                                    // ファイル出力
                                    fileStream.Write(buffer, 0, read);

                                    totalRead += read;

                                    // TotalRead counts the bytes written to the file so far.
                                    progressCallback(new HttpProgress(totalSize, totalRead, HttpServiceState.InProcessingReadStream));
                                }
                            }
                            while (isMoreToRead);
                        }
                    }

                    // Reached after the file stream is disposed, so the data is flushed and the
                    // file closed before Success is reported.
                    return new HttpResult<bool>(HttpServiceResult.Success, true, response.StatusCode);  // 成功の場合true
                }
                catch (HttpRequestException)
                {
                    return new HttpResult<bool>(HttpServiceResult.Failed, false, HttpStatusCode.ServiceUnavailable);

                }
                catch (OperationCanceledException)
                {
                    // Cancelの場合は、通知を行わない
                    return new HttpResult<bool>(HttpServiceResult.Canceled, false, HttpStatusCode.ServiceUnavailable);

                }
                catch (AggregateException ex)
                {
                    // Unwrapped the same way as in GetData: only a RequestCanceled WebException
                    // two levels down becomes Canceled.
                    var innerEx = ex.InnerException?.InnerException;
                    if (innerEx != null)
                    {
                        if (innerEx is WebException iex)
                        {
                            if (iex.Status == WebExceptionStatus.RequestCanceled)
                            {
                                // Cancelの場合は、通知を行わない
                                return new HttpResult<bool>(HttpServiceResult.Canceled, false, HttpStatusCode.ServiceUnavailable);
                            }
                        }
                    }

                    return new HttpResult<bool>(HttpServiceResult.Failed, false, HttpStatusCode.ServiceUnavailable);

                }
                catch (Exception)
                {
                    return new HttpResult<bool>(HttpServiceResult.Failed, false, HttpStatusCode.ServiceUnavailable);

                }
            }
        }
    }
}
