/*
 * Pairs a firmware information object with its display order number stored as a string.
 */
using Norvirex.AppDevKit.UpdateCheck.Models.Devices;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common
{
    /// <summary>
    /// FirmwareInformationに表示順番号を足したクラス
    /// </summary>
    class FirmwareInformationWithOrderNumber
    {
        public FirmwareInformationWithOrderNumber( FirmwareInformation info, int orderNumber )
        {
            FirmwareInformation = info;
            // Unlike the application variant, no offset is added, so order 3 gives "3".
            OrderNumber = orderNumber.ToString();
        }

        public FirmwareInformation FirmwareInformation { get; }
        public string OrderNumber { get; }
    }
}
