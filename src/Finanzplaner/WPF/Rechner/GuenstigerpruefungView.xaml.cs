using System.Windows.Controls;
using System.Windows.Data;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für GuenstigerpruefungView.xaml: the tax comparison (Günstigerprüfung) of one year. The caller hands in
    /// a GuenstigerpruefungViewModel (its GPDetails) or, from the Auswertung, the RuhestandsdisplayViewModel, whose Günstigerprüfung of the
    /// shown year (GpErgebnisse, with the household's GPDetails) the figures then read.
    /// </summary>
    internal sealed partial class GuenstigerpruefungView : UserControl
    {
        public GuenstigerpruefungView()
        {
            InitializeComponent();
            DataContextChanged += (s, e) =>
            {
                if (e.NewValue is RuhestandsdisplayViewModel)
                    Werte.SetBinding(DataContextProperty, new Binding("GpErgebnisse"));
                else
                    BindingOperations.ClearBinding(Werte, DataContextProperty);
            };
        }
    }
}
