using System.Windows.Controls;
using System.Windows.Data;
using Finanzplaner.WPF.Controls;

namespace Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs
{
    /// <summary>
    /// Arbeitgeberansicht des Gehaltsrechners für zwei Abrechnungen: die Pfade der beiden
    /// Abrechnungen, der Vergleichszeile und des Fazits werden am Datenkontext des Fensters
    /// (GehaltsrechnerViewModel) gebunden; die Spaltentitel stehen fest.
    /// </summary>
    internal sealed partial class ArbeitgebersichtView : UserControl
    {
        public ArbeitgebersichtView(string ergebnis1, string ergebnis2, string row, string fazit, string titel1, string titel2)
        {
            InitializeComponent();
            Abrechnung.SetBinding(Arbeitgebersicht.Ergebnis1Property, new Binding(ergebnis1));
            Abrechnung.SetBinding(Arbeitgebersicht.Ergebnis2Property, new Binding(ergebnis2));
            Abrechnung.SetBinding(Arbeitgebersicht.RowProperty, new Binding(row));
            Fazit.SetBinding(TextBlock.TextProperty, new Binding(fazit));
            Titel1.Text = titel1;
            Titel2.Text = titel2;
        }
    }
}
