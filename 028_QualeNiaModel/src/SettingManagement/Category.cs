using System;
using System.Collections.Generic;
using QualeNia.Model.SettingManagement.Entry;

namespace QualeNia.Model.SettingManagement
{
    // Category contains entries which are associated (e.g. MFL-Pro Suite and Fax / Fax to PC)
    public class Category
    {
        public string ID { get; private set; }
        public int Index { get; private set; }
        /// <summary>
        /// Filled after construction; the list is never null.
        /// </summary>
        public List<IEntry> Entries { get; private set; }

        public Category(string id, int index)
        {
            this.ID = id;
            this.Index = index;
            this.Entries = new List<IEntry>();
        }
    }
}
