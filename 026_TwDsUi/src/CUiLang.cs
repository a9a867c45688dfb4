/*
 * Turns a numeric language id into language-specific assets. MakeHelpFilename maps the id passed
 * at startup to a three-letter code and builds the help file path beside the running assembly.
 * GetResource picks a generated resource object from the calling thread's UI culture id. The two
 * switches list the same ids, one in decimal and one in hex (1033 is 0x0409), so the culture App
 * sets from the Lang: option drives both, as long as GetResource runs on the thread whose culture
 * was set. Ids not listed fall back to English in both.
 */
using System.Linq;
using System.IO;
using System.Threading;
using System.Reflection;

namespace TwDsUi
{
    /// <summary>
    /// This class responds to some changes of World's Language Setting.
    /// </summary>
    public static class CUiLang
    {
        /// <summary>
        /// This method gets Language Name from the passed Language ID, and builds
        /// full path Help Filename wich should come with same folder of this assembly.
        /// </summary>
        /// <param name="LangId"></param>
        /// <returns></returns>
        public static string MakeHelpFilename(int LangId)
        {
            // Every branch of the switch overwrites this, including default, so the initial empty
            // value never reaches the file name.
            string strLang = "";

            // Matching is exact equality, so an id that is not listed takes the default even when
            // it is close to a listed value.
            switch (LangId)
            {
                case 1033:
                    strLang = "USA";
                    break;

                case 2057:
                    strLang = "ENG";
                    break;

                case 3084:
                    strLang = "FRC";
                    break;

                case 1036:
                    strLang = "FRE";
                    break;

                case 7:
                    strLang = "GER";
                    break;

                case 16:
                    strLang = "ITA";
                    break;

                case 10:
                    strLang = "SPA";
                    break;

                case 2070:
                    strLang = "POR";
                    break;

                case 1046:
                    strLang = "PTB";
                    break;

                case 19:
                    strLang = "DUT";
                    break;

                case 20:
                    strLang = "NOR";
                    break;

                case 29:
                    strLang = "SWE";
                    break;

                case 6:
                    strLang = "DAN";
                    break;

                case 11:
                    strLang = "FIN";
                    break;

                case 33:
                    strLang = "IND";
                    break;

                case 25:
                    strLang = "RUS";
                    break;

                case 2:
                    strLang = "BUL";
                    break;

                case 34:
                    strLang = "UKR";
                    break;

                case 5:
                    strLang = "CZE";
                    break;

                case 14:
                    strLang = "HUN";
                    break;

                case 21:
                    strLang = "POL";
                    break;

                case 24:
                    strLang = "ROM";
                    break;

                case 27:
                    strLang = "SVK";
                    break;

                case 36:
                    strLang = "SLV";
                    break;

                case 2074:
                    strLang = "SRL";
                    break;

                case 1050:
                    strLang = "HRV";
                    break;

                case 31:
                    strLang = "TRK";
                    break;

                case 14337:
                    strLang = "ARU";
                    break;

                case 42:
                    strLang = "VIT";
                    break;

                case 30:
                    strLang = "THA";
                    break;

                case 2052:
                    strLang = "CHN";
                    break;

                case 1028:
                    strLang = "CHT";
                    break;

                case 18:
                    strLang = "KOR";
                    break;

                case 17:
                    strLang = "JPN";
                    break;

                // Unlisted ids get ENG, the same code as 2057, so the result always names some
                // TwHelp file, even for 0 or negative ids.
                default:
                    strLang = "ENG";
                    break;
            }

            // For example, 3084 gives FRC and so TwHelpFRC.chm.
            string helpFileName = "TwHelp" + strLang + ".chm";
            // Location is the path of the assembly holding this code, and GetDirectoryName drops
            // the file part, so the help file must sit in that same folder.
            string folderName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Only builds the path. Nothing here checks that the file exists, so a missing file
            // shows up only when the help viewer tries to open it.
            return Path.Combine(folderName, helpFileName);
        }
        

        /// <summary>
        /// Returns a fresh resource object on each call, typed as object, so callers such as
        /// ResourceLoader read its texts by reflection on property names.
        /// </summary>
        public static object GetResource()
        {
            int LcidName;
            // Read from the current thread, so the result depends on which thread calls. After
            // SetCurrentCulture(1036), a call on that thread sees 0x040c and gets
            // Resources_French.
            LcidName = Thread.CurrentThread.CurrentUICulture.LCID;

            switch (LcidName)
            {
                case 0x0409:
                    return new Properties.Resources_English();

                case 0x0809:
                    return new Properties.Resources_UK_English();

                case 0x0C0C:
                    return new Properties.Resources_Canadian_French();

                case 0x040c:
                    return new Properties.Resources_French();

                case 0x0007:
                    return new Properties.Resources_Germany();

                case 0x0010:
                    return new Properties.Resources_Italian();

                case 0x000a:
                    return new Properties.Resources_Spanish();

                case 0x0816:
                    return new Properties.Resources_Portuguese();

                case 0x0416:
                    return new Properties.Resources_Portuguese_Brazilian();

                case 0x0013:
                    return new Properties.Resources_Dutch();

                // 0x0014, 0x001D and 0x000e return the English texts here, although
                // MakeHelpFilename gives the same ids their own help codes (NOR, SWE, HUN).
                case 0x0014:
                    return new Properties.Resources_English();

                case 0x001D:
                    return new Properties.Resources_English();

                case 0x0006:
                    return new Properties.Resources_Danish();

                case 0x000b:
                    return new Properties.Resources_Finnish();

                case 0x0021:
                    return new Properties.Resources_Indonesian();

                case 0x0019:
                    return new Properties.Resources_Russian();

                case 0x0002:
                    return new Properties.Resources_Bulgarian();

                case 0x0022:
                    return new Properties.Resources_Ukrainian();

                case 0x0005:
                    return new Properties.Resources_Czech();

                case 0x000e:
                    return new Properties.Resources_English();

                case 0x0015:
                    return new Properties.Resources_Polish();

                case 0x0018:
                    return new Properties.Resources_Romanian();

                case 0x001B:
                    return new Properties.Resources_Slovak();

                case 0x0024:
                    return new Properties.Resources_Slovenian();

                case 0x081A:
                    return new Properties.Resources_Serbian();

                case 0x041A:
                    return new Properties.Resources_Croatian();

                case 0x001F:
                    return new Properties.Resources_Turkish();

                case 0x3801:
                    return new Properties.Resources_Arabic();

                case 0x002a:
                    return new Properties.Resources_Vietnam();

                case 0x001E:
                    return new Properties.Resources_Thai();

                case 0x0804:
                    return new Properties.Resources_Chinese_Simplified();

                case 0x0404:
                    return new Properties.Resources_Chinese_Traditional();

                case 0x0012:
                    return new Properties.Resources_Korean();

                case 0x0011:
                    return new Properties.Resources_Japanese();

                // Any culture not listed, including the invariant culture, gets the English texts.
                default:
                    return new Properties.Resources_English();
            }
        }
    }
}
