/*
 * Works out the yearly and monthly revenue needed to cover entered monthly business costs, private
 * insurance, private spending and income tax, and from that an hourly rate. Callers fill Eingaben,
 * by hand or with SetzeBeispiel, then call Berechnen, which reads those inputs and writes its
 * figures into Ergebnisse. Monthly sums are scaled by 12, tax comes from a fresh Steuern instance,
 * and the yearly requirement is spread over the working hours.
 */
#region Imports

#endregion Imports

namespace Finanzplaner.Rechner
{
	public sealed class KostenVersicherungsmakler
	{
		#region Fields

		private KostenVersicherungsmaklerEingaben eingaben;

		private KostenVersicherungsmaklerErgebnisse ergebnisse;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Both objects must exist before Clear runs, because Clear writes straight into Eingaben;
		/// a new instance therefore starts with the Clear defaults.
		/// </summary>
		public KostenVersicherungsmakler()
		{
			Eingaben = new KostenVersicherungsmaklerEingaben();
			Ergebnisse = new KostenVersicherungsmaklerErgebnisse();
			Clear();
		}

		#endregion Constructors

		#region Properties

		public KostenVersicherungsmaklerEingaben Eingaben
		{
			get
			{
				return eingaben;
			}

			set
			{
				eingaben = value;
			}
		}

