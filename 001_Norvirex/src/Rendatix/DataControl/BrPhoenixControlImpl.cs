/*
 * Talks over HTTP to a device node's "phoenix" service. It reads and caches MFP capabilities,
 * reads and updates the received-fax index, downloads fax images, and reads and writes
 * address-book entries. The fax and phone-book public methods each call the inherited
 * DispatchWhenFetchIntervalComming before delegating to a private do* method. That method takes a
 * session id from getSessionIdOrException, adds query parameters with BrTool.Set, sends through
 * one of four request factories and parses the XML reply with BrXmlRootElement.Parse. A
 * WebException becomes a BrPhoenixIOException carrying the HTTP status, and an ArgumentException
 * becomes a "wrong response format" BrPhoenixIOException. The capabilities result is kept in mCap
 * until invalidateMfpCapabilities clears it.
 */
using Rendatix.Connection.Network.DataControlHttp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Rendatix.DataControl
{
public class BrPhoenixControlImpl
    : BrSerioControlImpl, IBrPhoenixControl
{
    /// <summary>
    /// Shared BrNullCapabilities instance that callers can hand to
    /// getMfpCapabilities(IBrCapabilities) as the fallback value.
    /// </summary>
    public static IBrCapabilities NULL_CAPS = new BrNullCapabilities();

    /// <summary>
    /// Sent as the "mode" query parameter on every add, update and delete phone-book request.
    /// </summary>
    public static string PB_MODE_STRICT = "strict";
    public static string PB_MODE_LOOSE = "loose";

    /// <summary>
    /// The four factories differ only in the namespace dictionary they are built with. capsFactory
    /// serves the capabilities GET and vcardFactory the phone-book GET. responsesFactory serves the
    /// writes whose reply is BrResponses, and faxFactory the fax index and image GETs.
    /// </summary>
    private BrHttpRequestFactory capsFactory;
    private BrHttpRequestFactory vcardFactory;
    private BrHttpRequestFactory responsesFactory;
    private BrHttpRequestFactory faxFactory;

    /// <summary>
    /// Rebuilt on every call from the inherited HTTP_PREFIX and the current node name. For example,
    /// node name "mfp1" gives HTTP_PREFIX + "mfp1/phoenix".
    /// </summary>
    private string URI_BASE()
    {
        return string.Format(HTTP_PREFIX + "{0}/phoenix", config.getPhoenixNodeName());
    }

    /// <summary>
    /// Each URL_* helper appends a fixed path to URI_BASE. Query parameters such as session_id are
    /// added afterwards by the callers.
    /// </summary>
    private Uri URL_CAPABILITIES()
    {
        return new Uri(URI_BASE() + "/capabilities");
    }

    private Uri URL_STATUSES()
    {
        return new Uri(URI_BASE() + "/statuses");
    }

    private Uri URL_PB_DIALS()
    {
        return new Uri(URI_BASE() + "/address_book/dials");
    }

    private Uri URL_PB_GROUPS()
    {
        return new Uri(URI_BASE() + "/address_book/groups");
    }

    private Uri URL_FAX_RX_INDEX()
    {
        return new Uri(URI_BASE() + "/faxes/rx/index");
    }

    private Uri URL_FAX_RX_IMAGES()
    {
        return new Uri(URI_BASE() + "/faxes/rx/images");
    }

    /// <summary>
    /// Capabilities cache: written only after a successful, isSuccess-checked fetch in
    /// ExecuteGetMfpCapabilities and set back to null by invalidateMfpCapabilities. While it is
    /// non-null, getMfpCapabilities sends no request.
    /// </summary>
    private BrMfpCapabilities mCap = null;

    /// <summary>
    /// Builds a Config from the node name and user agent, then runs the main constructor.
    /// </summary>
    public BrPhoenixControlImpl(string node, string ua)
        : this(new BrSerioControlImpl.Config() { nodeName = node, UA = ua })
    {
    }

    /// <summary>
    /// Taken by init and invalidateMfpCapabilities.
    /// </summary>
    private Object lockObj = new Object();

    /// <summary>
    /// base(config) runs first, so this.config is already set when createMyRequestFactory copies it
    /// into each factory.
    /// </summary>
    public BrPhoenixControlImpl(IBrSerioControlConfig config)
        : base(config)
    {
        capsFactory = createMyRequestFactory(BrMfpCapabilities.NAMESPACE_DICTIONARY);
        vcardFactory = createMyRequestFactory(BrVcards.NAMESPACE_DICTIONARY);
        responsesFactory = createMyRequestFactory(BrResponses.NAMESPACE_DICTIONARY);
        faxFactory = createMyRequestFactory(BrFaxFeed.NAMESPACE_DICTIONARY);
    }



    /// <summary>
    /// Every factory gets the same settings: 3 retries, redirects not followed, an 8192-byte buffer
    /// and a 60000 ms (60 s) read/write timeout. Server certificate checks go through the inherited
    /// Cert method.
    /// </summary>
    private BrHttpRequestFactory createMyRequestFactory(XmlSerializerNamespaces namespaceDictionary)
    {
        return new BrHttpRequestFactory(new BrHttpRequestFactory.RequestInitializeContext()
        {
            RetryCount = 3,
            Accept = HEADER_ACCEPT,
            AcceptEncoding = HEADER_ACCEPT_ENCODING,
            AllowAutoRedirect = false,
            BufferSize = 8192,
            ReadWriteTimeout = 60000,
            Config = this.config,
            CertificateValidationCallback

                = new System.Net.Security.RemoteCertificateValidationCallback(Cert),
        });
    }

    /// <summary>
    /// Does no setup; it returns the same instance after briefly taking lockObj.
    /// </summary>
    public IBrPhoenixControl init()
    {
        lock (lockObj)
        {
            return this;
        }
    }

    /// <summary>
    /// Returns defaultCaps when the fetch yields null or throws an IOException; any other exception
    /// type propagates to the caller.
    /// </summary>
    public async Task<IBrCapabilities> getMfpCapabilities(IBrCapabilities defaultCaps)
    {
        try
        {
            var caps = await getMfpCapabilities().ConfigureAwait(false);
            return caps ?? defaultCaps;
        }
        catch (IOException e)
        {
            var tmp = e.Message;
            return defaultCaps;
        }
    }

    /// <summary>
    /// Uses the cached mCap when present; otherwise ExecuteGetMfpCapabilities fetches the
    /// capabilities and stores them.
    /// </summary>
    public async Task<IBrCapabilities> getMfpCapabilities()
    {
        return mCap != null
            ? mCap
            : await ExecuteGetMfpCapabilities().ConfigureAwait(false); ;
    }

    /// <summary>
    /// After this, the next getMfpCapabilities call fetches from the device again.
    /// </summary>
    public void invalidateMfpCapabilities()
    {
        lock (lockObj)
        {
            mCap = null;
        }
    }

    /// <summary>
    /// Works on a deep clone, so removing nodes never alters the cached mCap. Each BrConstrained
    /// value's ToString() becomes one entry in nodePath. An empty array returns an unmodified copy.
    /// </summary>
    public async Task<IBrCapabilities> getMfpCapabilities(BrConstrained[] withoutConstrained)
    {
        var tmp = await getMfpCapabilities().ConfigureAwait(false);
        var caps = BrDeepCopyUtil.DeepCloneForDataControl<BrMfpCapabilities>((BrMfpCapabilities)tmp);
        var nodePath = new List<string>();
        foreach (var c in withoutConstrained)
        {
            nodePath.Add(c.ToString());
        }

        try
        {
            BrConstrainedHelper.removeConstrainedNodes<BrMfpCapabilities>(caps, nodePath);
        }
        catch (BrIllegalFormatException e)
        {
            // Node-removal format errors reach the caller as BrPhoenixIOException, matching the
            // other methods.
            throw new BrPhoenixIOException("parse error. unsupported structures", e);
        }

        return caps;
    }

    /// <summary>
    /// GETs the capabilities document and parses it. It rejects the result unless isSuccess() is
    /// true, runs BrConstrainedHelper.updateChild, and only then caches and returns it. A failed
    /// parse or a failed check leaves mCap unchanged.
    /// </summary>
    public async Task<IBrCapabilities> ExecuteGetMfpCapabilities()
    {
        try
        {
            using (var response = await ExecuteGet(capsFactory, URL_CAPABILITIES()).ConfigureAwait(false))
            {
                using (var stream = response.ResponseStream)
                {
                    var caps = BrXmlRootElement.Parse<BrMfpCapabilities>(stream);
                    if (!caps.isSuccess())
                    {
                        throw new BrPhoenixIOException("capabilities result error");
                    }
                    // Runs before caching, so callers and later cache hits both see the updated
                    // object.
                    BrConstrainedHelper.updateChild(caps);
                    mCap = caps;
                    return caps;
                }
            }
        }
        catch (WebException e)
        {
            // The message ends with the HTTP status, for example "ExecuteGet failed=404", or -1
            // when no response came back.
            throw CreatePhoenixIOException(e, "ExecuteGet failed=");
        }
        catch (NullReferenceException e)
        {
            // A NullReferenceException raised while parsing or updating is reported as a parse
            // error, with the full exception text in the message.
            throw new BrPhoenixIOException("parse error \n" + e.ToString());
        }
        catch (ArgumentException e)
        {
            throw new BrPhoenixIOException("maybe wrong response format", e);
        }
    }

    /// <summary>
    /// Reads the received-fax index as a BrFaxFeed.
    /// </summary>
    public async Task<BrFaxFeed> ExecuteGetFaxFeed()
    {
        DispatchWhenFetchIntervalComming();
        return await doExecuteGetFaxFeed().ConfigureAwait(false);
    }

    private async Task<BrFaxFeed> doExecuteGetFaxFeed()
    {
        try
        {
            var session_id = getSessionIdOrException();

            var url_fax = URL_FAX_RX_INDEX();
            // Every fax and phone-book URL carries the current session id as the session_id query
            // parameter.
            url_fax = BrTool.Set(url_fax, "session_id", session_id.ToString());

            using (var response = await ExecuteGet(faxFactory, url_fax).ConfigureAwait(false))
            {
                using (var stream = response.ResponseStream)
                {
                    return BrXmlRootElement.Parse<BrFaxFeed>(stream);
                }
            }
        }
        catch (WebException e)
        {
            throw CreatePhoenixIOException(e, "ExecuteGet failed=");
        }
        catch (ArgumentException e)
        {
            throw new BrPhoenixIOException("maybe wrong response format", e);
        }
    }

    /// <summary>
    /// PUTs the given feed back to the fax index and returns the per-item BrResponses.
    /// </summary>
    public async Task<BrResponses> ExecuteUpdateFaxFeed(BrFaxFeed feed)
    {
        DispatchWhenFetchIntervalComming();
        return await doExecuteUpdateFaxFeed(feed).ConfigureAwait(false);
    }

    private async Task<BrResponses> doExecuteUpdateFaxFeed(BrFaxFeed feed)
    {
        try
        {
            var session_id = getSessionIdOrException();

            var url_fax_rx_index = URL_FAX_RX_INDEX();
            url_fax_rx_index = BrTool.Set(url_fax_rx_index, "session_id", session_id.ToString());

            // Serialized with "feed" as the XML root element name.
            var content = BrXmlHttpContent.Create<BrFaxFeed>(BrFaxFeed.NAMESPACE_DICTIONARY, "feed", feed);

            using (var response = await ExecutePut(responsesFactory, url_fax_rx_index, content).ConfigureAwait(false))
            {
                using (var stream = response.ResponseStream)
                {
                    return BrXmlRootElement.Parse<BrResponses>(stream);
                }
            }
        }
        catch (WebException e)
        {
            throw CreatePhoenixIOException(e, "ExecutePut failed=");
        }
        catch (ArgumentException e)
        {
            throw new BrPhoenixIOException("maybe wrong response format", e);
        }
    }

    /// <summary>
    /// Streams one fax image into the caller's stream. os is written and flushed but not closed, so
    /// the caller keeps ownership of it.
    /// </summary>
    public async Task ExecuteGetFaxImage(Stream os, BrFaxEntry entry)
    {
        DispatchWhenFetchIntervalComming();
        await doExecuteGetFaxImage(os, entry).ConfigureAwait(false);
    }

    private async Task doExecuteGetFaxImage(Stream os, BrFaxEntry entry)
    {
        // This check sits outside the try, so null arguments reach the caller as ArgumentException
        // rather than being wrapped.
        if (os == null || entry == null)
        {
            throw new ArgumentException("args=null");
        }

        string image_id = entry.getImageId();
        // The entry must carry an image id, because it becomes the image_id query parameter.
        if (image_id == null)
        {
            throw new BrPhoenixIOException("FaxEntry#getImageId()=null");
        }
        try
        {
            var session_id = getSessionIdOrException();

            var url_fax_rx_images = URL_FAX_RX_IMAGES();
            url_fax_rx_images = BrTool.Set(url_fax_rx_images, "session_id", session_id.ToString());
            url_fax_rx_images = BrTool.Set(url_fax_rx_images, "image_id", image_id);

            using (var response = await ExecuteGet(faxFactory, url_fax_rx_images).ConfigureAwait(false))
            {
                var contentType = response.ContentType;
                // Only "image/tiff" is accepted, compared ignoring case. Any other or missing
                // content type is rejected before a byte is copied.
                if (!"image/tiff".Equals(contentType, StringComparison.OrdinalIgnoreCase))
                {
                    throw new BrPhoenixIOException("wrong content type=" + (contentType == null ? "null" : contentType));
                }

                using (var stream = response.ResponseStream)
                {
                    // Copies in 10240-byte chunks, flushing after each. For example, a 25000-byte
                    // image is written as 10240, 10240 and 4520 bytes, and the next Read returning
                    // 0 ends the loop.
                    const int buffer_size = 10240;
                    byte[] buffer = new byte[buffer_size];
                    int size = 0;
                    while ((size = stream.Read(buffer, 0, buffer_size)) > 0)
                    {
                        os.Write(buffer, 0, size);
                        os.Flush();
                    }
                }
            }
        }
        catch (WebException e)
        {
            throw CreatePhoenixIOException(e, "ExecuteGet failed=");
        }
        catch (ArgumentException e)
        {
            throw new BrPhoenixIOException("maybe wrong response format", e);
        }
    }

    /// <summary>
    /// Reads the dials or groups list selected by phoneBookType.
    /// </summary>
    public async Task<BrVcards> ExecuteGetPhoneBook(BrPhoneBookType phoneBookType)
    {
        DispatchWhenFetchIntervalComming();
        return await doExecuteGetPhoneBook(phoneBookType).ConfigureAwait(false);

    }

    private async Task<BrVcards> doExecuteGetPhoneBook(BrPhoneBookType phoneBookType)
    {
        try
        {
            var session_id = getSessionIdOrException();

            // The PhoneBooks entry decides the endpoint: groups when isGroup() is true, dials
            // otherwise. A null type or name is left out of the query.
            var phoneBook = BrPhoneBook.PhoneBooks[phoneBookType];
            Uri url_vcard = (phoneBook.isGroup()) ? URL_PB_GROUPS() : URL_PB_DIALS();
            url_vcard = BrTool.Set(url_vcard, "session_id", session_id.ToString());
            if (phoneBook.getType() != null)
            {
                url_vcard = BrTool.Set(url_vcard, "type", phoneBook.getType());
            }
            if (phoneBook.getName() != null)
            {
                url_vcard = BrTool.Set(url_vcard, "name", phoneBook.getName());
            }

            using (var response = await ExecuteGet(vcardFactory, url_vcard).ConfigureAwait(false))
            {
                using (var stream = response.ResponseStream)
                {
                    var result = BrXmlRootElement.Parse<BrVcards>(stream);
                    // Tags the result with its type. Passing the same BrVcards to add, update or
                    // delete then resolves the same endpoint through getPhoneBookType.
                    result.setPhoneBookType(phoneBookType);
                    return result;
                }
            }
        }
        catch (WebException e)
        {
            throw CreatePhoenixIOException(e, "ExecuteGet failed=");
        }
        catch (ArgumentException e)
        {
            throw new BrPhoenixIOException("maybe wrong response format", e);
        }
    }

    /// <summary>
    /// Adds the given entries with POST and writes server-assigned ids back into them on success.
    /// </summary>
    public async Task<BrResponses> ExecuteAddPhoneBook(BrVcards vcards)
    {
        DispatchWhenFetchIntervalComming();
        return await doExecuteAddPhoneBook(vcards).ConfigureAwait(false);

    }

    private async Task<BrResponses> doExecuteAddPhoneBook(BrVcards vcards)
    {
        // A null or empty list returns an empty BrResponses without a session lookup or any
        // request; update and delete do the same.
        if (vcards.getVcard() == null || vcards.getVcard().Count == 0)
        {
            return new BrResponses();
        }

        try
        {
            var session_id = getSessionIdOrException();

            var phoneBook = BrPhoneBook.PhoneBooks[vcards.getPhoneBookType()];
            Uri url_vcard = (phoneBook.isGroup()) ? URL_PB_GROUPS() : URL_PB_DIALS();
            url_vcard = BrTool.Set(url_vcard, "session_id", session_id.ToString());
            if (phoneBook.getType() != null)
            {
                url_vcard = BrTool.Set(url_vcard, "type", phoneBook.getType());
            }
            if (phoneBook.getName() != null)
            {
                url_vcard = BrTool.Set(url_vcard, "name", phoneBook.getName());
            }

            url_vcard = BrTool.Set(url_vcard, "mode", PB_MODE_STRICT);

            var content = BrXmlHttpContent.Create<BrVcards>(BrVcards.NAMESPACE_DICTIONARY, "vcards", vcards);

            // Add uses POST, update uses PUT and delete uses DELETE, each with the same vcards XML
            // body and query parameters.
            using (var response = await ExecutePost(responsesFactory, url_vcard, content).ConfigureAwait(false))
            {
                using (var stream = response.ResponseStream)
                {
                    var result = BrXmlRootElement.Parse<BrResponses>(stream);

                    // 100=OK
                    if (result.getStatus() == 100)
                    {
                        // Only then are ids copied back into the caller's vcards objects, so a
                        // failed batch leaves them unchanged.
                        updateVcardIds(vcards.getVcard(), result.getResponse());
                    }

                    return result;
                }
            }
        }
        catch (WebException e)
        {
            throw CreatePhoenixIOException(e, "ExecutePost failed=");
        }
        catch (ArgumentException e)
        {
            throw new BrPhoenixIOException("maybe wrong response format", e);
        }
    }

    /// <summary>
    /// Pairs entries by index, so response[i] must describe vcard[i], and a count mismatch throws.
    /// A card takes the returned id only when its response succeeded and the id is not INVALID. For
    /// example, three cards answered [ok id 7, failure, ok id -1] give card 0 the id 7 and leave
    /// the other two unchanged.
    /// </summary>
    private void updateVcardIds(List<BrVcard> vcard, List<BrResponse> response)
    {
        if (vcard == null || response == null)
        {
            throw new BrPhoenixIOException("Execute result vcard or response =null");
        }
        if (vcard.Count != response.Count)
        {
            throw new BrPhoenixIOException("Execute result vcard.size(" + vcard.Count + " != response.size(" + response.Count + ")");
        }
        for (int i = 0; i < vcard.Count; i++)
        {
            var r = response[i];
            if (r.isSuccess())
            {
                int id = r.getId();
                if (id != BrXmlBase.INVALID)
                {
                    vcard[i].setId(id);
                }
            }
        }
    }

    /// <summary>
    /// Updates the given entries with PUT; unlike add, it copies no ids back.
    /// </summary>
    public async Task<BrResponses> ExecuteUpdatePhoneBook(BrVcards vcards)
    {
        DispatchWhenFetchIntervalComming();
        return await doExecuteUpdatePhoneBook(vcards).ConfigureAwait(false);

    }

    private async Task<BrResponses> doExecuteUpdatePhoneBook(BrVcards vcards)
    {
        if (vcards.getVcard() == null || vcards.getVcard().Count == 0)
        {
            return new BrResponses();
        }

        try
        {
            var session_id = getSessionIdOrException();

            var phoneBook = BrPhoneBook.PhoneBooks[vcards.getPhoneBookType()];
            Uri url_vcard = (phoneBook.isGroup()) ? URL_PB_GROUPS() : URL_PB_DIALS();
            url_vcard = BrTool.Set(url_vcard, "session_id", session_id.ToString());
            if (phoneBook.getType() != null)
            {
                url_vcard = BrTool.Set(url_vcard, "type", phoneBook.getType());
            }
            if (phoneBook.getName() != null)
            {
                url_vcard = BrTool.Set(url_vcard, "name", phoneBook.getName());
            }

            url_vcard = BrTool.Set(url_vcard, "mode", PB_MODE_STRICT);

            var content = BrXmlHttpContent.Create<BrVcards>(BrVcards.NAMESPACE_DICTIONARY, "vcards", vcards);

            using (var response = await ExecutePut(responsesFactory, url_vcard, content).ConfigureAwait(false))
            {
                using (var stream = response.ResponseStream)
                {
                    return BrXmlRootElement.Parse<BrResponses>(stream);
                }
            }
        }
        catch (WebException e)
        {
            throw CreatePhoenixIOException(e, "ExecutePut failed=");
        }
        catch (ArgumentException e)
        {
            throw new BrPhoenixIOException("maybe wrong response format", e);
        }
    }

    /// <summary>
    /// Deletes the given entries with a DELETE request that carries the vcards XML body.
    /// </summary>
    public async Task<BrResponses> ExecuteDeletePhoneBook(BrVcards vcards)
    {
        DispatchWhenFetchIntervalComming();
        return await doExecuteDeletePhoneBook(vcards).ConfigureAwait(false);

    }

    private async Task<BrResponses> doExecuteDeletePhoneBook(BrVcards vcards)
    {
        if (vcards.getVcard() == null || vcards.getVcard().Count == 0)
        {
            return new BrResponses();
        }

        try
        {
            var session_id = getSessionIdOrException();

            var phoneBook = BrPhoneBook.PhoneBooks[vcards.getPhoneBookType()];
            Uri url_vcard = (phoneBook.isGroup()) ? URL_PB_GROUPS() : URL_PB_DIALS();
            url_vcard = BrTool.Set(url_vcard, "session_id", session_id.ToString());
            if (phoneBook.getType() != null)
            {
                url_vcard = BrTool.Set(url_vcard, "type", phoneBook.getType());
            }
            if (phoneBook.getName() != null)
            {
                url_vcard = BrTool.Set(url_vcard, "name", phoneBook.getName());
            }

            url_vcard = BrTool.Set(url_vcard, "mode", PB_MODE_STRICT);

            var content = BrXmlHttpContent.Create<BrVcards>(BrVcards.NAMESPACE_DICTIONARY, "vcards", vcards);

            using (var response = await ExecuteDelete(responsesFactory, url_vcard, content).ConfigureAwait(false))
            {
                using (var stream = response.ResponseStream)
                {
                    return BrXmlRootElement.Parse<BrResponses>(stream);
                }
            }
        }
        catch (WebException e)
        {
            throw CreatePhoenixIOException(e, "ExecuteDelete failed=");
        }
        catch (ArgumentException e)
        {
            throw new BrPhoenixIOException("maybe wrong response format", e);
        }
    }

    /// <summary>
    /// Uses the HTTP status code when the WebException carries an HttpWebResponse, and -1 otherwise
    /// (for example a timeout or a failed connection). The code is appended to the message and also
    /// passed as the exception's error code.
    /// </summary>
    private static BrPhoenixIOException CreatePhoenixIOException(WebException webException, string errorMessageBase)
    {
        var httpWebResponse = webException.Response as HttpWebResponse;
        var errorCode = httpWebResponse != null ? (int)httpWebResponse.StatusCode : -1;

        return new BrPhoenixIOException(errorMessageBase + errorCode, webException, errorCode);
    }
}

}
