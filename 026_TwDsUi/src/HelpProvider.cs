/*
 * Opens the help file named by App.HelpFileName in the Windows Forms help viewer, at its contents
 * or at a numeric topic, then replaces the stored HelpProvider. Startup must set HelpFileName
 * before either overload runs.
 */
namespace TwDsUi
{
    public class HelpProvider
    {
        static System.Windows.Forms.HelpProvider HelpProvider1;

        public static void InitializeHelpProvider()
        {
            System.Windows.Forms.Help.ShowHelp(null, App.HelpFileName, System.Windows.Forms.HelpNavigator.TableOfContents);

            HelpProvider1 = new System.Windows.Forms.HelpProvider();
        }

        public static void InitializeHelpProvider(int ID)
        {
            System.Windows.Forms.Help.ShowHelp(null, App.HelpFileName, System.Windows.Forms.HelpNavigator.TopicId, ID.ToString());

            HelpProvider1 = new System.Windows.Forms.HelpProvider();
        }
    }
}
