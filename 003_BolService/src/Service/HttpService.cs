/*
 * Sends GET requests and returns an HttpResult instead of throwing. A success status gives the
 * body as a stream or string, other statuses give a null value, and any exception gives
 * ServiceUnavailable with the exception attached. Each call creates a new HttpClient over one of
 * two static handlers shared by all instances, so disposing the client leaves the handler open.
 * The first instance given a proxy sets it on the shared proxy handler for the rest of the
 * process.
 */
using BolService.Data;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace BolService.Service
{
    internal class HttpService
    {
        /// <summary>
        /// These handlers are never disposed, because every client is created with disposeHandler
        /// set to false.
        /// </summary>
        private static readonly HttpClientHandler handlerWithProxy = new HttpClientHandler();
        private static readonly HttpClientHandler handlerWithoutProxy = new HttpClientHandler();
        /// <summary>
        /// Set once, so later instances skip changing a handler that may already have sent
        /// requests.
        /// </summary>
        private static bool isHandlerWithProxyUsed = false;

        private IWebProxy proxy;
        private double timeout;

        /// <summary>
        /// A timeout of zero or less keeps HttpClient's default. Every construction also changes
        /// the process-wide protocol setting: it adds TLS 1.2 and removes SSL 3, TLS 1.0 and TLS
        /// 1.1 for all ServicePointManager users.
        /// </summary>
        public HttpService(double httpAccessMilliSecTimeout = 0, IWebProxy proxy = null)
        {
            // Set TLS
            System.Net.ServicePointManager.SecurityProtocol
                = (System.Net.ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12)
                  & ~(SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11);

            this.proxy = proxy;
            timeout = httpAccessMilliSecTimeout;
        }

        public async Task<HttpResult<System.IO.Stream>> GetStream(string requestUri)
        {
            using (HttpClient client = CreateHttpClient())
            {
                try
                {
                    var response = await client.GetAsync(requestUri).ConfigureAwait(false);

                    if (response.IsSuccessStatusCode)
                    {
                        // GetAsync buffers the whole body before it returns, so this stream stays
                        // readable after the client is disposed.
                        var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                        return new HttpResult<System.IO.Stream>(stream, response.StatusCode);
                    }

                    return new HttpResult<System.IO.Stream>(null, response.StatusCode);
                }
                catch (HttpRequestException httpEx)
                {
                    // Network failures are reported as ServiceUnavailable.
                    return new HttpResult<System.IO.Stream>(null, HttpStatusCode.ServiceUnavailable, httpEx);
                }
                catch (TaskCanceledException taskEx)
                {
                    // A timeout surfaces as TaskCanceledException and is reported the same way.
                    return new HttpResult<System.IO.Stream>(null, HttpStatusCode.ServiceUnavailable, taskEx);
                }
                catch (Exception e)
                {
                    return new HttpResult<System.IO.Stream>(null, HttpStatusCode.ServiceUnavailable, e);
                }
            }
        }

        public async Task<HttpResult<string>> GetResponseContent(string requestUri, string client = null, string key = null)
        {
            using (HttpClient httpClient = CreateHttpClient())
            {
                try
                {
                    HttpRequestMessage message = new HttpRequestMessage
                    (HttpMethod.Get, requestUri);

                    // Authorization is added only when both name and key are non-empty. Otherwise
                    // the request is sent without it.
                    if (!string.IsNullOrEmpty(client) && !string.IsNullOrEmpty(key))
                    {
                        // For example, client "app" and key "k1" give "app:k1", which is sent as
                        // "Basic YXBwOmsx".
                        var bytes = Encoding.ASCII.GetBytes($"{client}:{key}");
                        string base64 = System.Convert.ToBase64String(bytes);
                        message.Headers.Authorization
                            = new AuthenticationHeaderValue("Basic", base64);
                    }

                    // Unlike in GetStream, these awaits do not call ConfigureAwait(false).
                    var response = await httpClient.SendAsync(message);

                    if (response.IsSuccessStatusCode)
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        return new HttpResult<string>(content, response.StatusCode);
                    }

                    return new HttpResult<string>(null, response.StatusCode);
                }
                catch (HttpRequestException httpEx)
                {
                    return new HttpResult<string>(null, HttpStatusCode.ServiceUnavailable, httpEx);
                }
                catch (TaskCanceledException taskEx)
                {
                    return new HttpResult<string>(null, HttpStatusCode.ServiceUnavailable, taskEx);
                }
                catch (Exception e)
                {
                    return new HttpResult<string>(null, HttpStatusCode.ServiceUnavailable, e);
                }
            }
        }

        /// <summary>
        /// Create HTTP client object
        /// </summary>
        /// <returns></returns>
        private HttpClient CreateHttpClient()
        {
            // Only the first proxy supplied is installed. Later instances with a different proxy
            // still send through that first one.
            if (proxy != null && !isHandlerWithProxyUsed)
            {
                handlerWithProxy.Proxy = proxy;
                handlerWithProxy.UseProxy = true;
                isHandlerWithProxyUsed = true;
            }

            // Instances without a proxy use the second handler, which stays at default settings.
            var client = new System.Net.Http.HttpClient(proxy != null ? handlerWithProxy : handlerWithoutProxy,
                disposeHandler: false);
            if (timeout > 0)
            {
                client.Timeout = TimeSpan.FromMilliseconds(timeout);
            }

            return client;
        }
    }
}
