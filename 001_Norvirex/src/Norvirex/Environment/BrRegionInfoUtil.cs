using System.Globalization;

namespace Norvirex.Environment
{
	/// <summary>
	/// Utility methods for the region info.
	/// </summary>
	public static class BrRegionInfoUtil
	{
		/// <summary>
		/// Gets the two letter ISO region name in upper case. Returns an empty string on failure.
		/// </summary>
		/// <param name="cultureInfo">The culture. The current region is used if null.</param>
		public static string GetCurrentRegionTwoLetterISORegionName(CultureInfo cultureInfo = null)
		{
			// Any exception, such as an unsupported or neutral culture, yields an empty string, so
			// callers comparing region codes simply get no match.
			try {
				// With a culture given, the region is built from its LCID rather than from the
				// current system region.
				var region = (cultureInfo == null) ? RegionInfo.CurrentRegion : new RegionInfo(cultureInfo.LCID);
				return region.TwoLetterISORegionName.ToUpper();
			}
			catch(System.Exception) {
				return string.Empty;
			}
		}
	}
}
