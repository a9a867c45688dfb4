/*
 * Pairs firmware information with an order number that is kept as text.
 */
using System.Net.Http;
using Rendatix.AppDevKit.UpdateCheck.Models.Devices;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.Common
{
    class FirmwareInformationWithOrderNumber
    {

        public FirmwareInformationWithOrderNumber(FirmwareInformation info, int orderNumber)
        {
            this.FirmwareInformation = info;
            // Unlike the application counterpart, no offset is added here, so 3 becomes "3".
            this.OrderNumber = orderNumber.ToString();
        }

        public FirmwareInformation FirmwareInformation { get; }

        public string OrderNumber { get; }
    }
}
