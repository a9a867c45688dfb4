/*
 * Base for HTTP callers that holds a User-Agent string and sends GET, POST, PUT and DELETE calls
 * through a BrHttpRequestFactory. Each call builds a BrHttpRequest from the factory and awaits its
 * Execute, so retries and timeouts come from the request. PUT and DELETE go out as POST requests
 * that carry an X-HTTP-Method-Override header naming the real verb.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Rendatix.DataControl;

namespace Rendatix.Connection.Network.DataControlHttp
{
    public class BrHttpControl
    {
        private String APP_UA;
        private String PHOENIX_UA = " Phoenix-HTTP-Java-Client/0.1-beta";

        /// <summary>
        /// A null appUA gives just the suffix, leading space included; otherwise the suffix is
        /// appended, e.g. "App/1.0" becomes "App/1.0 Phoenix-HTTP-Java-Client/0.1-beta".
        /// </summary>
        protected BrHttpControl(String appUA)
        {
            if (appUA != null)
            {
                APP_UA = appUA + PHOENIX_UA;
            }
            else
            {
                APP_UA = PHOENIX_UA;
            }
        }

        protected String getUA()
        {
            return APP_UA;
        }

        protected async Task<BrHttpResponse> ExecuteGet(BrHttpRequestFactory factory, Uri url)
        {
            return await factory.BuildGetRequest(url).Execute().ConfigureAwait(false) ;
        }
        protected async Task<BrHttpResponse> ExecutePost(BrHttpRequestFactory factory, Uri url, HttpContent content)
        {
            return await factory.BuildPostRequest(url, content).Execute().ConfigureAwait(false);
        }
        protected async Task<BrHttpResponse> ExecutePut(BrHttpRequestFactory factory, Uri url, HttpContent content)
        {
            BrHttpRequest request = factory.BuildPostRequest(url, content);
            request.SetXHttpMethodOverride(BrHttpRequest.BrXHttpMethodOverride.PUT);
            return await  request.Execute().ConfigureAwait(false);

        }
        protected async Task<BrHttpResponse>  ExecuteDelete(BrHttpRequestFactory factory, Uri url, HttpContent content)
        {
            BrHttpRequest request = factory.BuildPostRequest(url, content);
            request.SetXHttpMethodOverride(BrHttpRequest.BrXHttpMethodOverride.DELETE);
            return await request.Execute().ConfigureAwait(false);
        }
    }
}
