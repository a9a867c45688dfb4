using System.IO;
using System.Reflection;

namespace InstUI.InstViewModel
{
    /// <summary>
    /// The installation page's own strings, from instview\Resource.dat (the page creates it only when
    /// that file exists), in the language chosen in the wizard.
    /// </summary>
    public class InstMainViewModel
    {
        public LangResourceProvider ResourceProvider { get; private set; }

        public InstMainViewModel()
        {
            string resourceFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "instview", "Resource.dat");
            ResourceProvider = new LangResourceProvider(resourceFile, ViewModel.MainViewModel.SelectedParam.langID);
        }
    }
}