		public KostenVersicherungsmaklerErgebnisse Ergebnisse
		{
			get
			{
				return ergebnisse;
			}

			set
			{
				ergebnisse = value;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// With these values Berechnen sums 2150 per month for business costs, 1000 for private
		/// insurance and 3800 for private spending, i.e. 83400 a year before tax.
		/// NettoAusAnderenQuellen and vorhandeneEinnahmenAusBestand keep their previous values.
		/// </summary>
		public void SetzeBeispiel()
		{
			Eingaben.BGA_KFZ = 1000;
			Eingaben.BGA_Technik = 250;
			Eingaben.BGA_Buero = 150;
			Eingaben.Softwaremiete = 250;
			Eingaben.Weiterbildung = 200;
			Eingaben.Marketing = 300;
			Eingaben.KVPflege = 500;
			Eingaben.Altersvorsorge = 500;
			Eingaben.MieteWohnen = 1000;
			Eingaben.Lebenshaltung = 1500;
			Eingaben.SonstigeVersicherungen = 100;
			Eingaben.AltersversorgungSchicht3PlusBU = 500;
			Eingaben.SparenFuerAnschaffungen = 500;
			Eingaben.SteuernAufEigennutzungKFZ = 200;
			Eingaben.Verheiratet = true;
			Eingaben.Bundesland = eBundesland.NordrheinWestfalen;
			Eingaben.Kirchensteuerpflichtig = true;
			Eingaben.AnzahlKinder = 2;
			Eingaben.ArbeitstageProJahr = 230;
			Eingaben.ArbeitsstundenProTag = 8;
		}

		/// <summary>
		/// Sets the cost amounts and AnzahlKinder to zero and restores 230 days, 8 hours and
		/// NordrheinWestfalen; Kirchensteuerpflichtig is set to true.
		/// </summary>
		public void Clear()
		{
			Eingaben.BGA_KFZ = 0;
			Eingaben.BGA_Technik = 0;
			Eingaben.BGA_Buero = 0;
			Eingaben.Softwaremiete = 0;
			Eingaben.Weiterbildung = 0;
			Eingaben.Marketing = 0;
			Eingaben.KVPflege = 0;
			Eingaben.Altersvorsorge = 0;
			Eingaben.MieteWohnen = 0;
			Eingaben.Lebenshaltung = 0;
			Eingaben.SonstigeVersicherungen = 0;
			Eingaben.AltersversorgungSchicht3PlusBU = 0;
			Eingaben.SparenFuerAnschaffungen = 0;
			Eingaben.SteuernAufEigennutzungKFZ = 0;
			Eingaben.Verheiratet = false;
			Eingaben.Bundesland = eBundesland.NordrheinWestfalen;
			Eingaben.Kirchensteuerpflichtig = true;
			Eingaben.AnzahlKinder = 0;
			Eingaben.ArbeitstageProJahr = 230;
			Eingaben.ArbeitsstundenProTag = 8;
		}

		/// <summary>
		/// Later steps read Ergebnisse fields written by earlier ones, so the order of these
		/// assignments matters.
		/// </summary>
		public void Berechnen()
		{
			Ergebnisse.SummeGeschaeftsbetrieb =
				Eingaben.BGA_KFZ + Eingaben.BGA_Technik +
				Eingaben.BGA_Buero + Eingaben.Softwaremiete +
				Eingaben.Weiterbildung + Eingaben.Marketing;
			Ergebnisse.SummeGeschaeftsbetriebJaehrlich = Ergebnisse.SummeGeschaeftsbetrieb * 12;

			Ergebnisse.SummePrivateVersicherung =
				Eingaben.KVPflege + Eingaben.Altersvorsorge;
			Ergebnisse.SummePrivateVersicherungJaehrlich = Ergebnisse.SummePrivateVersicherung * 12;
			Ergebnisse.SummePrivatausgaben =
				Eingaben.MieteWohnen + Eingaben.Lebenshaltung +
				Eingaben.SonstigeVersicherungen + Eingaben.AltersversorgungSchicht3PlusBU +
				Eingaben.SparenFuerAnschaffungen + Eingaben.SteuernAufEigennutzungKFZ;
			Ergebnisse.SummePrivatausgabenJaehrlich = Ergebnisse.SummePrivatausgaben * 12;

			// A new Steuern object per call keeps tax settings from carrying over; the year passed
			// in follows the system clock.
			Steuern stSteuern = new Steuern();

			stSteuern.Eingaben.Jahr = System.DateTime.Today.Year;
			if (Eingaben.Verheiratet)
			{
				stSteuern.Eingaben.Steuertabelle = eSteuerTabelle.Splittingtabelle;
			}
			else
			{
				stSteuern.Eingaben.Steuertabelle = eSteuerTabelle.Grundtabelle;
			}
			stSteuern.Eingaben.Kirchensteuerpflichtig = Eingaben.Kirchensteuerpflichtig;
			stSteuern.Eingaben.Bundesland = Eingaben.Bundesland;
			stSteuern.Eingaben.KinderFreibetrag = Eingaben.AnzahlKinder;

			// The three yearly sums are the amount that must remain after tax;
			// BerechneEkStAusNetto derives the income tax from it.
			double SummeNetto = Ergebnisse.SummeGeschaeftsbetriebJaehrlich +
				Ergebnisse.SummePrivateVersicherungJaehrlich + Ergebnisse.SummePrivatausgabenJaehrlich;

			Ergebnisse.EinkommensteuerJaehrlich = stSteuern.BerechneEkStAusNetto(SummeNetto);
			Ergebnisse.Einkommensteuer = Ergebnisse.EinkommensteuerJaehrlich / 12;

			Ergebnisse.NettoAusAnderenQuellenJaehrlich = Eingaben.NettoAusAnderenQuellen * 12;

			// For example, 83400 in costs, 10000 tax and 500 other net income per month give 93400
			// − 6000 = 87400.
			Ergebnisse.ErforderlicherBruttoUmsatzJaehrlich =
				Ergebnisse.SummeGeschaeftsbetriebJaehrlich + Ergebnisse.SummePrivateVersicherungJaehrlich +
				Ergebnisse.SummePrivatausgabenJaehrlich + Ergebnisse.EinkommensteuerJaehrlich -
				Ergebnisse.NettoAusAnderenQuellenJaehrlich;
			Ergebnisse.ErforderlicherBruttoUmsatz = Ergebnisse.ErforderlicherBruttoUmsatzJaehrlich / 12;

			Ergebnisse.vorhandeneEinnahmenAusBestandJaehrlich = Eingaben.vorhandeneEinnahmenAusBestand * 12;

			// Existing income × 12 is subtracted; the result goes negative when existing income
			// exceeds the requirement.
			Ergebnisse.ErforderlicherUmsatzAusNeugeschaeftJaehrlich =
				Ergebnisse.ErforderlicherBruttoUmsatzJaehrlich - Ergebnisse.vorhandeneEinnahmenAusBestandJaehrlich;
			Ergebnisse.ErforderlicherUmsatzAusNeugeschaeft = Ergebnisse.ErforderlicherUmsatzAusNeugeschaeftJaehrlich / 12;

			// Guards the division. For example, 92000 / (230 × 8 = 1840) = 50.00, rounded to two
			// decimals.
			if ((Eingaben.ArbeitsstundenProTag * Eingaben.ArbeitstageProJahr) != 0)
			{
				Ergebnisse.BenötigterBruttoLohn =
					System.Math.Round(Ergebnisse.ErforderlicherUmsatzAusNeugeschaeftJaehrlich
					/ (Eingaben.ArbeitstageProJahr * Eingaben.ArbeitsstundenProTag), 2);
			}
			else
			{
				// With no working time the rate is reported as 0 instead of infinity or NaN.
				Ergebnisse.BenötigterBruttoLohn = 0;
			}
		}

		#endregion Methods
	}
}
