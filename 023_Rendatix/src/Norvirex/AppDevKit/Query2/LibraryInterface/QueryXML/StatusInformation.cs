/*
 * Declares the XmlSerializer shape of a device status report: a DeviceStatusInformation root with
 * status code, message, a status type, a Supplies block, a SecureFunctionLock element and a
 * FormatVersion that defaults to "1.0". The status type, supply type and supply status type each
 * carry the same ID and String pair. Only the mapping lives here; no conversion code is part of
 * these classes.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    [XmlRoot(ElementName="StatusType")]
    public class StatusTypeXml { 

        [XmlElement(ElementName="ID")] 
        public string ID { get; set; } 
    
        [XmlElement(ElementName="String")] 
        public string String { get; set; } 
    }

    [XmlRoot(ElementName="SupplyType")]
    public class SupplyTypeXml { 
        [XmlElement(ElementName="ID")] 
        public string ID { get; set; } 
        [XmlElement(ElementName="String")] 
        public string String { get; set; } 
    }

    [XmlRoot(ElementName="SupplyStatusType")]
    public class SupplyStatusTypeXml { 
        [XmlElement(ElementName="ID")] 
        public string ID { get; set; } 
        [XmlElement(ElementName="String")] 
        public string String { get; set; } 
    }

    [XmlRoot(ElementName="SupplyStatus")]
    public class SupplyStatusXml { 
        [XmlElement(ElementName="SupplyType")] 
        public SupplyTypeXml SupplyType { get; set; } 
        [XmlElement(ElementName="CurrentNum")] 
        public string CurrentNum { get; set; } 
        [XmlElement(ElementName="MaxNum")] 
        public string MaxNum { get; set; } 
        [XmlElement(ElementName="SupplyStatusType")] 
        public SupplyStatusTypeXml SupplyStatusType { get; set; } 
    }


    [XmlRoot(ElementName="Supplies")]
    public class SuppliesXml { 
        /// <summary>
        /// With XmlElement on the list, each item is written as its own SupplyStatus element
        /// directly inside Supplies, with no extra wrapper. A null or empty list writes no
        /// SupplyStatus elements.
        /// </summary>
        [XmlElement(ElementName="SupplyStatus")] 
        public List<SupplyStatusXml> SupplyStatus { get; set; } 
    }

    [XmlRoot(ElementName="DeviceStatusInformation")]
    public class DeviceStatusInformationXml { 
        [XmlElement(ElementName="StatusCode")] 
        public string StatusCode { get; set; } 
        [XmlElement(ElementName="StatusMessage")] 
        public string StatusMessage { get; set; } 
        [XmlElement(ElementName="StatusType")] 
        public StatusTypeXml StatusType { get; set; } 
        [XmlElement(ElementName="Supplies")] 
        public SuppliesXml Supplies { get; set; } 
        [XmlElement(ElementName="SecureFunctionLock")]
        public SecureFunctionLockXml SecureFunctionLock { get; set; }
        [XmlElement(ElementName="FormatVersion")] 
        public string FormatVersion { get; set; } = "1.0";
    }
}
