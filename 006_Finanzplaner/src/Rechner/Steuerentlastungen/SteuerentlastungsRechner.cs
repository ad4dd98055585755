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
		public SteuerentlastungsRechner()
		{
			// Ergebnis erstellen
			this.Ergebnis = new SteuerentlastungsRechnerErgebnis();
		}

		/// <summary>
		/// Created in the constructor, so Berechnen can read Jahr1 and Jahr2 without a null check
		/// unless a null is assigned through the setter.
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
			// Eingabe: Brutto Einkommen pro Jahr
			this.Ergebnis.Jahr1.JahresbruttoEinkommen = 10000;

			// Differenz errechnen
			this.Ergebnis.Differenz = this.Ergebnis.Jahr1 - this.Ergebnis.Jahr2;

			// fazit formulieren
			this.Ergebnis.Hinweis_Fazit = "Durch gesetzliche Steueränderungen beträgt der Liquiditätsvorteil xxx € ab dem Jahr 2010. Dies sind monatlich yyy €.";
		}
	}

}
