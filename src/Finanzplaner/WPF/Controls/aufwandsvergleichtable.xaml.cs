/*
 * Hosts an fpDataView named table whose items and two footer rows are bound to property paths
 * given by the caller, or stay unbound when the parameterless constructor is used.
 */
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für AufwandsvergleichTable.xaml
    /// </summary>
    internal sealed partial class AufwandsvergleichTable : UserControl
    {
        public AufwandsvergleichTable(string itemssourceBinding, string footerBinding, string footer2Binding, bool zulagen = false)
        {
            InitializeComponent();
            // Each string is a binding path resolved against the inherited DataContext.
            table.SetBinding(Steuerelemente.fpDataView.ItemsSourceProperty, itemssourceBinding);
            table.SetBinding(Steuerelemente.fpDataView.FooterCellsProperty, footerBinding);
            table.SetBinding(Steuerelemente.fpDataView.FooterCells2Property, footer2Binding);
        }

        public AufwandsvergleichTable()
        {
            InitializeComponent();
        }
    }
}
