/*
 * Tests three helpers from the common models library against real inputs. Command-line switches
 * become operation types plus an optional process number. An observable fires once a given process
 * has exited. A language file is read into a culture, which is then handed to the message
 * resources. The tests share no state. The language test writes its file next to the test
 * binaries, then removes it and resets the resource culture in a finally block.
 */
using CommonLibrary.Models._CommandLine;
using CommonLibrary.Models._LangID;
using CommonLibrary.Models._MonitorService;
using MessageLibrary._Language;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using Xunit;

namespace CommonLibrary.Models.Tests
{
    public class CommonLibraryModelsTests
    {
        [Fact]
        public void CommandLine_ReadsSwitchesAndServiceProcessID()
        {
            // As the settings runner starts the tool: "/FromSettingCheckNow 4242".
            var getter = new CommandLineGetter(new[] { "/FromSettingCheckNow", "4242" });
            // Assert.Single shows that this switch maps to exactly one operation type, and the
            // number after it is read as the process ID.
            Assert.Equal(CommandLineOperationType.FromSettingCheckNow, Assert.Single(getter.Get()));
            Assert.Equal(4242, getter.GetProcessID());

            // Both programs' names of the language switch are seen; no number means no service to watch.
            var language = new CommandLineGetter(new[] { "/selectlang" });
            Assert.Contains(CommandLineOperationType.SelectLanguage, language.Get());
            Assert.Contains(CommandLineOperationType.DisplayLanguageSelectionDialog, language.Get());
            Assert.DoesNotContain(CommandLineOperationType.FromSetting, language.Get());
            Assert.Null(language.GetProcessID());
        }

        [Fact]
        public void MonitorService_SignalsWhenTheServiceProcessEnds()
        {
            // A real short-lived process gives a live ID to watch. It exits after about a second,
            // well inside the 20-second wait below.
            using (var service = Process.Start(new ProcessStartInfo("sleep", "1") { UseShellExecute = false }))
            using (var dead = new ManualResetEventSlim())
            {
                new MonitorService().MonitorServiceDeadAsObservable(service.Id).Subscribe(_ => dead.Set());
                // Checked straight after subscribing, while the process is still sleeping, so no
                // signal may have come yet.
                Assert.False(dead.IsSet);
                Assert.True(dead.Wait(TimeSpan.FromSeconds(20)));
                Assert.True(service.HasExited);
            }

            // A process that is already gone is reported at once.
            var gone = new MonitorService().MonitorServiceDeadAsObservable(int.MaxValue - 1).ToEnumerable().Count();
            Assert.Equal(1, gone);
        }

        [Fact]
        public void LanguageFile_GivesTheCultureThatTheMessagesUse()
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LangIDGetter.LanguageFileName);
            try
            {
                // A hex language ID on one line; the getter is expected to turn it into ja-JP.
                File.WriteAllText(file, "0x0411\r\n");
                var culture = new LangIDGetter().GetCulture();
                Assert.Equal("ja-JP", culture.Name);

                new ApplicationLanguageSetter().SetCulture(culture);
                Assert.Equal("ja-JP", MessageLibrary.Properties.Resources.Culture.Name);
                Assert.False(string.IsNullOrEmpty(MessageLibrary.Properties.Resources.EL1));

                // Content that is not a language ID makes the getter fall back to the current UI
                // culture instead of throwing.
                File.WriteAllText(file, "not a language");
                Assert.Equal(System.Globalization.CultureInfo.CurrentUICulture, new LangIDGetter().GetCulture());
            }
            finally
            {
                File.Delete(file);
                // Runs even when an assertion fails, so neither the file nor the culture set above
                // carries over into other tests.
                new ApplicationLanguageSetter().SetCulture(null);
            }
        }
    }
}
