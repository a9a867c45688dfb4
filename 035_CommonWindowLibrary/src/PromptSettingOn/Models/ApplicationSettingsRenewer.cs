/*
 * Rewrites the stored settings, keeping the current frequency and setting the latest finish time
 * to now.
 */
using CommonLibrary.Models._ApplicationSettings;
using CommonLibrary.Models._ApplicationSettings._Registry;
using System;

namespace PromptSettingOn.Models
{
    public class ApplicationSettingsRenewer
    {
        public void Renew()
        {
            var register = new ApplicationSettingsRegistry();
            var currentSetting = register.Get();
            // DateTime.Now is local time, so the stored value follows the machine's time zone.
            var latestdFinishTime = DateTime.Now;
            var newSetting = new ApplicationSettings(currentSetting.Frequency,
                                                     latestdFinishTime);
            register.Set(newSetting);

        }
    }
}
