namespace Norvirex.Environment
{
	/// <summary>
	/// Region info of the desktop machine. The results are cached after the first call.
	/// </summary>
	public class DesktopBrRegionInfo : IBrRegionInfo
	{
		internal static bool? inJapan;
		internal static bool? inEastAsia;

		/// <summary>
		/// Returns true if the current region is Japan.
		/// </summary>
		public bool InJapan()
		{
			// The first answer is cached in a static field shared by all instances, so a region
			// change after the first call is never seen. On lookup failure the empty string gives
			// false, and that false is cached too.
			inJapan = inJapan ?? BrRegionInfoUtil.GetCurrentRegionTwoLetterISORegionName().ToUpper().Equals("JP");
			return inJapan.Value;
		}

		/// <summary>
		/// Returns true if the current region is in East Asia (CN, HK, TW, KR, and JP if includeJapan is true).
		/// </summary>
		/// <param name="includeJapan">true to treat Japan as East Asia.</param>
		public bool InEastAsia(bool includeJapan = true)
		{
			// The cached value excludes JP on purpose, so includeJapan can still be applied per
			// call without recomputing.
			if(!inEastAsia.HasValue) {
				string region = BrRegionInfoUtil.GetCurrentRegionTwoLetterISORegionName().ToUpper();
				inEastAsia = region.Equals("CN") || region.Equals("HK") || region.Equals("TW") || region.Equals("KR");
			}
			// With includeJapan true, a JP region returns true even though inEastAsia holds false.
			return inEastAsia.Value || (includeJapan && InJapan());
		}
	}
}
