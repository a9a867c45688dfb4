using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    /// <summary>A saved workflow: its name and the IDs of its jobs in order.</summary>
    public class WorkflowSetting
    {
        public string Name { get; set; }

        public List<string> JobIds { get; set; } = new List<string>();
    }

    /// <summary>The application's stored settings.</summary>
    public class ApplicationSettings
    {
        public List<WorkflowSetting> Workflows { get; set; } = new List<WorkflowSetting>();
    }

    /// <summary>Loads the application settings from the store; the last loaded ones are Current.</summary>
    public class ApplicationSettingService
    {
        private const string SettingName = "ApplicationSettings";
        private readonly ISettingStoreToXMLService _store;

        public ApplicationSettingService(ISettingStoreToXMLService store)
        {
            _store = store;
            Current = store.Load<ApplicationSettings>(SettingName);
        }

        public static ApplicationSettings Current { get; private set; } = new ApplicationSettings();

        public void Save()
        {
            _store.Save(SettingName, Current);
        }
    }
}
