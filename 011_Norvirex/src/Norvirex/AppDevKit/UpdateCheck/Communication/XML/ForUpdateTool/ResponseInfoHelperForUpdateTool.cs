/*
 * Deserializes reply XML into a ResponseInfo, returning an empty ResponseInfo whenever XMLManager
 * yields null or another type.
 */
using Norvirex.AppDevKit.UpdateCheck.Communication.XML.Utility;

namespace Norvirex.AppDevKit.UpdateCheck.Communication.XML.ForUpdateTool
{
	internal static class ResponseInfoHelperForUpdateTool
	{
		public static ResponseInfo ToResponseInfo(this string xmlString)
		{
			return new XMLManager().Deserialize (xmlString, typeof(ResponseInfo)) as ResponseInfo ?? new ResponseInfo ();
		}
	}
}
