/*
 * Holds a device ID and its categories. The Categories list is created empty and cannot be
 * replaced; only its contents change.
 */
using System.Collections.Generic;

namespace QualeNia.Model.SettingManagement
{
    // Device has categories which groups associated entries
    public class Device
    {
        public string ID { get; private set; }
        public List<Category> Categories { get; }

        public Device(string id)
        {
            this.ID = id;
            this.Categories = new List<Category>();
        }
    }
}
