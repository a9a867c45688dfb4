/*
 * Turns an HTTP body into a tree of parts: a multipart/mixed body becomes BrMultipartContents
 * holding its parsed parts, and any other body becomes a BrMultipartContent leaf with its headers
 * and raw bytes. CreateProcess decodes the whole multipart body as ISO-8859-1 text, splits it on
 * CRLF and groups the lines between boundary lines. It then rebuilds each part as a StreamContent
 * with its own headers and calls itself on it, so nested multipart/mixed parts nest in the result.
 * A malformed part makes the whole call return null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Norvirex.Connection.Network.DataControlHttp
{
    public class BrMultipartContentBase
    {
        public HttpContentHeaders Headers { get; private set; }

        public string ContentID
        {
            get
            {
                // Only the first Content-ID value is returned; a missing header gives an empty
                // string, not null.
                string contentID = "";

                if (Headers.Contains("Content-ID"))
                {
                    foreach (var value in Headers.GetValues("Content-ID"))
                    {
                        contentID = value;
                        break;
                    }
                }

                return contentID;
            }
        }

        public string ContentType
        {
            get
            {
                string cType = "";

                if (Headers.ContentType != null)
                {
                    cType = Headers.ContentType.ToString();
                }

                return cType;
            }
        }

        public string BodyName
        {
            get
            {
                // There are three outcomes: no Content-Disposition gives an empty string, a
                // disposition without a name parameter gives null, and otherwise the result is the
                // cleaned name.
                string bName = "";

                if (Headers.ContentDisposition != null)
                {
                    // The value of the name parameter is kept, trimmed and with every double
                    // quote removed, e.g. form-data; name="scan" gives scan.
                    string strHeader = Headers.ContentDisposition.Name;

                    if (strHeader == null)
                    {
                        return null;
                    }

                    bName = strHeader.Trim().Replace("\"", "");
                }

                return bName;
            }
        }


        public virtual bool IsMultipart
        {
            get
            {
                return false;
            }
        }
        protected BrMultipartContentBase(HttpContentHeaders header)
        {
            Headers = header;
        }
    }

    public class BrMultipartContent : BrMultipartContentBase
    {
        public byte[] ContentBody { get; private set; }

        internal BrMultipartContent(HttpContentHeaders header, byte[] body) : base(header)
        {
            this.ContentBody = body;
        }
    }

    public class BrMultipartContents : BrMultipartContentBase
    {
        private static readonly string[] CRLF_SEPARATOR = new[] { CRLF };
        private const int CRLF_BYTE_LENGTH = 2;
        private const string MEDIA_TYPE_MULTIPART_MIXED = "multipart/mixed";
        private const string CRLF = "\r\n";
        private const string BOUNDARY_HYPHEN = "--";

        public List<BrMultipartContentBase> Contents { get; private set; }

        public string Boundary
        {
            get
            {
                return ParseBoundary(this.ContentType);
            }
        }

        public override bool IsMultipart
        {
            get
            {
                return true;
            }
        }

        private BrMultipartContents(HttpContentHeaders header)
            : base(header)
        {
            this.Contents = new List<BrMultipartContentBase>();
        }

        private static string ParseBoundary(string contentType)
        {
            return null;
        }

        public static async Task<BrMultipartContents> Create(StreamContent streamContent)
        {
            BrMultipartContentBase multipartContent = await CreateProcess(streamContent).ConfigureAwait(false);
            // Null comes back when the body is not multipart/mixed (a leaf is built and dropped),
            // has no boundary parameter, or has a malformed part.
            return multipartContent is BrMultipartContents ? (BrMultipartContents)multipartContent : null;
        }

        public static async Task<BrMultipartContentBase> CreateProcess(StreamContent streamContent)
        {
            MediaTypeHeaderValue mediaType = streamContent.Headers.ContentType;
            if (mediaType == null || !mediaType.MediaType.Equals(MEDIA_TYPE_MULTIPART_MIXED, StringComparison.CurrentCultureIgnoreCase))
            {
                await streamContent.ReadAsStringAsync().ConfigureAwait(false);
                HttpContentHeaders header = streamContent.Headers;
                // This branch also ends the recursion: each rebuilt part that is not itself
                // multipart/mixed becomes a leaf here, holding the bytes from its MemoryStream.
                var bytes = await streamContent.ReadAsByteArrayAsync().ConfigureAwait(false);
                return new BrMultipartContent(header, bytes);
            }

            // Find the "boundary" parameter of the media type.
            var boundaryAttribute = mediaType.Parameters.FirstOrDefault(value => value.Name.Equals("boundary", StringComparison.CurrentCultureIgnoreCase));
            if (boundaryAttribute == null)
            {
                return null;
            }
            // Quotes around the value are stripped, so boundary="xyz" gives xyz, and the delimiter
            // lines become --xyz and --xyz--.
            string boundary = boundaryAttribute.Value.Trim('"');
            BrMultipartContents resultContents = new BrMultipartContents(streamContent.Headers);

            using (Stream inputStream = await streamContent.ReadAsStreamAsync().ConfigureAwait(false))
            using (StreamReader streamReader = new StreamReader(inputStream, Encoding.GetEncoding("ISO-8859-1"), false))
            {
                string[] lines = streamReader.ReadToEnd().Split(CRLF_SEPARATOR, StringSplitOptions.None);
                string partBoundary = BOUNDARY_HYPHEN + boundary;
                string endBoundary = BOUNDARY_HYPHEN + boundary + BOUNDARY_HYPHEN;

                /**
                 * This parses as multipart.
                 */
                List<List<string>> parts = new List<List<string>>();
                List<string> currentRaw = null;
                bool inHeaders = false;
                // Lines before the first boundary line are dropped because currentRaw is still
                // null. A part is stored only when the next boundary or the end boundary follows
                // it, and anything after the end boundary is ignored.
                foreach (string line in lines)
                {
                    if (line.Equals(partBoundary))
                    {
                        if (currentRaw != null)
                        {
                            parts.Add(currentRaw);
                        }
                        currentRaw = new List<string>();
                        inHeaders = true;
                        currentRaw.Add(line);
                    }
                    else if (line.Equals(endBoundary))
                    {
                        parts.Add(currentRaw);
                        break;
                    }
                    else if (inHeaders && (line.StartsWith(" ") || line.StartsWith("\t")))
                    {
                        string mergedLine = currentRaw.Last() + " " + line.Substring(1);
                        currentRaw[currentRaw.Count - 1] = mergedLine;
                    }
                    else if (currentRaw != null)
                    {
                        // The first empty line ends the header block; later lines, blank or not,
                        // are kept as body lines.
                        if (line.Length == 0)
                        {
                            inHeaders = false;
                        }
                        currentRaw.Add(line);
                    }
                }

                /**
                 * This parses one part.
                 */
                foreach (List<string> part in parts)
                {
                    // Create memory stream.
                    var baseStream = new MemoryStream();

                    // Create HTTP content as HTTP response from partial data.
                    using (StreamContent innerStreamContent = new StreamContent(baseStream))
                    {
                        int bodyIndex = -1;
                        // Index 0 holds the boundary line itself, so headers start at 1.
                        for (int i = 1; i < part.Count; i++)
                        {
                            string headerLine = part[i];
                            string[] headerValues = headerLine.Split(new[] { ':' }, 2);
                            // A header is split on its first ':' only, so a value may itself
                            // contain a colon.
                            if (headerValues.Length != 2)
                            {
                                // A line without a colon is either the blank separator, which
                                // fixes where the body starts, or a malformed header, which makes
                                // the whole parse return null.
                                if (headerLine.Length == 0)
                                {
                                    bodyIndex = i + 1;
                                }
                                else
                                {
                                    return null;
                                }
                                // A blank line that is the part's last line leaves no body line,
                                // and that case also returns null for the whole body.
                                if (bodyIndex < part.Count)
                                {
                                    break;
                                }
                                return null;
                            }
                            string headerName = headerValues[0].Trim();
                            string headerValue = headerValues[1].Trim();
                            // Headers.Add validates known headers, so a badly formed value such as
                            // an invalid Content-Type throws FormatException here.
                            innerStreamContent.Headers.Add(headerName, headerValue);
                        }

                        StringBuilder bodyBuf = new StringBuilder();
                        // Body lines are joined with CRLF, and the CRLF before the next boundary
                        // is lost in the split. A body written as abc, CRLF, --xyz therefore comes
                        // out as the three bytes abc.
                        for (int i = bodyIndex; i < part.Count; i++)
                        {
                            string partiallyString = part[i];
                            if (bodyBuf.Length == 0)
                            {
                                bodyBuf.Append(partiallyString);
                            }
                            else
                            {
                                // CRLF
                                bodyBuf.Append(CRLF + partiallyString);
                            }
                        }

                        // The body goes back to its original bytes from the decoded text.
                        byte[] byteData = Encoding.GetEncoding("ISO-8859-1").GetBytes(bodyBuf.ToString());
                        baseStream.Write(byteData, 0, byteData.Length);
                        // The stream is rewound so the recursive call reads the part from its
                        // start.
                        baseStream.Seek(0, SeekOrigin.Begin);

                        // The recursive call reads the part fully before innerStreamContent is
                        // disposed, so the stored part keeps its bytes and headers afterwards.
                        resultContents.Contents.Add(await CreateProcess(innerStreamContent).ConfigureAwait(false));
                    }
                }
            }

            return resultContents;
        }
    }
}
