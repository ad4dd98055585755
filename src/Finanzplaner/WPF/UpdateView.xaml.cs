using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaktionslogik für UpdateView.xaml
    /// </summary>
    internal sealed partial class UpdateView : UserControl
    {
        // Konstruktor: Initialisiere die neue Instanz der Klasse.
        public UpdateView()
        {
            // Named fields such as TextOben, Link, PB and DownloadButton stay null until this
            // call.
            this.InitializeComponent();
        }
    }
}
