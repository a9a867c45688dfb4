/*
 * Parses the process command line once, in the constructor, into the caller source, the shortcut
 * setting and a download URL, and applies a language option at once by switching the resource
 * culture. Options come in pairs: a switch such as -u or /u, followed by its value. Unknown tokens
 * are ignored, including the executable path that GetCommandLineArgs puts first. Properties that
 * are not set keep their defaults: iPS, ALL and a null URL.
 */
using System;
using System.Linq;

namespace Updater.Wpf.Model
{
    /// <summary>
    /// アップデーターの起動方法に渡されるコマンドラインの解析に使用します。
    /// </summary>
    public class UpdCommand
    {
        /// <summary>
        /// メニューの設定に使用する値を列挙するためのenumです。
        /// </summary>
        public enum ShortcutSettingType
        {
            /// <summary>
            /// メニューにデスクトップとスタートメニューを指定します。
            /// </summary>
            ALL,
            /// <summary>
            /// メニューにスタートメニューのみを指定します。
            /// </summary>
            StartMenuOnly,

        }

        /// <summary>
        /// 呼び出し元を列挙する為のenumです。
        /// </summary>
        public enum CallerSourceType
        {
            /// <summary>
            /// スタンドアロンで実行されたことを示します。
            /// </summary>
            iPS = 0,
            /// <summary>
            /// 統合インストーラーから実行されたことを示します。
            /// </summary>
            Integrated = 1,
        }

        /// <summary>
        /// 呼び出し発生元アプリケーション
        /// </summary>
        public CallerSourceType CallerSource { get; private set; }
        /// <summary>
        /// インストールされたアプリケーションのメニュー表示設定
        /// </summary>
        public ShortcutSettingType ShortcutSetting { get; private set; }
        /// <summary>
        /// インストールファイルのダウンロードに使用するURL
        /// </summary>
        public string URL { get; private set; }

        /// <summary>
        /// Commandクラスの新しいインスタンスを初期化します。
        /// </summary>
        public UpdCommand()
        {
            // Parsing happens here, so a -l option changes the culture as soon as an instance is
            // created.
            Parse();
        }

        private void Parse()
        {
            // コマンドライン全体を空白文字で区切る
            string[] args = Environment.GetCommandLineArgs();

            // Each option advances index to consume its value, and the loop's own increment then
            // moves past that value.
            for (var index = 0; index < args.Count(); index++)
            {
                switch (args[index])
                {
                    case "-c":
                    case "/c":
                        index++;
                        // Only the word Integrated, in any letter case, changes CallerSource; any
                        // other value leaves the default iPS.
                        if (index < args.Count() && !IsOption(args[index]) && string.Equals(args[index], "Integrated", StringComparison.OrdinalIgnoreCase))
                        {
                            CallerSource = CallerSourceType.Integrated;
                        }
                        break;
                    case "-s":
                    case "/s":
                        index++;
                        // In the same way, only StartMenuOnly, matched regardless of case, changes
                        // the setting from ALL.
                        if (index < args.Count() && !IsOption(args[index]) && string.Equals(args[index], "StartMenuOnly", StringComparison.OrdinalIgnoreCase))
                        {
                            ShortcutSetting = ShortcutSettingType.StartMenuOnly;
                        }
                        break;
                    case "-u":
                    case "/u":
                        index++;
                        // Any value that is not itself a switch is taken as the URL; if -u is
                        // repeated, the last one is kept.
                        if (index < args.Count() && !IsOption(args[index]))
                        {
                            URL = args[index];
                        }
                        break;
                    case "-l":
                    case "/l":
                        index++;
                        if (index < args.Count() && !IsOption(args[index]))
                        {
                            // SetCulture runs during parsing, so a later -l overrides an earlier
                            // one.
                            SetCulture(args[index]);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        private static bool IsOption(string key)
        {
            // A switch is a dash followed by one character: -u counts, while -url and a lone dash
            // do not.
            return (key.StartsWith("-") && key.Length == 2);
        }

        private static void SetCulture(string id)
        {
            // This default is kept for any id that matches no case below.
            string name = "en-US";
            // Lowercasing makes the match ignore case, so 0X0411 and 0x0411 both give ja-JP; the
            // 0x prefix and four digits are required, since 411 matches nothing and yields en-US.
            switch (id.ToLower())
            {
                case "0x0809": name = "en-GB"; break;
                case "0x0c0c": name = "fr-CA"; break;
                case "0x040c": name = "fr"; break;
                case "0x0007": name = "de"; break;
                case "0x0407": name = "de"; break;
                case "0x0010": name = "it"; break;
                case "0x0410": name = "it"; break;
                case "0x000a": name = "es"; break;
                case "0x040a": name = "es"; break;
                case "0x0816": name = "pt"; break;
                case "0x0416": name = "pt-BR"; break;
                case "0x0013": name = "nl"; break;
                case "0x0413": name = "nl"; break;
                case "0x0014": name = "no"; break;
                case "0x0414": name = "no"; break;
                case "0x001d": name = "sv"; break;
                case "0x041d": name = "sv"; break;
                case "0x0006": name = "da"; break;
                case "0x0406": name = "da"; break;
                case "0x000b": name = "fi"; break;
                case "0x040b": name = "fi"; break;
                case "0x0021": name = "id"; break;
                case "0x0421": name = "id"; break;
                case "0x0019": name = "ru"; break;
                case "0x0419": name = "ru"; break;
                case "0x0002": name = "bg"; break;
                case "0x0402": name = "bg"; break;
                case "0x0422": name = "uk"; break;
                case "0x0005": name = "cs"; break;
                case "0x0405": name = "cs"; break;
                case "0x000e": name = "hu"; break;
                case "0x040e": name = "hu"; break;
                case "0x0015": name = "pl"; break;
                case "0x0415": name = "pl"; break;
                case "0x0018": name = "ro"; break;
                case "0x0418": name = "ro"; break;
                case "0x001b": name = "sk"; break;
                case "0x041b": name = "sk"; break;
                case "0x0024": name = "sl"; break;
                case "0x0424": name = "sl"; break;
                case "0x0c1a": name = "sr"; break;
                case "0x041a": name = "hr"; break;
                case "0x001f": name = "tr"; break;
                case "0x041f": name = "tr"; break;
                case "0x042a": name = "vi"; break;
                case "0x001e": name = "th"; break;
                case "0x041e": name = "th"; break;
                case "0x0804": name = "zh"; break;
                case "0x0404": name = "zh-TW"; break;
                case "0x0012": name = "ko"; break;
                case "0x0412": name = "ko"; break;
                case "0x0011": name = "ja-JP"; break;
                case "0x0411": name = "ja-JP"; break;
                default: break;
            }
            // This call is always made, so a -l value that matches no entry still switches the
            // culture, to en-US.
            ResourceService.Current.ChangeCulture(name);
        }

    }
}
