/*
 * Pairs an application information object with an order number that is kept as text.
 */
using System.Net.Http;
using Rendatix.AppDevKit.UpdateCheck.Models.Applications;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.Common
{
    /// <summary>
    /// 名称、仕様と共にアプリケーション情報（アプリID、バージョン情報）を持つクラス。
    /// </summary>
    class ApplicationsInformationWithOrderNumber
    {
        public ApplicationsInformationWithOrderNumber(ApplicationsInformation info, int orderNumber)
        {
            // The number is offset by 100 before conversion, so an orderNumber of 3 becomes "103".
            this.OrderNumber = (orderNumber + 100).ToString();
            this.ApplicationsInformation = info;
        }

        public ApplicationsInformation ApplicationsInformation { get; }

        public string OrderNumber { get; }
    }

}
