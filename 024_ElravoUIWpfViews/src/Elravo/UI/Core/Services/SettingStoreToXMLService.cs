/*
 * Stores settings objects with XmlSerializer, each in its own file named after the setting with an
 * .xml extension, all in one folder. The parameterless constructor uses a Settings folder under
 * the local application data folder, in a subfolder named after this assembly. Load returns a new
 * default object when no file exists, so a first run needs no file. Save creates the folder if
 * needed and replaces any earlier file.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Elravo.UI.Core.Services
{
    /// <summary>Keeps settings objects as XML files, one per name.</summary>
    public interface ISettingStoreToXMLService
    {
        T Load<T>(string name) where T : new();

        void Save<T>(string name, T value);
    }

    public class SettingStoreToXMLService : ISettingStoreToXMLService
    {
        private readonly string _folder;

        public SettingStoreToXMLService()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                typeof(SettingStoreToXMLService).Assembly.GetName().Name, "Settings"))
        {
        }

        public SettingStoreToXMLService(string folder)
        {
            _folder = folder;
        }

        /// <summary>The stored object, or a new one when none is stored yet.</summary>
        public T Load<T>(string name) where T : new()
        {
            string path = Path.Combine(_folder, name + ".xml");
            // A missing file is not an error: on a first run,
            // Load<ApplicationSettings>("ApplicationSettings") returns an object with an empty
            // Workflows list.
            if (!File.Exists(path))
            {
                return new T();
            }
            using (var stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public void Save<T>(string name, T value)
        {
            // CreateDirectory does nothing when the folder already exists, so every save can call
            // it.
            Directory.CreateDirectory(_folder);
            using (var stream = File.Create(Path.Combine(_folder, name + ".xml")))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }
    }
}
