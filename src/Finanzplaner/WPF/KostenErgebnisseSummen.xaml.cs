/*
 * A user control that displays a KostenRechnerErgebnisseKostenSumme passed in through the
 * Ergebnisse dependency property.
 */
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.Rechner;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaction logic for KostenErgebnisseSummen.xaml
    /// </summary>
    internal sealed partial class KostenErgebnisseSummen : UserControl
    {
        public KostenErgebnisseSummen()
        {
            InitializeComponent();
            // Only the inner stack gets the control itself as DataContext, so its XAML bindings
            // reach Ergebnisse. The control's own DataContext still inherits from the parent,
            // which lets the parent bind Ergebnisse.
            this.stack.DataContext = this;
        }


        public static readonly DependencyProperty ErgebnisseProperty = DependencyProperty.Register("Ergebnisse", typeof(KostenRechnerErgebnisseKostenSumme), typeof(KostenErgebnisseSummen), new PropertyMetadata());

        public KostenRechnerErgebnisseKostenSumme Ergebnisse
        {
            get { return (KostenRechnerErgebnisseKostenSumme)GetValue(ErgebnisseProperty); }
            set { SetValue(ErgebnisseProperty, value); }
        }

    }
}
