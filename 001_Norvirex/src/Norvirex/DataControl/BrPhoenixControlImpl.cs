/*
 * Drives a device's HTTP interface under the "/phoenix" path of the configured node. It reads and
 * caches the capability document, turns the device-info schema into three lookup tables, reads and
 * updates the received-fax feed, downloads fax images, changes address-book dials and groups, and
 * posts JSON settings to "/mib". Each public fax, phone-book and MIB call first runs
 * DispatchWhenFetchIntervalComming, then a private do* method builds the URL, adds session_id from
 * getSessionIdOrException where needed, sends the request through a request factory and parses the
 * reply. Capabilities stay in mCap until invalidateMfpCapabilities clears them. The schema walk
 * keeps its progress in instance fields shared by getChildNodes and the add* helpers, so
 * getDeviceCapabilities calls must not overlap on one instance.
 */
using Norvirex.Connection.Network.DataControlHttp;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrPhoenixControlImpl : BrSerioControlImpl, IBrPhoenixControl, IBrSerioControl
    {
        /// <summary>
        /// All four factories come from createMyRequestFactory. capsFactory serves capability and
        /// device-info reads, vcardFactory serves phone-book reads, responsesFactory serves every
        /// write, and faxFactory serves fax reads.
        /// </summary>
        private BrHttpRequestFactory capsFactory;
        private BrHttpRequestFactory vcardFactory;
        private BrHttpRequestFactory responsesFactory;
        private BrHttpRequestFactory faxFactory;
        /// <summary>
        /// Cached capability document, set by ExecuteGetMfpCapabilities only after the reply passes
        /// isSuccess and updateChild has run. invalidateMfpCapabilities clears it under lockObj,
        /// but the read in getMfpCapabilities and the write in ExecuteGetMfpCapabilities take no
        /// lock.
        /// </summary>
        private BrMfpCapabilities mCap;
        /// <summary>
        /// Maps a type name to the attribute sets of that type's child elements, one dictionary per
        /// element. addTypeDictionary fills it from tempNodeList.
        /// </summary>
        private Dictionary<string, List<Dictionary<string, string>>> typeDictionary;
        /// <summary>
        /// Keys are the collected lists of property names and values, and every value is an empty
        /// string. List keys compare by reference, so two lists holding the same strings are still
        /// distinct keys.
        /// </summary>
        private Dictionary<List<string>, string> validationGroupDictionary;
        /// <summary>
        /// Maps an Enumeration name to the strings gathered in tempList after it. An entry is
        /// committed when the next Enumeration starts, or at the end of getDeviceCapabilities.
        /// </summary>
        private Dictionary<string, List<string>> combinationDictionary;
        /// <summary>
        /// These are walk buffers. tempNodeList gathers element attribute sets for the pending
        /// type, and tempChildNodeDictionary holds one element's attributes before they join that
        /// list. tempList gathers Property names and Value texts; it is shared by validation groups
        /// and combinations, so whichever commits next takes its strings.
        /// </summary>
        private List<Dictionary<string, string>> tempNodeList;
        private Dictionary<string, string> tempChildNodeDictionary;
        private List<string> tempList;
        public static IBrCapabilities NULL_CAPS = new BrNullCapabilities();
        /// <summary>
        /// Sent as the mode query value by the add, update and delete phone-book requests.
        /// </summary>
        public static string PB_MODE_STRICT = "strict";
        public static string PB_MODE_LOOSE = "loose";

        /// <summary>
        /// Rebuilt from config on each access, so a node name changed in config applies to the next
        /// request. For node name "host" the base is HTTP_PREFIX + "host/phoenix".
        /// </summary>
        private string URI_BASE
        {
            get
            {
                return string.Format(HTTP_PREFIX + "{0}/phoenix", config.getPhoenixNodeName());
            }
        }

        private Uri URL_CAPABILITIES
        {
            get
            {
                return new Uri(URI_BASE + "/capabilities");
            }
        }

        /// <summary>
        /// The query string is part of the address. GetCopyCapability and getDeviceCapabilities
        /// both read this same reply.
        /// </summary>
        private Uri URL_DEVICECAPABILITIES
        {
            get
            {
                return new Uri(URI_BASE + "/device_info?src=capability&name=copy");
            }
        }

        private Uri URL_STATUSES
        {
            get
            {
                return new Uri(URI_BASE + "/statuses");
            }
        }

        private Uri URL_PB_DIALS
        {
            get
            {
                return new Uri(URI_BASE + "/address_book/dials");
            }
        }

        private Uri URL_PB_GROUPS
        {
            get
            {
                return new Uri(URI_BASE + "/address_book/groups");
            }
        }

        private Uri URL_FAX_RX_INDEX
        {
            get
            {
                return new Uri(URI_BASE + "/faxes/rx/index");
            }
        }

        private Uri URL_FAX_RX_IMAGES
        {
            get
            {
                return new Uri(URI_BASE + "/faxes/rx/images");
            }
        }

        private Uri URL_SET_MIB
        {
            get
            {
                return new Uri(URI_BASE + "/mib");
            }
        }

        /// <summary>
        /// Builds a fresh config holding only the node name and UA, and passes true for
        /// trueIfSecure.
        /// </summary>
        public BrPhoenixControlImpl(string node, string ua)
          : this(new BrSerioControlImpl.Config()
          {
              nodeName = node,
              UA = ua
          }, true)
        {
        }

        /// <summary>
        /// node and ua go into the given config (user and password kept), or into a new one when
        /// it is null.
        /// </summary>
        public BrPhoenixControlImpl(string node, string ua, IBrSerioControlConfig configMaybeNull)
          : this((configMaybeNull ?? new BrSerioControlImpl.Config()).setNodeName(node).setUA(ua), true)
        {
        }

        /// <summary>
        /// These hold the name of the type, group or enumeration still being collected; empty means
        /// nothing is pending. getDeviceCapabilities clears them at its start.
        /// </summary>
        private string previewTypeValue = string.Empty;
        private string previewValidationGroupValue = string.Empty;
        private string previewCombinationValue = string.Empty;
        private object lockObj = new object();
        /// <summary>
        /// this.config, which createMyRequestFactory reads for each factory, comes from the base
        /// class, whose constructor runs before these lines.
        /// </summary>
        public BrPhoenixControlImpl(IBrSerioControlConfig config, bool trueIfSecure = true) : base(config, trueIfSecure)
        {
            this.capsFactory = this.createMyRequestFactory(BrMfpCapabilities.NAMESPACE_DICTIONARY);
            this.vcardFactory = this.createMyRequestFactory(BrVcards.NAMESPACE_DICTIONARY);
            this.responsesFactory = this.createMyRequestFactory(BrResponses.NAMESPACE_DICTIONARY);
            this.faxFactory = this.createMyRequestFactory(BrFaxFeed.NAMESPACE_DICTIONARY);
        }

        /// <summary>
        /// Sets RetryCount 3, no automatic redirect, an 8192-byte buffer, a 60000 ms (60 s)
        /// read/write timeout, the base Accept and Accept-Encoding headers, and
        /// BrSerioControlImpl.Cert as the certificate check.
        /// </summary>
        private BrHttpRequestFactory createMyRequestFactory(XmlSerializerNamespaces namespaceDictionary)
        {
            return new BrHttpRequestFactory(new BrHttpRequestFactory.RequestInitializeContext()
            {
                RetryCount = 3,
                Accept = BrSerioControlImpl.HEADER_ACCEPT,
                AcceptEncoding = BrSerioControlImpl.HEADER_ACCEPT_ENCODING,
                AllowAutoRedirect = false,
                BufferSize = 8192,
                ReadWriteTimeout = 60000,
                Config = this.config,
                CertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(BrSerioControlImpl.Cert)
            });
        }

        /// <summary>
        /// Takes lockObj and returns this unchanged, so callers can chain it after construction.
        /// </summary>
        public IBrPhoenixControl init()
        {
            lock (this.lockObj)
                return this;
        }

        /// <summary>
        /// Returns defaultCaps when the fetch yields null or throws IOException; any other
        /// exception reaches the caller.
        /// </summary>
        public async Task<IBrCapabilities> getMfpCapabilities(IBrCapabilities defaultCaps)
        {
            try
            {
                IBrCapabilities brCapabilities = await this.getMfpCapabilities().ConfigureAwait(false);
                if (brCapabilities == null)
                    return defaultCaps;
                return brCapabilities;
            }
            catch (IOException)
            {
                return defaultCaps;
            }
        }

        /// <summary>
        /// Serves mCap when it is set, otherwise fetches. The check takes no lock, so calls that
        /// start before a fetch completes each send a request, and the last one to finish is left
        /// in mCap.
        /// </summary>
        public async Task<IBrCapabilities> getMfpCapabilities()
        {
            IBrCapabilities brCapabilities;
            if (this.mCap != null)
            {
                brCapabilities = this.mCap;
            }
            else
            {
                brCapabilities = await this.ExecuteGetMfpCapabilities().ConfigureAwait(false);
            }
            return brCapabilities;
        }

        /// <summary>
        /// After this, the next getMfpCapabilities call fetches the document again.
        /// </summary>
        public void invalidateMfpCapabilities()
        {
            lock (this.lockObj)
                this.mCap = null;
        }

        /// <summary>
        /// Nodes are removed from the result of DeepCloneForDataControl, not from mCap itself. Each
        /// BrConstrained is matched by its ToString text, and a null array throws
        /// NullReferenceException at Length before any removal.
        /// </summary>
        public async Task<IBrCapabilities> getMfpCapabilities(BrConstrained[] withoutConstrained)
        {
            BrMfpCapabilities origMfpCapabilities = BrDeepCopyUtil.DeepCloneForDataControl<BrMfpCapabilities>((BrMfpCapabilities)await this.getMfpCapabilities().ConfigureAwait(false));
            List<string> withoutList = new List<string>();
            BrConstrained[] brConstrainedArray = withoutConstrained;
            for (int index = 0; index < brConstrainedArray.Length; ++index)
            {
                BrConstrained brConstrained = brConstrainedArray[index];
                withoutList.Add(brConstrained.ToString());
            }
            try
            {
                BrConstrainedHelper.removeConstrainedNodes<BrMfpCapabilities>(origMfpCapabilities, withoutList);
            }
            catch (BrIllegalFormatException ex)
            {
                throw new BrPhoenixIOException("parse error. unsupported structures", ex);
            }
            return origMfpCapabilities;
        }

        /// <summary>
        /// Parses the reply, rejects it when isSuccess is false, runs updateChild, and only then
        /// stores it in mCap, so a failed or rejected fetch leaves an earlier cache in place. The
        /// BrPhoenixIOException for a failed result is not among the caught types and reaches the
        /// caller as is.
        /// </summary>
        public async Task<IBrCapabilities> ExecuteGetMfpCapabilities()
        {
            try
            {
                using (BrHttpResponse resp = await this.ExecuteGet(this.capsFactory, this.URL_CAPABILITIES).ConfigureAwait(false))
                {
                    using (Stream body = resp.ResponseStream)
                    {
                        BrMfpCapabilities retCaps = BrXmlRootElement.Parse<BrMfpCapabilities>(body);
                        if (!retCaps.isSuccess())
                            throw new BrPhoenixIOException("capabilities result error");
                        BrConstrainedHelper.updateChild(retCaps);
                        this.mCap = retCaps;
                        return retCaps;
                    }
                }
            }
            catch (WebException ex)
            {
                throw CreatePhoenixIOException(ex, "ExecuteGet failed=");
            }
            catch (NullReferenceException ex)
            {
                throw new BrPhoenixIOException("parse error \n" + ex);
            }
            catch (ArgumentException ex)
            {
                throw new BrPhoenixIOException("maybe wrong response format", ex);
            }
        }

        /// <summary>
        /// Any exception, network failures included, yields null instead of propagating.
        /// copyCapability.Get reads the body.
        /// </summary>
        public async Task<BrCopyCapability> GetCopyCapability()
        {
            try
            {
                BrCopyCapability copyCapability = new BrCopyCapability();
                using (BrHttpResponse resp = await this.ExecuteGet(this.capsFactory, this.URL_DEVICECAPABILITIES).ConfigureAwait(false))
                {
                    using (Stream body = resp.ResponseStream)
                    {
                        copyCapability.Get(body);
                        return copyCapability;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// All walk state lives in instance fields, so two calls must not overlap on one instance.
        /// An XmlException from Load is not among the caught types and reaches the caller
        /// unchanged. The ArgumentException from a duplicate dictionary key is reported as a wrong
        /// response format.
        /// </summary>
        public async Task<ArrayList> getDeviceCapabilities()
        {
            try
            {
                ArrayList arrayList = new ArrayList();
                // Fresh collections and pending names per call; names left from an earlier call
                // made the walk add them again and stop at the duplicate key.
                previewTypeValue = string.Empty;
                previewValidationGroupValue = string.Empty;
                previewCombinationValue = string.Empty;
                typeDictionary = new Dictionary<string, List<Dictionary<string, string>>>();
                validationGroupDictionary = new Dictionary<List<string>, string>();
                combinationDictionary = new Dictionary<string, List<string>>();
                tempNodeList = new List<Dictionary<string, string>>();
                tempChildNodeDictionary = new Dictionary<string, string>();
                tempList = new List<string>();
                using (BrHttpResponse resp = await this.ExecuteGet(this.capsFactory, this.URL_DEVICECAPABILITIES).ConfigureAwait(false))
                {
                    using (Stream body = resp.ResponseStream)
                    {
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.Load(body);
                        // The walk starts at the children of the document's last top-level node,
                        // not at the node itself.
                        XmlNode lastChild = xmlDocument.LastChild;
                        getChildNodes(lastChild.ChildNodes);
                        // No later Enumeration will commit the last pending combination, so it is
                        // stored here. A pending type is stored only if a top-level xs:annotation
                        // followed it during the walk. A pending validation group is stored only
                        // when a Combination with children followed its Logic.
                        if (previewCombinationValue != string.Empty)
                        {
                            addCombinationDictionary(lastChild, ref previewCombinationValue, tempList, false);
                        }
                        // The three items are, in order, the type, validation-group and
                        // combination tables as they stand after the walk.
                        arrayList.Add(typeDictionary);
                        arrayList.Add(validationGroupDictionary);
                        arrayList.Add(combinationDictionary);
                        return arrayList;
                    }
                }
            }
            catch (WebException ex)
            {
                throw CreatePhoenixIOException(ex, "ExecuteGet failed=");
            }
            catch (NullReferenceException ex)
            {
                throw new BrPhoenixIOException("parse error \n" + ex);
            }
            catch (ArgumentException ex)
            {
                throw new BrPhoenixIOException("maybe wrong response format", ex);
            }
        }

        /// <summary>
        /// With loop true, each attribute of the node starts a new entry: the previous pending name
        /// and its collected nodes are committed first. With loop false, the pending entry, if any,
        /// is committed and nothing is left pending. A duplicate name makes Dictionary.Add throw.
        /// </summary>
        public void addTypeDictionary(XmlNode xmlNode, ref string previewValue, List<Dictionary<string, string>> tempNodeList, bool loop)
        {
            if (loop)
            {
                // Example: for an xs:complexType with name="A" and mixed="true", when nothing is
                // pending, name makes "A" pending. Then mixed commits "A" with the elements
                // gathered so far (none of its own yet, since children are walked later) and
                // leaves "true" pending, so A's elements are stored under "true".
                foreach (XmlAttribute attribute in xmlNode.Attributes)
                {
                    if (previewValue != string.Empty)
                    {
                        typeDictionary.Add(previewValue, tempNodeList);
                        // Without the clone, the entry just added would hold the same tempNodeList
                        // object that Clear empties next.
                        typeDictionary = BrDeepCopyUtil.DeepCloneForDataControl(typeDictionary);
                        tempNodeList.Clear();
                    }
                    previewValue = attribute.Value;
                }
            }
            else if (previewValue != string.Empty)
            {
                // Leaves nothing pending, so elements met before the next type starts are skipped
                // by the previewTypeValue check in getChildNodes.
                typeDictionary.Add(previewValue, tempNodeList);
                typeDictionary = BrDeepCopyUtil.DeepCloneForDataControl(typeDictionary);
                tempNodeList.Clear();
                previewValue = string.Empty;
            }
        }

        /// <summary>
        /// Follows the same scheme as addTypeDictionary, but the key is the collected tempList and
        /// the value is an empty string. The attribute values taken as previewValue serve only as a
        /// pending flag and are never stored. With loop false the list is committed even when
        /// nothing is pending or the list is empty.
        /// </summary>
        public void addValidationGroupDictionary(XmlNode xmlNode, ref string previewValue, List<string> tempList, bool loop)
        {
            if (loop)
            {
                foreach (XmlAttribute attribute in xmlNode.Attributes)
                {
                    if (previewValue != string.Empty)
                    {
                        validationGroupDictionary.Add(tempList, "");
                        // Without the clone, the next commit would add the same tempList object
                        // again, which as a reference-compared key makes Add throw. Clear would
                        // also empty the stored key.
                        validationGroupDictionary = BrDeepCopyUtil.DeepCloneForDataControl(validationGroupDictionary);
                        tempList.Clear();
                    }
                    previewValue = attribute.Value;
                }
            }
            else
            {
                validationGroupDictionary.Add(tempList, "");
                validationGroupDictionary = BrDeepCopyUtil.DeepCloneForDataControl(validationGroupDictionary);
                tempList.Clear();
            }
        }

        /// <summary>
        /// Keyed by the last attribute value of an Enumeration node, holding the strings gathered
        /// into tempList since then. With loop false the value is committed without a check
        /// (getDeviceCapabilities checks it first), and previewValue is not reset afterwards.
        /// </summary>
        public void addCombinationDictionary(XmlNode xmlNode, ref string previewValue, List<string> tempList, bool loop)
        {
            if (loop)
            {
                foreach (XmlAttribute attribute in xmlNode.Attributes)
                {
                    if (previewValue != string.Empty)
                    {
                        combinationDictionary.Add(previewValue, tempList);
                        // Without the clone, the stored value would be the very tempList that
                        // Clear empties next.
                        combinationDictionary = BrDeepCopyUtil.DeepCloneForDataControl(combinationDictionary);
                        tempList.Clear();
                    }
                    previewValue = attribute.Value;
                }
            }
            else
            {
                combinationDictionary.Add(previewValue, tempList);
                combinationDictionary = BrDeepCopyUtil.DeepCloneForDataControl(combinationDictionary);
                tempList.Clear();
            }
        }

        /// <summary>
        /// Copies every attribute of a schema element into tempChildNodeDictionary and appends the
        /// set to tempNodeList as one entry; an element with no attributes adds nothing. Attribute
        /// names are unique within one XML element, so this Add does not meet a duplicate key.
        /// </summary>
        public void addTypeDictionaryNode(XmlNode xmlNode)
        {
            foreach (XmlAttribute attribute in xmlNode.Attributes)
            {
                tempChildNodeDictionary.Add(attribute.Name, attribute.Value);
            }
            if (tempChildNodeDictionary.Count > 0)
            {
                tempNodeList.Add(tempChildNodeDictionary);
                // Without re-cloning, tempNodeList would hold tempChildNodeDictionary itself, and
                // the Clear below would empty the entry just added.
                tempNodeList = BrDeepCopyUtil.DeepCloneForDataControl(tempNodeList);
                tempChildNodeDictionary.Clear();
            }
        }

        /// <summary>
        /// Walks depth-first. Each node is handled by the first matching branch, then its children
        /// are walked, so a type's name is already pending when its own elements are met.
        /// </summary>
        public void getChildNodes(XmlNodeList xmlNodeList)
        {
            try
            {
                foreach (XmlNode xmlNode in xmlNodeList)
                {
                    // A top-level xs:group matches here and starts a type; a nested xs:group falls
                    // to the element branch below.
                    if (xmlNode.Name == "xs:complexType" || xmlNode.Name == "xs:simpleType" || (xmlNode.Name == "xs:group" && xmlNode.ParentNode.Name == "xs:schema"))
                    {
                        addTypeDictionary(xmlNode, ref previewTypeValue, tempNodeList, true);
                    } else if (xmlNode.Name == "xs:annotation" && xmlNode.ParentNode.Name == "xs:schema")
                    {
                        // Only a top-level annotation commits. Annotations inside a type are
                        // walked but change nothing.
                        addTypeDictionary(xmlNode, ref previewTypeValue, tempNodeList, false);
                    } else if ((xmlNode.Name == "xs:element" || xmlNode.Name == "xs:enumeration" || (xmlNode.Name == "xs:minInclusive" || xmlNode.Name == "xs:maxInclusive") || (xmlNode.Name == "xs:group" || xmlNode.Name == "xs:minLength")) && previewTypeValue != string.Empty)
                    {
                        // Nodes of these kinds met while no type is pending, for example right
                        // after a top-level annotation, are not recorded.
                        addTypeDictionaryNode(xmlNode);
                    } else if (xmlNode.Name == "Version")
                    {
                        // Version text is stored as a one-entry set under the key "Version",
                        // whether or not a type is pending, so it is committed with whichever type
                        // commits next.
                        tempChildNodeDictionary.Add(xmlNode.Name, xmlNode.InnerXml);
                        tempNodeList.Add(tempChildNodeDictionary);
                        tempNodeList = BrDeepCopyUtil.DeepCloneForDataControl(tempNodeList);
                        tempChildNodeDictionary.Clear();
                    } else if (xmlNode.Name == "Logic")
                    {
                        // Logic starts a validation group; a Combination with child nodes commits
                        // one, and an empty Combination element is passed over.
                        addValidationGroupDictionary(xmlNode, ref previewValidationGroupValue, tempList, true);
                    } else if (xmlNode.Name == "Combination" && xmlNode.ChildNodes.Count > 0)
                    {
                        addValidationGroupDictionary(xmlNode, ref previewValidationGroupValue, tempList, false);
                    } else if (xmlNode.Name == "Property")
                    {
                        // A Property contributes its name value, and its Value children, met next
                        // in the walk, add their text after it. Example: Property name="color"
                        // holding Value "mono" adds "color" then "mono" to tempList.
                        foreach (XmlAttribute attribute in xmlNode.Attributes)
                        {
                            if (attribute.Name == "name")
                            {
                                tempList.Add(attribute.Value.ToString());
                            }
                        }
                    } else if (xmlNode.Name == "Value")
                    {
                        // Value text counts only under Parameter or Property; a Value elsewhere is
                        // skipped, though its children are still walked.
                        if (xmlNode.ParentNode.Name == "Parameter" || xmlNode.ParentNode.Name == "Property")
                        {
                            tempList.Add(xmlNode.InnerXml);
                        }
                    } else if (xmlNode.Name == "Enumeration")
                    {
                        addCombinationDictionary(xmlNode, ref previewCombinationValue, tempList, true);
                    }
                    // Recursion runs after every branch, including ones that committed or started
                    // an entry, so nested nodes are seen in document order.
                    if (xmlNode.ChildNodes.Count > 0)
                        getChildNodes(xmlNode.ChildNodes);
                }
            }
            catch (Exception)
            {
                // An error ends the walk and reaches getDeviceCapabilities, which reports it.
                throw;
            }
        }

        public async Task<BrFaxFeed> ExecuteGetFaxFeed()
        {
            // The private do* method holds the request itself; this wrapper only runs
            // DispatchWhenFetchIntervalComming first.
            DispatchWhenFetchIntervalComming();
            return await doExecuteGetFaxFeed().ConfigureAwait(false);
        }

        private async Task<BrFaxFeed> doExecuteGetFaxFeed()
        {
            try
            {
                int sessionId = getSessionIdOrException();
                // The same index URL with session_id is read here with GET and written by
                // doExecuteUpdateFaxFeed with PUT.
                Uri url = URL_FAX_RX_INDEX;
                url = BrTool.Set(url, "session_id", sessionId.ToString());
                using (BrHttpResponse resp = await this.ExecuteGet(this.faxFactory, url).ConfigureAwait(false))
                {
                    using (Stream body = resp.ResponseStream)
                    {
                        return BrXmlRootElement.Parse<BrFaxFeed>(body);
                    }
                }
            }
            catch (WebException ex)
            {
                throw CreatePhoenixIOException(ex, "ExecuteGet failed=");
            }
            catch (ArgumentException ex)
            {
                throw new BrPhoenixIOException("maybe wrong response format", ex);
            }
        }

        public async Task<BrResponses> ExecuteUpdateFaxFeed(BrFaxFeed feed)
        {
            DispatchWhenFetchIntervalComming();
            return await doExecuteUpdateFaxFeed(feed).ConfigureAwait(false);
        }

        private async Task<BrResponses> doExecuteUpdateFaxFeed(BrFaxFeed feed)
        {
            try
            {
                int sessionId = getSessionIdOrException();
                Uri url = URL_FAX_RX_INDEX;
                url = BrTool.Set(url, "session_id", sessionId.ToString());
                // The feed is serialized as XML with root element "feed". The reply is returned as
                // parsed BrResponses without any status check here.
                BrXmlHttpContent content = BrXmlHttpContent.Create<BrFaxFeed>(BrFaxFeed.NAMESPACE_DICTIONARY, "feed", feed);
                using (BrHttpResponse resp = await this.ExecutePut(this.responsesFactory, url, content).ConfigureAwait(false))
                {
                    using (Stream body = resp.ResponseStream)
                    {
                        return BrXmlRootElement.Parse<BrResponses>(body);
                    }
                }
            }
            catch (WebException ex)
            {
                throw CreatePhoenixIOException(ex, "ExecutePut failed=");
            }
            catch (ArgumentException ex)
            {
                throw new BrPhoenixIOException("maybe wrong response format", ex);
            }
        }

        public async Task ExecuteGetFaxImage(Stream os, BrFaxEntry entry)
        {
            DispatchWhenFetchIntervalComming();
            await doExecuteGetFaxImage(os, entry).ConfigureAwait(false);
        }

        private async Task doExecuteGetFaxImage(Stream os, BrFaxEntry entry)
        {
            // These checks sit outside the try, so the caller gets a plain ArgumentException
            // rather than the BrPhoenixIOException that the catch below would produce.
            if (os == null || entry == null)
                throw new ArgumentException("args=null");
            string imageId = entry.getImageId();
            if (imageId == null)
                throw new BrPhoenixIOException("FaxEntry#getImageId()=null");
            try
            {
                int sessionId = getSessionIdOrException();
                Uri url = URL_FAX_RX_IMAGES;
                url = BrTool.Set(url, "session_id", sessionId.ToString());
                url = BrTool.Set(url, "image_id", imageId);
                using (BrHttpResponse resp = await this.ExecuteGet(this.faxFactory, url).ConfigureAwait(false))
                {
                    string contentType = resp.ContentType;
                    // The type must equal image/tiff exactly, ignoring case. A header such as
                    // "image/tiff; name=a.tif" is rejected, and so is a missing one.
                    if (contentType == null || !contentType.Equals("image/tiff", StringComparison.OrdinalIgnoreCase))
                        throw new BrPhoenixIOException("wrong content type=" + (contentType == null ? "null" : contentType));
                    using (Stream body = resp.ResponseStream)
                    {
                        // Copies in 10240-byte chunks and flushes os after each write. os is not
                        // closed here; the caller owns it.
                        int bufferSize = 10240;
                        byte[] buffer = new byte[bufferSize];
                        int readLen = 0;
                        while ((readLen = body.Read(buffer, 0, bufferSize)) > 0)
                        {
                            os.Write(buffer, 0, readLen);
                            os.Flush();
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                throw CreatePhoenixIOException(ex, "ExecuteGet failed=");
            }
            catch (ArgumentException ex)
            {
                throw new BrPhoenixIOException("maybe wrong response format", ex);
            }
        }

        public async Task<BrVcards> ExecuteGetPhoneBook(BrPhoneBookType phoneBookType)
        {
            DispatchWhenFetchIntervalComming();
            return await doExecuteGetPhoneBook(phoneBookType).ConfigureAwait(false);
        }

        private async Task<BrVcards> doExecuteGetPhoneBook(BrPhoneBookType phoneBookType)
        {
            try
            {
                int sessionId = getSessionIdOrException();
                BrPhoneBook phoneBook = BrPhoneBook.PhoneBooks[phoneBookType];

                // Group books are read from address_book/groups and all others from
                // address_book/dials. The type and name query values are added only when the book
                // defines them.
                Uri url = phoneBook.isGroup() ? URL_PB_GROUPS : URL_PB_DIALS;
                url = BrTool.Set(url, "session_id", sessionId.ToString());
                if (phoneBook.getType() != null)
                    url = BrTool.Set(url, "type", phoneBook.getType());
                if (phoneBook.getName() != null)
                    url = BrTool.Set(url, "name", phoneBook.getName());
                using (BrHttpResponse resp = await this.ExecuteGet(this.vcardFactory, url).ConfigureAwait(false))
                {
                    using (Stream body = resp.ResponseStream)
                    {
                        BrVcards vcards = BrXmlRootElement.Parse<BrVcards>(body);
                        // The book type is stored on the result, and the add, update and delete
                        // calls later pick their URL from it.
                        vcards.setPhoneBookType(phoneBookType);
                        return vcards;
                    }
                }
            }
            catch (WebException ex)
            {
                throw CreatePhoenixIOException(ex, "ExecuteGet failed=");
            }
            catch (ArgumentException ex)
            {
                throw new BrPhoenixIOException("maybe wrong response format", ex);
            }
        }

        public async Task<BrResponses> ExecuteAddPhoneBook(BrVcards vcards)
        {
            DispatchWhenFetchIntervalComming();
            return await doExecuteAddPhoneBook(vcards).ConfigureAwait(false);
        }

        private async Task<BrResponses> doExecuteAddPhoneBook(BrVcards vcards)
        {
            // An absent or empty list returns an empty BrResponses without any request or session
            // lookup.
            if (vcards.getVcard() == null || vcards.getVcard().Count == 0)
                return new BrResponses();
            try
            {
                int sessionId = getSessionIdOrException();
                BrPhoneBook phoneBook = BrPhoneBook.PhoneBooks[vcards.getPhoneBookType()];
                Uri url = phoneBook.isGroup() ? URL_PB_GROUPS : URL_PB_DIALS;
                url = BrTool.Set(url, "session_id", sessionId.ToString());
                if (phoneBook.getType() != null)
                    url = BrTool.Set(url, "type", phoneBook.getType());
                if (phoneBook.getName() != null)
                    url = BrTool.Set(url, "name", phoneBook.getName());
                url = BrTool.Set(url, "mode", PB_MODE_STRICT);
                BrXmlHttpContent content = BrXmlHttpContent.Create<BrVcards>(BrVcards.NAMESPACE_DICTIONARY, "vcards", vcards);
                using (BrHttpResponse resp = await this.ExecutePost(this.responsesFactory, url, content).ConfigureAwait(false))
                {
                    using (Stream body = resp.ResponseStream)
                    {
                        BrResponses responses = BrXmlRootElement.Parse<BrResponses>(body);
                        // Ids are copied back only when the overall status is 100; other statuses
                        // return the responses and leave the vcards unchanged.
                        if (responses.getStatus() == 100)
                            updateVcardIds(vcards.getVcard(), responses.getResponse());
                        return responses;
                    }
                }
            }
            catch (WebException ex)
            {
                throw CreatePhoenixIOException(ex, "ExecutePost failed=");
            }
            catch (ArgumentException ex)
            {
                throw new BrPhoenixIOException("maybe wrong response format", ex);
            }
        }

        /// <summary>
        /// Pairs responses with vcards by position, so the counts must match. Example: vcards [a,
        /// b, c] with responses [success id 12, failure, success id -1] set only a's id, to 12; b
        /// and c keep theirs.
        /// </summary>
        private void updateVcardIds(List<BrVcard> vcard, List<BrResponse> response)
        {
            if (vcard == null || response == null)
                throw new BrPhoenixIOException("Execute result vcard or response =null");
            if (vcard.Count != response.Count)
                throw new BrPhoenixIOException("Execute result vcard.size(" + vcard.Count + " != response.size(" + response.Count + ")");
            for (int index = 0; index < vcard.Count; ++index)
            {
                BrResponse brResponse = response[index];
                if (brResponse.isSuccess())
                {
                    int retId = brResponse.getId();
                    if (retId != -1)
                        vcard[index].setId(retId);
                }
            }
        }

        public async Task<BrResponses> ExecuteUpdatePhoneBook(BrVcards vcards)
        {
            DispatchWhenFetchIntervalComming();
            return await doExecuteUpdatePhoneBook(vcards).ConfigureAwait(false);
        }

        private async Task<BrResponses> doExecuteUpdatePhoneBook(BrVcards vcards)
        {
            if (vcards.getVcard() == null || vcards.getVcard().Count == 0)
                return new BrResponses();
            try
            {
                int sessionId = getSessionIdOrException();
                BrPhoneBook phoneBook = BrPhoneBook.PhoneBooks[vcards.getPhoneBookType()];
                Uri url = phoneBook.isGroup() ? URL_PB_GROUPS : URL_PB_DIALS;
                url = BrTool.Set(url, "session_id", sessionId.ToString());
                if (phoneBook.getType() != null)
                    url = BrTool.Set(url, "type", phoneBook.getType());
                if (phoneBook.getName() != null)
                    url = BrTool.Set(url, "name", phoneBook.getName());
                url = BrTool.Set(url, "mode", PB_MODE_STRICT);
                BrXmlHttpContent content = BrXmlHttpContent.Create<BrVcards>(BrVcards.NAMESPACE_DICTIONARY, "vcards", vcards);
                // Uses the same URL and mode as doExecuteAddPhoneBook but sends PUT, and returned
                // ids are not copied back.
                using (BrHttpResponse resp = await this.ExecutePut(this.responsesFactory, url, content).ConfigureAwait(false))
                {
                    using (Stream body = resp.ResponseStream)
                    {
                        return BrXmlRootElement.Parse<BrResponses>(body);
                    }
                }
            }
            catch (WebException ex)
            {
                throw CreatePhoenixIOException(ex, "ExecutePut failed=");
            }
            catch (ArgumentException ex)
            {
                throw new BrPhoenixIOException("maybe wrong response format", ex);
            }
        }

        public async Task<BrResponses> ExecuteDeletePhoneBook(BrVcards vcards)
        {
            DispatchWhenFetchIntervalComming();
            return await doExecuteDeletePhoneBook(vcards).ConfigureAwait(false);
        }

        private async Task<BrResponses> doExecuteDeletePhoneBook(BrVcards vcards)
        {
            if (vcards.getVcard() == null || vcards.getVcard().Count == 0)
                return new BrResponses();
            try
            {
                int sessionId = getSessionIdOrException();
                BrPhoneBook phoneBook = BrPhoneBook.PhoneBooks[vcards.getPhoneBookType()];
                Uri url = phoneBook.isGroup() ? URL_PB_GROUPS : URL_PB_DIALS;
                url = BrTool.Set(url, "session_id", sessionId.ToString());
                if (phoneBook.getType() != null)
                    url = BrTool.Set(url, "type", phoneBook.getType());
                if (phoneBook.getName() != null)
                    url = BrTool.Set(url, "name", phoneBook.getName());
                url = BrTool.Set(url, "mode", PB_MODE_STRICT);
                BrXmlHttpContent content = BrXmlHttpContent.Create<BrVcards>(BrVcards.NAMESPACE_DICTIONARY, "vcards", vcards);
                // The vcards go in the DELETE body, and the parsed replies are returned without
                // changing the vcards.
                using (BrHttpResponse resp = await this.ExecuteDelete(this.responsesFactory, url, content).ConfigureAwait(false))
                {
                    using (Stream body = resp.ResponseStream)
                    {
                        return BrXmlRootElement.Parse<BrResponses>(body);
                    }
                }
            }
            catch (WebException ex)
            {
                throw CreatePhoenixIOException(ex, "ExecuteDelete failed=");
            }
            catch (ArgumentException ex)
            {
                throw new BrPhoenixIOException("maybe wrong response format", ex);
            }
        }

        public async Task<bool> ExecuteSetMib(string content)
        {
            DispatchWhenFetchIntervalComming();
            return await doExecuteSetMib(content).ConfigureAwait(false);
        }

        /// <summary>
        /// Posts the JSON string to /mib without a session_id. Returns true only when the reply
        /// holds a "response" list in which every entry has a "status" that parses to 0; an empty
        /// list also gives true. Example: [{"status":"0"},{"status":"1"}] counts 1 of 2 and gives
        /// false, and an entry without status is never counted. Any exception, including network
        /// and JSON errors, gives false.
        /// </summary>
        private async Task<bool> doExecuteSetMib(string content)
        {
            try
            {
                Uri url = URL_SET_MIB;
                StringContent stringContent = new StringContent(content, Encoding.UTF8, "application/json");
                using (BrHttpResponse resp = await this.ExecutePost(this.responsesFactory, url, stringContent).ConfigureAwait(false))
                {
                    using (StreamReader reader = new StreamReader(resp.ResponseStream))
                    {
                        string responseBody = reader.ReadToEnd();
                        if (responseBody == string.Empty)
                            return false;
                        Dictionary<string, List<Dictionary<string, string>>> dictionary = JsonConvert.DeserializeObject<Dictionary<string, List<Dictionary<string, string>>>>(responseBody);
                        if (!dictionary.ContainsKey("response"))
                        {
                            return false;
                        }
                        int num = 0;
                        List<Dictionary<string, string>> list = dictionary["response"];
                        foreach (Dictionary<string, string> item in list)
                        {
                            if (item.ContainsKey("status"))
                            {
                                int result;
                                bool flag = int.TryParse(item["status"], out result);
                                if (flag && result == 0)
                                {
                                    num++;
                                }
                            }
                        }
                        return list.Count == num;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the HTTP status when the exception carries an HTTP response; otherwise it reports
        /// 404 with a no-response message. Example: a 503 reply to a GET gives "ExecuteGet
        /// failed=503" with error code 503.
        /// </summary>
        private static BrPhoenixIOException CreatePhoenixIOException(WebException webException, string errorMessageBase)
        {
            int statusCodeValue;
            string errorMessage;
            
            if (webException.Response is HttpWebResponse httpResponse)
            {
                statusCodeValue = (int)httpResponse.StatusCode;
                errorMessage = errorMessageBase + statusCodeValue.ToString();
            }
            else
            {
                statusCodeValue = 404;
                errorMessage = errorMessageBase + "No respose from Server";
            }
            return new BrPhoenixIOException(errorMessage, webException, statusCodeValue);
        }
    }
}
