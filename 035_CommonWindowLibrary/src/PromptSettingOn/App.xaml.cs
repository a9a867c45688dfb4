using System.Windows;

namespace PromptSettingOn
{
    /// <summary>
    /// Start of the prompt: shows Views\MainWindow. The hidden message window does not keep it running.
    /// </summary>
    public partial class App : Application
    {
    }
}
