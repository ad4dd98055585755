using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Steuerelemente
{
    /// <summary>
    /// ListView whose rows are sorted by a column when its header is clicked; a second click on
    /// the same header reverses the order. A column sorts by the path of its display binding.
    /// </summary>
    public sealed class fpSortableListView : ListView
    {
        private string sortPfad;
        private ListSortDirection richtung = ListSortDirection.Ascending;

        public fpSortableListView()
        {
            AddHandler(GridViewColumnHeader.ClickEvent, new RoutedEventHandler(Kopf_Click));
        }

        private void Kopf_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader kopf = e.OriginalSource as GridViewColumnHeader;
            Binding binding = kopf == null || kopf.Column == null ? null : kopf.Column.DisplayMemberBinding as Binding;
            if (binding == null || binding.Path == null)
                return;

            string pfad = binding.Path.Path;
            richtung = pfad == sortPfad && richtung == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            sortPfad = pfad;

            ICollectionView ansicht = CollectionViewSource.GetDefaultView(ItemsSource ?? Items);
            ansicht.SortDescriptions.Clear();
            ansicht.SortDescriptions.Add(new SortDescription(pfad, richtung));
            ansicht.Refresh();
        }
    }
}
