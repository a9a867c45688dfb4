/*
 * Base class for HTTP callers. It holds a User-Agent string built once from an app-supplied
 * prefix. Each Execute method asks a BrHttpRequestFactory for a request, runs it and awaits the
 * response. PUT and DELETE go out as POST requests with an X-HTTP-Method-Override header naming
 * the real verb. Every method passes on the null result that BrHttpRequest.Execute returns when
 * all attempts timed out.
 */
using Norvirex.DataControl;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Norvirex.Connection.Network.DataControlHttp
{
    public class BrHttpControl
    {
        private string APP_UA;
        private string PHOENIX_UA = " Phoenix-HTTP-Java-Client/0.1-beta";

        protected BrHttpControl(string appUA)
        {
            // The suffix starts with a space, so an app string such as App/1 is joined straight
            // onto it; with a null app string the value still begins with that space.
            APP_UA = ((appUA != null) ? appUA + PHOENIX_UA : PHOENIX_UA);
        }

        protected string getUA()
        {
            return APP_UA;
        }

        protected async Task<BrHttpResponse> ExecuteGet(BrHttpRequestFactory factory, Uri url)
        {
            var request = factory.BuildGetRequest(url);
            return await request.Execute().ConfigureAwait(false);
        }

        protected async Task<BrHttpResponse> ExecutePost(BrHttpRequestFactory factory, Uri url, HttpContent content)
        {
            var request = factory.BuildPostRequest(url, content);
            return await request.Execute().ConfigureAwait(false);
        }

        protected async Task<BrHttpResponse> ExecutePut(BrHttpRequestFactory factory, Uri url, HttpContent content)
        {
            var request = factory.BuildPostRequest(url, content);
            request.SetXHttpMethodOverride(BrHttpRequest.BrXHttpMethodOverride.PUT);
            return await request.Execute().ConfigureAwait(false);
        }

        protected async Task<BrHttpResponse> ExecuteDelete(BrHttpRequestFactory factory, Uri url, HttpContent content)
        {
            var request = factory.BuildPostRequest(url, content);
            request.SetXHttpMethodOverride(BrHttpRequest.BrXHttpMethodOverride.DELETE);
            return await request.Execute().ConfigureAwait(false);
        }
    }
}
