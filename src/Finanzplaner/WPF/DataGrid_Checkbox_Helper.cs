using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Backs the checkbox in the header of a data grid's "aktiv" column: checking it sets the flag
    /// of every row through the setter, reading it asks the getter, which returns null when the
    /// rows differ.
    /// </summary>
    public class DataGrid_Checkbox_Helper : ViewModelBase
    {
        private readonly Action<bool> setter;

        private readonly Func<bool?> getter;

        public DataGrid_Checkbox_Helper(Action<bool> setter, Func<bool?> getter)
        {
            this.setter = setter;
            this.getter = getter;
        }

        /// <summary>
        /// The state of all rows: true if all are active, false if none, null if mixed. Setting
        /// null (the third state of the checkbox) changes no row.
        /// </summary>
        public bool? IsChecked
        {
            get
            {
                return getter();
            }
            set
            {
                if (value.HasValue)
                {
                    setter(value.Value);
                }
                OnPropertyChanged();
            }
        }
    }
}
