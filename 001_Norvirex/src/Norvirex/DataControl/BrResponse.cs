/*
 * Represents one result of a request as a location and a numeric status, both serialized as
 * elements. isSuccess treats only status 100 as success, and the constants below list the codes a
 * status may hold, grouped by hundreds.
 */
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrResponse : BrXmlBase
    {
        [XmlElement("location")]
        public int location { get; set; }

        [XmlElement("status")]
        public int status { get; set; }

        public BrResponse()
        {
        }

        public BrResponse(int status)
        {
            this.status = status;
        }

        public BrResponse(int location, int status)
        {
            this.location = location;
            this.status = status;
        }

        public int getStatus()
        {
            return this.status;
        }

        /// <summary>
        /// Returns the location element, not a separate id.
        /// </summary>
        public int getId()
        {
            return this.location;
        }

        public bool isSuccess()
        {
            if (this.status != STATUS_SUCCESS)
            {
                return false;
            }
            return true;
        }

        public const int STATUS_SUCCESS = 100;

        /// <summary>
        /// One instance, with location 0, is shared by every caller, so changing its fields affects
        /// all of them.
        /// </summary>
        public static BrResponse RESPONSE_SUCCESS = new BrResponse(STATUS_SUCCESS);

        public const int STATUS_ERR_RQPARAMS = 200;

        public const int STATUS_ERR_RQPARAMS_ENOUGH_PARAMS = 210;

        public const int STATUS_ERR_RQBODY_BAD = 300;

        public const int STATUS_ERR_RQBODY_NOTFOUND = 310;

        public const int STATUS_ERR_RQBODY_ANALYZE = 320;

        public const int STATUS_ERR_FIELD = 400;

        public const int STATUS_ERR_FIELD_ENOUGH_PARAMS = 410;

        public const int STATUS_ERR_OUT_OF_MEMORY = 510;

        public const int STATUS_ERR_PERMISSION_DENIED = 520;

        public const int STATUS_ERR_UNKNOWN = 900;
    }
}
