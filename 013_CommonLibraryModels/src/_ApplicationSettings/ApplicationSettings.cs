using System;

namespace CommonLibrary.Models._ApplicationSettings
{
	/// <summary>
	/// The update check frequency (None: notification off) and when it was last set or prompted.
	/// </summary>
	public class ApplicationSettings
	{
		public ApplicationSettings(FrequencyCheckUpdate frequency, DateTime latestFinishTime)
		{
			Frequency = frequency;
			LatestFinishTime = latestFinishTime;
		}

		public FrequencyCheckUpdate Frequency { get; }

		public DateTime LatestFinishTime { get; }
	}
}
