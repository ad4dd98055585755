using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für SonstigeVersicherungenGrid.xaml: die Liste der sonstigen Versicherungen (im Versorgungsstatus die
    /// vorgeschlagenen Neuverträge); der Aufrufer gibt sein SonstigeVersicherungenViewModel mit.
    /// </summary>
    internal sealed partial class SonstigeVersicherungenGrid : UserControl
    {
        public SonstigeVersicherungenGrid()
        {
            InitializeComponent();
        }
    }
}
