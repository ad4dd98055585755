/*
 * Shows favourability-check results of the base-pension calculator for one chosen year. The
 * calculator is built on the current case and computed once in the constructor. Changing the year
 * only selects another entry from ErgebnisGP_ohne_BR.
 */
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.BasisRente;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.WPF.Rechner
{
	public sealed class childMaxBeitragViewModel : ViewModelBaseGUI
	{
		#region Fields
		private BasisRenteRechner _rechner;
		public int _actualJahr;
		private Fall fall;
		#endregion

		#region ctor
		public childMaxBeitragViewModel()
		{
			fall = XmlDataWPF.Instance.Eingaben.Fall;
			_rechner = new BasisRenteRechner(fall);
			_rechner.Berechnen();
			ShowGOC = false;
		}
		#endregion


		#region Properties

		public Fall Fall
		{
			get { return fall; }
		}
		public BasisRenteEingaben EingabenBR
		{
			get { return fall.BasisRenteneingaben; }
		}

		public int ActualJahrVorsorgeaufwand
		{
			get { return _actualJahr; }
			set
			{
				// Only real changes are written through to the inputs and notified, which also
				// refreshes GpErgebnisse.
				if (value != _actualJahr)
				{
					_actualJahr = value;
					EingabenBR.ActualJahrVorsorgeaufwand = value;
					OnPropertyChanged("GpErgebnisse");
					OnPropertyChanged("ActualJahrVorsorgeaufwand");
				}
			}
		}
		public GuenstigerpruefungErgebnisse GpErgebnisse
		{
			get
			{
				// The index is the year's offset from EingabenBR.von, so year von + 3 reads entry
				// 3. An offset of zero or less falls back to entry 0.
				if (ActualJahrVorsorgeaufwand - EingabenBR.von > 0) return _rechner.Ergebnisse.ErgebnisGP_ohne_BR[ActualJahrVorsorgeaufwand - EingabenBR.von];
				else return _rechner.Ergebnisse.ErgebnisGP_ohne_BR[0];
			}
		}
		#endregion
	}



}
