/*
 * Turns a ResponseInfo XML string into a ResponseInfoForAppliUpdateFile by delegating to
 * XMLHelper.ToDeserialize.
 */
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Utility;
using System.Xml.Serialization;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateFile.ForApplication
{
    public static class ResponseInfoHelperForApplication
    {
        public static ResponseInfoForAppliUpdateFile ToResponseInfoForAppliUpdateFile( this string xmlString )
        {
            return XMLHelper.ToDeserialize<ResponseInfoForAppliUpdateFile>( xmlString );
        }
    }
}
