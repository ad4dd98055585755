using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.Rechner.Steuerentlastungen
{
	/// <summary>
	/// Steuerentlastungsrechner
	/// </summary>
	public sealed class SteuerentlastungsRechner
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="fall">the case whose incomes, provisions and children are compared</param>
		public SteuerentlastungsRechner(Finanzplaner.Kundenverwaltung.Fall fall)
		{
			// Ergebnis erstellen
			this.Ergebnis = new SteuerentlastungsRechnerErgebnis();
			this._fall = fall;
		}

		/// <summary>
		/// The year before the Bürgerentlastungsgesetz (Jahr1) and its first year (Jahr2), the
		/// change the notes of the result explain.
		/// </summary>
		public const int JahrVorher = 2009, JahrNachher = 2010;

		private readonly Finanzplaner.Kundenverwaltung.Fall _fall;

		/// <summary>
		/// Created in the constructor; Berechnen sets its two years.
		/// </summary>
		SteuerentlastungsRechnerErgebnis _Ergebnis;

		/// <summary>
		/// Berechnungsergebnis
		/// </summary>
		public SteuerentlastungsRechnerErgebnis Ergebnis
		{
			get { return _Ergebnis; }
			// Replacing the result discards any earlier figures; Berechnen always works on
			// whatever instance is held here at call time.
			set { _Ergebnis = value; }
		}


		/// <summary>
		/// Berechnet die Steuerentlastungen
		/// </summary>
		public void Berechnen()
		{
			// Eingabe: Brutto Einkommen pro Jahr, the case's incomes in both years as the
			// Günstigerprüfung takes them, each year by its own law
			this.Ergebnis.Jahr1 = Jahreswerte(JahrVorher);
			this.Ergebnis.Jahr2 = Jahreswerte(JahrNachher);

			// Differenz errechnen
			this.Ergebnis.Differenz = this.Ergebnis.Jahr1 - this.Ergebnis.Jahr2;

			// fazit formulieren: the advantage is the tax saved in the later year
			double vorteil = this.Ergebnis.Differenz.SteuerGesamt;
			this.Ergebnis.Hinweis_Fazit = "Durch gesetzliche Steueränderungen beträgt der Liquiditätsvorteil " + vorteil.toEuroString() + " ab dem Jahr " + JahrNachher + ". Dies sind monatlich " + (vorteil / 12).toEuroString() + ".";
		}

		/// <summary>
		/// Gross income, taxable income, taxes and social insurance of the case in one year, from the
		/// Günstigerprüfung of that year on a copy of the case.
		/// </summary>
		private SteuerentlastungsRechnerDetail Jahreswerte(int jahr)
		{
			// The incomes are those of the case's date, so the copy is dated in the year compared.
			Finanzplaner.Kundenverwaltung.Fall kopie = this._fall.DeepCopy();
			kopie.Prognosedatum = new System.DateTime(jahr, 1, 1);
			GuenstigerpruefungErgebnisse gp = BeamtenPension.GuenstigerpruefungJahr(kopie, jahr);
			GuenstigerpruefungErgebnisJahr j = gp.ErgebnisJahr;
			SteuerentlastungsRechnerDetail d = new SteuerentlastungsRechnerDetail();
			d.JahresbruttoEinkommen = j.Summe_aus_allen_Einkunftsarten;
			d.zvE = j.zu_versteuerndes_Einkommen;
			d.EkSt = j.ESt;
			d.Soli = j.Soli;
			d.KiSt = j.KiSt;
			d.SteuerGesamt = j.ESt + j.Soli + j.KiSt;
			d.SVAbgaben = gp.Sozialversicherungsabgaben;
			return d;
		}
	}

}
