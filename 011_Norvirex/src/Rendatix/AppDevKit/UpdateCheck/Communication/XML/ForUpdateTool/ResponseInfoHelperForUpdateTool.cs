/*
 * Parses an XML string from the Update Tool into a ResponseInfo via XMLManager.
 */
using Rendatix.AppDevKit.UpdateCheck.Communication.XML.Utility;

namespace Rendatix.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
    /// <summary>
    /// String型→ResponseInfoの変換用クラス
    /// </summary>
    internal static class ResponseInfoHelperForUpdateTool
    {
        /// <summary>
        /// ResponseInfo型へ変換
        /// </summary>
        /// <param name="xmlString"></param>
        /// <returns></returns>
        public static ResponseInfo ToResponseInfo(this string xmlString)
        {
            // If Deserialize returns null or an object of another type, the as cast gives null and
            // an empty ResponseInfo is returned in its place.
            return new XMLManager().Deserialize(xmlString, typeof(ResponseInfo)) as ResponseInfo ?? new ResponseInfo();

        }

    }

}
