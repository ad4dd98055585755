using System.Windows.Controls;
using Finanzplaner.Rechner;

namespace Finanzplaner.WPF.Rechner
{
	/// <summary>
	/// Interaktionslogik für KostenTabelleGrafik.xaml: the details window of one cost calculation.
	/// The view model hands in the calculation's results and inputs; the control is its own
	/// DataContext, because the child window would otherwise give it the calculator's view model.
	/// </summary>
	internal sealed partial class KostenTabelleGrafik : UserControl
	{
		private KostenRechnerBerechnungErgebnisse _ergebnisse;

		public KostenTabelleGrafik()
		{
			InitializeComponent();
			// Set on loading, when the view model has handed in results and inputs; the plain
			// properties raise no change notification.
			Loaded += (s, e) => DataContext = this;
		}

		/// <summary>
		/// The cost pie is set here, because its model is internal and cannot be bound.
		/// </summary>
		public KostenRechnerBerechnungErgebnisse Ergebnisse
		{
			get { return _ergebnisse; }
			set
			{
				_ergebnisse = value;
				kosten.ChartModel = value?.GrafikKosten;
			}
		}

		public KostenRechnerEingaben Eingaben { get; set; }
	}
}
