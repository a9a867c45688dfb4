using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace Norvirex.Common.DeviceControl
{
    public static class MibViaHttpClient
    {
        private static readonly HttpClientHandler handler = new HttpClientHandler()
        {
            AllowAutoRedirect = false,
            Credentials = new NetworkCredential("Public", "YOUR_PASSWORD"),
            // Accept any SSL certificate of the device, for these requests only
            ServerCertificateCustomValidationCallback = (request, certification, chain, errors) => { return true; }
        };

        private static HttpClient httpClient = new HttpClient(handler, disposeHandler: false);

        private static void InjectHttpClient(HttpClient _client)
        {
            httpClient.Dispose();
            httpClient = _client;
        }


        /// <summary>
        /// <br/> Given a single MIB, return the response as String.
        /// <br/> It uses the method for multiple MIBs with a single MIB.
        /// </summary>
        public static async Task<(BrMIB, string, HttpStatusCode)> GetMibAsync(string address, BrMIB mib)
        {
            ( IEnumerable <(BrMIB, string)> result, HttpStatusCode statusCode ) = await GetMibsAsync(address, new List<BrMIB> { mib }, ',').ConfigureAwait(false);
            // GetMibsAsync gives an empty list on any error: the value is then null and the status
            // tells why.
            (BrMIB resultMib, string resultMibValue) = result.DefaultIfEmpty((mib, null)).First();
            return (resultMib, resultMibValue, statusCode);
        }


        /// <summary>
        /// <br/>
        /// <br/> Asks the values of given MIBs in device with given address.
        /// <br/> If given Response value's delimiter is default "," then use `output.Split(',')` to parse value.
        /// <br/>
        /// <br/> Please note that using '%' character will break up parser, that character will be gone while parsing MIB query. 
        /// 
        /// </summary>
        /// <param name="address">it is FQND or IP address. Do not specify 'protocol' eg. not 'http'</param>
        /// <param name="mibList">MIB addresses</param>
        /// <param name="separator">delimiter attached after each MIB and used to split the response</param>
        /// <returns>List of tuple of requested MIB and string value will be returned with HttpStatusCode object. tuple is all-or-nothing type</returns>
        public static async Task<(IEnumerable<(BrMIB, string)>, HttpStatusCode)> GetMibsAsync(string address, IEnumerable<BrMIB> mibList, char separator = ',')
        {
            try
            {
                // decide which protocol is to be used. http if address is localhost and else https.
                string protocol = "https";
                if (address.Contains("localhost") || address.Contains("127.0.0.1"))
                    protocol = "http";


                // Concatenate url for HTTP request
                string http_address = protocol + "://" + address + "/phoenix/device_info?src=template";
                

                
                // Add default request header without adding duplicates
                bool requestheader_added = false;
                foreach (var kvp in httpClient.DefaultRequestHeaders)
                {
                    if (kvp.Value.Contains("GET"))
                    {
                        requestheader_added = true;
                        break;    
                    }
                }
                if (!requestheader_added)
                {
                    httpClient.DefaultRequestHeaders.Add("X-HTTP-Method-Override", "GET");
                    httpClient.DefaultRequestHeaders.Add("Connection", "close");
                }

                // Actual request is based on POST method
                StringBuilder mibRequest = new StringBuilder();
                foreach (BrMIB mib in mibList)
                {
                    mibRequest.Append(string.Format("%MIB({0})%{1}", mib.Original, separator));
                }
                string mibBody = mibRequest.ToString();
                var content = new ByteArrayContent(Encoding.ASCII.GetBytes(mibBody));
                content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");

                var response = await httpClient.PostAsync(http_address, content).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    Trace.WriteLine("response has failed : " + response.ToString());
                    return (new List<(BrMIB, string)>(), response.StatusCode);
                }

                var splitResponse = 
                    (await response.Content.ReadAsStringAsync().ConfigureAwait(false))   // html body is given as one line string, delimited by ','
                    .Split(new char[] { separator })
                    .ToList();

                if (splitResponse.Count() > mibList.Count())
                    splitResponse.RemoveAt(splitResponse.Count() - 1);           // here it tries to remove last element as it follows the trailing separator

                var responseTuple = splitResponse.Zip(mibList, (str, mib) => (mib, str));   // return list of MIB_query and pair of MIB


                return (new List<(BrMIB, string)>(responseTuple), response.StatusCode);
            } 
            catch (WebException we)
            {
                Trace.WriteLine("Exception : " + we.ToString());
                return (new List<(BrMIB, string)>(), (we.Response as HttpWebResponse)?.StatusCode ?? HttpStatusCode.InternalServerError);
            }
            catch (Exception e)
            {
                Trace.WriteLine("Exception : " + e.ToString());
                return (new List<(BrMIB, string)>(), HttpStatusCode.InternalServerError);
            }
        }



        /// <summary>
        /// This will destroy and create new client instance. Use this to get from non-working state
        /// </summary>
        public static void ResetHttpClient()
        {
            httpClient?.Dispose();
            httpClient = new HttpClient(handler, disposeHandler: false);
        }
    }
}
