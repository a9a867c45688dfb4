using System.Globalization;
using System.Reflection;
using System.Threading;
using Xunit;

namespace TwDsUi.Tests
{
    /// <summary>
    /// Lang:&lt;id&gt; sets the UI culture (App.SetCurrentCulture) and the help file
    /// (CUiLang.MakeHelpFilename); the culture picks the resource class (CUiLang.GetResource).
    /// </summary>
    public class LanguageTests
    {
        private static object ResourceFor(int lcid)
        {
            var saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(lcid);
                return CUiLang.GetResource();
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }

        [Fact]
        public void LangOption_PicksResourceClassAndHelpFile()
        {
            // Croatian as the driver sends it (BRLANG_HRV = 1050).
            Assert.IsType<Properties.Resources_Croatian>(ResourceFor(TwDsUiSample.TwUiIfDefines.BRLANG_HRV));
            Assert.EndsWith("TwHelpHRV.chm", CUiLang.MakeHelpFilename(TwDsUiSample.TwUiIfDefines.BRLANG_HRV));

            Assert.IsType<Properties.Resources_French>(ResourceFor(1036));
            Assert.EndsWith("TwHelpFRE.chm", CUiLang.MakeHelpFilename(1036));

            // Unlisted languages fall back: English texts, ENG help.
            Assert.IsType<Properties.Resources_English>(ResourceFor(1049 + 1000));
            Assert.EndsWith("TwHelpENG.chm", CUiLang.MakeHelpFilename(9999));

            // Norwegian has no texts in the product: it gets the English class.
            Assert.IsType<Properties.Resources_English>(ResourceFor(0x0014));
        }

        [Fact]
        public void EveryLanguageResourceLoads_AndAnUnknownKeyShowsItsName()
        {
            // A language without texts of its own: its resource name holds the English ones.
            Assert.Equal("2 sided", Properties.Resources_English.BASIC_2SIDED);
            Assert.Equal("2 sided", Properties.Resources_Japanese.BASIC_2SIDED);
            Assert.Equal("2 sided", Properties.Resources_Serbian.BASIC_2SIDED);
            Assert.Equal("Two-sided scan cannot be done because you use an envelope, sheet protector, pressure proof paper, thick paper and so on.\n\nDo you scan a document in the simplex state or do you stop the scan (POWER switch OFF)?",
                Properties.Resources_English.IDP_MB_BOTHDOC);
            Assert.Equal("Advanced<<", Properties.Resources_English.BTN_ADVSETTING);

            Assert.Equal("No message:NO_SUCH_KEY", ResourceLoader.Load("NO_SUCH_KEY"));
            Assert.Equal("Document", ResourceLoader.Load("PRESET_DOCUMENT"));
        }

        [Fact]
        public void KeyWithoutTextInTheLanguage_ShowsTheEnglishText()
        {
            // ResourceLoader as a Lang:1046 (Brazilian Portuguese) start leaves it.
            var field = typeof(ResourceLoader).GetField("resource", BindingFlags.NonPublic | BindingFlags.Static);
            ResourceLoader.Load("PRESET_DOCUMENT");
            var saved = field.GetValue(null);
            try
            {
                field.SetValue(null, ResourceFor(TwDsUiSample.TwUiIfDefines.BRLANG_PTB));
                Assert.Equal("Tamanho do documento", ResourceLoader.Load("BASIC_DOCUMENTSIZE"));
                Assert.Equal("Document", ResourceLoader.Load("PRESET_DOCUMENT"));
            }
            finally
            {
                field.SetValue(null, saved);
            }
        }
    }
}
