using System;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    ///     FaxEntry.
    /// </summary>
    public class BrFaxEntry : BrXmlBase
    {
        /// <summary>
        /// Id
        /// the id that is stored into database with PCFax or MFC-L880DW
        /// </summary>
        [XmlElement("id")]
        public string id { get; set; }

        /// <summary>
        /// CallerId
        /// it has a value when the fax is received.
        /// it has a number, and when it can not be got it is 'anonymous'
        /// It has a value only "Print" type when the fax is sent,
        /// </summary>
        [XmlElement("title")]
        public string callerId { get; set; }

        /// <summary>
        /// UpdatedTime
        /// the received time when Memory Receive
        /// </summary>
        [XmlElement("updated")]
        public string updatedTime { get; set; }

        /// <summary>
        /// ImageId
        /// the imageId that is assigned from datacontrol
        /// </summary>
        [XmlElement("imageId", Namespace = W3_RENDATIX_ACTUAL_KEY)]
        public string imageId { get; set; }

        /// <summary>
        ///    total pages 
        /// </summary>
        [XmlElement("totalPages", Namespace = W3_RENDATIX_ACTUAL_KEY)]
        public int totalPages { get; set; }

        /// <summary>
        ///    Memory Receive Mode
        /// </summary>
        [XmlElement("MemoryReceiveMode", Namespace = W3_RENDATIX_ACTUAL_KEY)]
        public string receiveMode { get; set; }

        /// <summary>
        ///    isRead
        /// </summary>
        [XmlElement("isRead", Namespace = W3_RENDATIX_ACTUAL_KEY)]
        public string isReadString { get; set; }

        /// <summary>
        /// get read of fax entry.
        /// </summary>
        /// <returns>the read state</returns>
        public BrFaxIsRead getRead()
        {
            // An isRead string that is null or not in the table becomes UNKNOWN instead of
            // throwing.
            return BrTool.GetEnumFromString<BrFaxIsRead>(isReadString, BrEnumDictionaries.FaxIsReadTable, BrFaxIsRead.UNKNOWN);
        }

        /// <summary>
        /// set Fax IsRead
        /// </summary>
        /// <param name="read">BrFaxIsRead</param>
        /// <returns>a working object of this instance.</returns>
        public BrFaxEntry setRead(BrFaxIsRead read)
        {
            // Throws KeyNotFoundException if this value has no entry in FaxIsReadTable.
            isReadString = BrEnumDictionaries.FaxIsReadTable[read];
            return this;
        }

        /// <summary>
        /// get FaxMemoryReceiveMode
        /// </summary>
        /// <returns></returns>
        public BrFaxMemoryReceiveMode getFaxMemoryReceiveMode()
        {
            // A missing or empty MemoryReceiveMode is read as Print; an unrecognised non-empty
            // value throws.
            if (!string.IsNullOrEmpty(receiveMode))
            {
                return BrTool.GetEnumFromString<BrFaxMemoryReceiveMode>(receiveMode, BrEnumDictionaries.FaxMemoryReceiveModeTable);
            }
            else
            {
                return BrFaxMemoryReceiveMode.Print;
            }
        }

        /// <summary>
        /// get Id
        /// </summary>
        /// <returns></returns>
        public string getId()
        {
            return this.id;
        }

        /// <summary>
        ///     get callerId.
        /// </summary>
        /// <returns>callerId</returns>
        public string getCallerId()
        {
            return this.callerId;
        }

        /// <summary>
        ///     set callerId.
        /// </summary>
        /// <param name="callerId">callerId.</param>
        public void setCallerId(string callerId)
        {
            this.callerId = callerId;
        }


        /// <summary>
        /// get updatedTime
        /// </summary>
        /// <returns></returns>
        public DateTime? getUpdatedTime()
        {
            // Returns null both when the element is absent and when the time cannot be parsed.
            if (updatedTime != null)
            {
                try
                {
                    return BrDateTimeUtility.ParseToValidDateTime(this.updatedTime);
                }
                catch (FormatException e)
                {
                    string str = e.Message; // avoid vs-compiler warning
                }
            }
            return null;
        }

        /// <summary>
        ///     set updatedTime.
        /// </summary>
        /// <param name="updatedTime"> updatedTime. </param>
        /// <returns>a working object of this instance.</returns>
        public BrFaxEntry setUpdatedTime(DateTime updatedTime)
        {
            // "zzzzz" writes the offset as "+hh:mm", which gives a string that
            // ParseToValidDateTime can read back.
            this.updatedTime = updatedTime.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'sszzzzz");
            return this;
        }

        /// <summary>
        /// get imageId
        /// </summary>
        /// <returns></returns>
        public string getImageId()
        {
            return this.imageId;
        }

        /// <summary>
        ///     set imageId.
        /// </summary>
        /// <param name="imageId">imageid.</param>
        /// <returns>a working object of this instance.</returns>
        public BrFaxEntry setImageId(string imageId)
        {
            this.imageId = imageId;
            return this;
        }

        /// <summary>
        /// get total Pages
        /// </summary>
        /// <returns></returns>
        public int getTotalPages()
        {
            return this.totalPages;
        }

        /// <summary>
        ///     set Pages in the fax.
        /// </summary>
        /// <param name="totalPages">total pages</param>
        /// <returns>a working object of this instance.</returns>
        public BrFaxEntry setTotalPages(int totalPages)
        {
            this.totalPages = totalPages;
            return this;
        }
        /// <summary>
        /// convert to BrJsonObject
        /// </summary>
        /// <returns></returns>
        public BrJsonObject toJsonObject()
        {
            BrJsonObject json = new BrJsonObject();
            // Keys are fixed; BrJsonObject.put throws on duplicate keys, so each may be written
            // once only.
            json.put("Id", getId() );
            json.put("CallerId", getCallerId() );
            json.put("UpdatedTime", getUpdatedTime());
            json.put("ImageId", getImageId() );
            json.put("TotalPages", getTotalPages() );
            return json;
        }
    }
}
