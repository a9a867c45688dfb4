/*
 * Checks that the settings view model and ApplicationSettingsRenewer read and write the same
 * current-user store through ApplicationSettingsRegistry. Each test deletes the store first, so
 * defaults apply and values from other runs cannot leak in.
 */
using CommonLibrary.Models._ApplicationSettings;
using CommonLibrary.Models._ApplicationSettings._Registry;
using Microsoft.Win32;
using PromptSettingOn.Models;
using SoftwareUpdateNotificationSetting.ViewModels;
using System;
using Xunit;

namespace SoftwareUpdateNotificationSetting.Tests
{
    /// <summary>
    /// The settings tool (020) and the prompt (035) share one settings store.
    /// </summary>
    [Collection("registry")]
    public class SettingsStoreTests
    {
        private static void DeleteStore()
        {
            // KeyName is a full path beginning with HKEY_CURRENT_USER\; removing that prefix gives
            // the subkey path that Registry.CurrentUser expects. Passing false stops the delete
            // from throwing when no store exists yet.
            Registry.CurrentUser.DeleteSubKeyTree(ApplicationSettingsRegistry.KeyName.Substring("HKEY_CURRENT_USER\\".Length), false);
        }

        [Fact]
        public void SettingsTool_SavesFrequencyOnOK_AndTheNextStartReadsIt()
        {
            DeleteStore();
            var first = new SettingsUserControlViewModel();
            // With no store present, the frequency starts at None.
            Assert.Equal(FrequencyCheckUpdate.None, first.Frequency.Value);

            first.Frequency.Value = FrequencyCheckUpdate.ThreeMonths;
            // OK saves, then shuts the WPF application down, which is not there under Mono or in a test.
            Record.Exception(() => first.OKCommand.Execute());

            var next = new SettingsUserControlViewModel();
            Assert.Equal(FrequencyCheckUpdate.ThreeMonths, next.Frequency.Value);
            // Saving on OK also stamps LatestFinishTime with the current time, so the stamp must
            // be less than a minute old.
            var saved = new ApplicationSettingsRegistry().Get().LatestFinishTime;
            Assert.True(DateTime.Now - saved < TimeSpan.FromMinutes(1));

            // OK with the frequency unchanged writes nothing.
            new ApplicationSettingsRegistry().Set(new ApplicationSettings(FrequencyCheckUpdate.ThreeMonths, new DateTime(2020, 1, 2, 3, 4, 5)));
            // The store was just set to the same ThreeMonths frequency with a fixed older time, so
            // an unchanged LatestFinishTime shows that OK wrote nothing.
            Record.Exception(() => new SettingsUserControlViewModel().OKCommand.Execute());
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), new ApplicationSettingsRegistry().Get().LatestFinishTime);
        }

        [Fact]
        public void Prompt_RecordsItsTime_AndKeepsTheFrequency()
        {
            DeleteStore();
            new ApplicationSettingsRegistry().Set(new ApplicationSettings(FrequencyCheckUpdate.OneWeek, new DateTime(2020, 1, 2)));

            // Renew must refresh only the finish time; the OneWeek frequency set just before must
            // survive.
            new ApplicationSettingsRenewer().Renew();

            var settings = new ApplicationSettingsRegistry().Get();
            Assert.Equal(FrequencyCheckUpdate.OneWeek, settings.Frequency);
            Assert.True(DateTime.Now - settings.LatestFinishTime < TimeSpan.FromMinutes(1));
        }
    }
}
