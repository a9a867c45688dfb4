using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.IO;

namespace Rendatix.Connection.Network.DataControlHttp
{
    public class BrMultipartContents : BrMultipartContentBase
    {
        /// <summary>
        /// Built from CRLF, which is declared below. Const values are fixed at compile time, so
        /// field order does not matter here.
        /// </summary>
        private static readonly string[] CRLF_SEPARATOR = new string[] { CRLF };
        private const int CRLF_BYTE_LENGTH = 2;
        private const String MEDIA_TYPE_MULTIPART_MIXED = "multipart/mixed";

        private const String CRLF = "\r\n";
        private const String BOUNDARY_HYPHEN = "--";

        /**
        * Returns the list of Contents included in the multipart.
        * Not modifiable.
        */
        public List<BrMultipartContentBase> Contents { get; private set; }

        /**
        * Returns the boundary of multipart.
        */
        public String Boundary
        {
            get { return ParseBoundary(ContentType); }
        }

        /**
        * Return a value indicating whether BrMultipartContents.
        * @return true, always.
        */
        public override bool IsMultipart
        {
            get { return true; }
        }


        private BrMultipartContents(HttpContentHeaders header)
            : base(header)
        {
            this.Contents = new List<BrMultipartContentBase>();
        }

        private static String ParseBoundary(String contentType)
        {
            return null;
        }


