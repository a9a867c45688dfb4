using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace TwDsUi.ViewModels
{
    /// <summary>
    /// Combo box items made from the values of an enum, in declaration order, each through the
    /// factory; values that the filter refuses are left out. GetIndex falls back to the item of the
    /// default value when no item matches.
    /// </summary>
    public class ComboBoxCollection<TEnum, TItemVM> : ObservableCollection<TItemVM> where TEnum : struct
    {
        private readonly List<TEnum> _values = new List<TEnum>();
        private readonly TEnum _defaultValue;

        public ComboBoxCollection(Func<TEnum, TItemVM> factory, TEnum defaultValue, Func<TEnum, bool> filter = null)
        {
            _defaultValue = defaultValue;
            foreach (TEnum value in Enum.GetValues(typeof(TEnum)).Cast<TEnum>())
            {
                if (filter == null || filter(value))
                {
                    _values.Add(value);
                    Add(factory(value));
                }
            }
        }

        public int GetIndex(Func<TItemVM, bool> predicate)
        {
            for (int i = 0; i < Count; i++)
            {
                if (predicate(this[i]))
                {
                    return i;
                }
            }
            return _values.IndexOf(_defaultValue);
        }
    }
}
