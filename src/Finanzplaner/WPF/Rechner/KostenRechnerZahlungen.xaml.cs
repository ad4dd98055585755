using System.Windows.Controls;
using Finanzplaner.Rechner;

namespace Finanzplaner.WPF.Rechner
{
	/// <summary>
	/// Interaktionslogik für KostenRechnerZahlungen.xaml: the extra payments of one cost
	/// calculation. The view model hands in the live inputs and results, so edits here change the
	/// calculation directly; the control is its own DataContext.
	/// </summary>
	internal sealed partial class KostenRechnerZahlungen : UserControl
	{
		public KostenRechnerZahlungen()
		{
			InitializeComponent();
			// Set on loading, when the view model has handed in results and inputs; the plain
			// properties raise no change notification.
			Loaded += (s, e) => DataContext = this;
		}

		public KostenRechnerBerechnungErgebnisse Ergebnisse { get; set; }

		public KostenRechnerEingaben Eingaben { get; set; }
	}
}
