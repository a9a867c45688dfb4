/*
 * Maps the root responses element, holding an overall status and a list of per-item BrResponse
 * results. isSuccess requires the base check, the overall status and every item to equal 100.
 * getFirstError and getFirstResponse scan the same list to report the first item that departs from
 * success. NAMESPACE_DICTIONARY supplies the ba prefix for serialization.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    [XmlRoot("responses")]
    public class BrResponses : BrXmlRootElement
    {
        [XmlElement("status")]
        public int status { get; set; }

        [XmlElement("response")]
        public List<BrResponse> response { get; set; }

        public override bool isSuccess()
        {
            if (!base.isSuccess())
            {
                return false;
            }
            if (this.status != BrResponse.STATUS_SUCCESS)
            {
                return false;
            }
            // An empty list counts as success; a null list makes the foreach throw
            // NullReferenceException.
            foreach (BrResponse brResponse in this.response)
            {
                if (brResponse.getStatus() != BrResponse.STATUS_SUCCESS)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A non-100 overall status wins; otherwise the first item whose status differs from
        /// trueStatus is returned. Example: overall 100 with items 100 and 310, and trueStatus 100,
        /// gives 310.
        /// </summary>
        public int getFirstError(int trueStatus)
        {
            if (this.status != BrResponse.STATUS_SUCCESS)
            {
                return this.status;
            }
            foreach (BrResponse brResponse in this.response)
            {
                if (brResponse.getStatus() != trueStatus)
                {
                    return brResponse.getStatus();
                }
            }
            return trueStatus;
        }

        /// <summary>
        /// Unlike getFirstError, the overall status is not consulted, and items are always judged
        /// against 100.
        /// </summary>
        public BrResponse getFirstResponse(BrResponse defaultResponseWhenNoErr)
        {
            foreach (BrResponse brResponse in this.response)
            {
                if (brResponse.getStatus() != BrResponse.STATUS_SUCCESS)
                {
                    return brResponse;
                }
            }
            return defaultResponseWhenNoErr;
        }

        public List<BrResponse> getResponse()
        {
            return this.response;
        }

        public int getStatus()
        {
            return this.status;
        }

        public BrResponses()
        {
        }

        public const string ELEMENT_NAME = "responses";

        /// <summary>
        /// Maps the ba prefix to the address-book namespace; the empty pair keeps XmlSerializer
        /// from adding its default xsi and xsd declarations.
        /// </summary>
        public static XmlSerializerNamespaces NAMESPACE_DICTIONARY = new XmlSerializerNamespaces(new XmlQualifiedName[]
        {
            new XmlQualifiedName("ba", "http://schemas.rendatix.info/mfc/controller/phx/2013/04/addressbookschemakeywords"),
            new XmlQualifiedName("", "")
        });
    }
}
