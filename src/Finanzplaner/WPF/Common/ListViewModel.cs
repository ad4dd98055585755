/*
 * Holds the items, the GridView and the column collection that describe one list display.
 */
namespace Finanzplaner.WPF.Common
{
    using System;

    using System.Windows.Controls;


    public sealed class ListViewModel
    {
        public ListViewModel()
        {

        }

        public Object Items { get; set; }

        public GridView View { get; set; }

        internal Steuerelemente.fpDataGridColumnCollection Columns { get; set; }

        
    }
}
