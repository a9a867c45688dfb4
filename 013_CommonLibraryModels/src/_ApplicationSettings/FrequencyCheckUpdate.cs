/*
 * Update-check frequencies whose values count days, with None set to zero.
 */
namespace CommonLibrary.Models._ApplicationSettings
{
	public enum FrequencyCheckUpdate
	{
		OneWeek = 7,
		OneMonth = 30,
		ThreeMonths = 90,
		SixMonths = 180,
		None = 0
	}
}