        /// <summary>
        /// Returns null when the top level is not multipart/mixed or has no boundary parameter. A
        /// plain body comes back only through CreateProcess.
        /// </summary>
        public static async Task<BrMultipartContents> Create(StreamContent streamContent)
        {
            BrMultipartContentBase result = await CreateProcess(streamContent).ConfigureAwait(false);
            if (result is BrMultipartContents)
                return (BrMultipartContents)result;
            return null;
        }
        /// <summary>
        /// Recursive: a plain part becomes BrMultipartContent, and a multipart/mixed part becomes
        /// BrMultipartContents holding its own parts. Null means the boundary or a part's headers
        /// could not be parsed.
        /// </summary>
        public static async Task<BrMultipartContentBase> CreateProcess(StreamContent streamContent)
        {
            MediaTypeHeaderValue contentTypeHeaderValue = streamContent.Headers.ContentType;

            // It is not, In a Multipart format
            if (contentTypeHeaderValue == null || !contentTypeHeaderValue.MediaType.Equals(MEDIA_TYPE_MULTIPART_MIXED, StringComparison.CurrentCultureIgnoreCase))
            {
                string x = await streamContent.ReadAsStringAsync().ConfigureAwait(false);
                return new BrMultipartContent(streamContent.Headers, await streamContent.ReadAsByteArrayAsync().ConfigureAwait(false)); ;
            }

            /*
             * include a Multipart/mixed
             */

            NameValueHeaderValue parameter = contentTypeHeaderValue.Parameters.FirstOrDefault(value => value.Name.Equals("boundary", StringComparison.CurrentCultureIgnoreCase));
            if (parameter == null)
            {
                return null;
            }
            // Surrounding quotes are removed. Boundary lines must equal "--" + boundary exactly,
            // with no trailing spaces.
            string boundary = parameter.Value.Trim('"');

            BrMultipartContents resultContents = new BrMultipartContents(streamContent.Headers);

            using (Stream inputStream = await streamContent.ReadAsStreamAsync().ConfigureAwait(false))
            {
                // The whole body is read as ISO-8859-1 text and split on CRLF only; a bare LF stays
                // inside its line. Part bodies are rebuilt from that text, so every byte survives
                // unchanged.
                using (StreamReader streamReader = new StreamReader(inputStream, Encoding.GetEncoding("ISO-8859-1"), false))
                {
                    // Divided by line
                    String[] lines = streamReader.ReadToEnd().Split(CRLF_SEPARATOR, StringSplitOptions.None);


                    /*
                     * Parse of field
                     * Since the responsibility is a newline shifting  (Line wrapped)
                     * Rescue combined into one
                     */
                    String boundaryPlain = BOUNDARY_HYPHEN + boundary;
                    // For example, boundary "abc" gives "--abc" between parts and "--abc--" at the
                    // end.
                    String boundaryEnd = BOUNDARY_HYPHEN + boundary + BOUNDARY_HYPHEN;
                    var bodies = new List<List<String>>();
                    List<String> currentBody = null;
                    bool inHeaders = false;
                    foreach (String line in lines)
                    {
                        // ReSharper disable once ImpureMethodCallOnReadonlyValueField
                        if (line.Equals(boundaryPlain))
                        {
                            if (currentBody != null)
                            {
                                bodies.Add(currentBody);
                            }
                            currentBody = new List<String>();
                            currentBody.Add(line);
                            inHeaders = true;

                            // ReSharper disable once ImpureMethodCallOnReadonlyValueField
                        }
                        else if (line.Equals(boundaryEnd))
                        {
                            // Lines after the closing boundary are ignored. Without a closing
                            // boundary, the last open part is never added.
                            bodies.Add(currentBody);
                            break;
                        }
                        else
                        {
                            if (currentBody == null)
                            {
                                continue;
                            }
                            // responsibility is a newline shifting (Line wrapped)
                            if (inHeaders && (line.StartsWith(" ") || line.StartsWith("\t")))
                            {
                                // Folded line: its first space or tab becomes one space joined to
                                // the previous line. For example, "Content-Type: text/xml;" and
                                // "\tcharset=utf-8" give "Content-Type: text/xml; charset=utf-8".
                                // Body lines are kept as they are.
                                String lastLine = currentBody.Last() + " " + line.Substring(1);
                                currentBody[currentBody.Count - 1] = lastLine;
                            }
                            else
                            {
                                if (line.Length == 0)
                                {
                                    inHeaders = false;
                                }
                                currentBody.Add(line);
                            }
                        }
                    }

                    foreach (List<String> bodyLines in bodies)
                    {
                        MemoryStream bodyStream = new MemoryStream();
                        StreamContent bodyContent = new StreamContent(bodyStream);

                        /*  
                         * HTTP-Header
                         */
                        int headerSeparetePoint = -1;
                        for (int index = 1; index < bodyLines.Count; index++)
                        {
                            String line = bodyLines[index];
                            // The line is split at its first ':', so a header value may itself
                            // contain ':'.
                            String[] keyvalue = line.Split(new Char[] { ':' }, 2);
                            if (keyvalue.Length != 2)
                            {
                                // Header/body split point Fig "separate point index" line storage
                                if (line.Length == 0)
                                {
                                    // The first empty line ends the headers, and the body starts
                                    // on the line after it. A non-empty non-header line, or an
                                    // empty line with nothing after it, makes the whole result
                                    // null.
                                    headerSeparetePoint = index + 1;
                                }
                                else
                                {
                                    return null;
                                }
                                if (headerSeparetePoint < bodyLines.Count)
                                {
                                    break;
                                }
                                return null;

                            }
                            String key = keyvalue[0].Trim();
                            // HttpContentHeaders.Add validates the name and throws for headers
                            // that belong only to requests or responses.
                            String value = keyvalue[1].Trim();
                            // ReSharper disable once ImpureMethodCallOnReadonlyValueField
                            bodyContent.Headers.Add(key, value);

                        }

                        /*
                         * Body 
                        */
                        System.Text.StringBuilder builder = new System.Text.StringBuilder();

                        // Lines are rejoined with CRLF and no trailing CRLF, so "a" and "b" give
                        // "a\r\nb". The CRLF before the next boundary is not part of the body.
                        for (int index = headerSeparetePoint; index < bodyLines.Count; index++)
                        {
                            String line = bodyLines[index];
                            if (builder.Length == 0)
                            {
                                builder.Append(line);
                            }
                            else
                            {
                                builder.Append(CRLF + line);
                            }

                        }

                        byte[] content = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(builder.ToString());

                        bodyStream.Write(content, 0, content.Length);
                        // Rewind so the recursive call reads the part from its start. A part that
                        // fails to parse is added as a null entry rather than failing the whole
                        // result.
                        bodyStream.Seek(0, SeekOrigin.Begin);
                        // ReSharper disable once ImpureMethodCallOnReadonlyValueField
                        resultContents.Contents.Add(await CreateProcess(bodyContent).ConfigureAwait(false));
                    }
                }
            }
            return resultContents;
        }
    }

}
