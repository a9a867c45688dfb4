/*
 * Pairs an application information object with a display order number stored as a string.
 */
using Norvirex.AppDevKit.UpdateCheck.Models.Applications;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.Common
{
    /// <summary>
    /// アプリケーション情報に表示順番号を足したクラス
    /// </summary>
    class ApplicationsInformationWithOrderNumber
    {
        public ApplicationsInformationWithOrderNumber( ApplicationsInformation info, int orderNumber )
        {
            // The order is offset by 100, so order 5 becomes "105"; the firmware counterpart
            // stores the raw number instead.
            OrderNumber = ( 100 + orderNumber ).ToString();
            ApplicationsInformation = info;
        }
        public ApplicationsInformation ApplicationsInformation { get; }
        public string OrderNumber { get; }
    }
}
