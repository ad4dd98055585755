using A;
using Finanzplaner.Kundenverwaltung;
using System.Linq;

namespace Finanzplaner.Rechner {
	/// <summary>
	/// Gehaltsrechner mit bAV, Lohnoptimierungen und Zeitwertkonto für eine Person eines Falls.
	/// Die Gehaltsabrechnung selbst rechnet GehaltsrechnungIntern (rechner); Berechnen() stellt die Abrechnungen
	/// und Vergleiche in Ergebnisse zusammen.
	/// </summary>
	public sealed partial class GehaltsrechnerKomplett {
		private readonly Fall fall;
		private Erwachsener person;
		internal GehaltsrechnungIntern rechner;
		private ArbeitslosengeldRechner arbeitslosengeldRechner;
		private eZuordnung _zuordnung = eZuordnung.Kunde;

		public GehaltsrechnerKomplett(Fall fall) {
			this.fall = fall;
			this.person = fall.Kunde;
			this.rechner = new GehaltsrechnungIntern();
			this.Ergebnisse = new GehaltsrechnerKomplettErgebnis();
			this.Eingabe = new GehaltsrechnerKomplettEingaben();
		}

		public GehaltsrechnerKomplettErgebnis Ergebnisse { get; private set; }

		/// <summary>Rechnerweite Eingaben (Vergleichsjahr, Förderquote)</summary>
		public GehaltsrechnerKomplettEingaben Eingabe { get; set; }

		/// <summary>Hochrechnung der bAV-Ablaufleistung (Zusatzmodul)</summary>
		public bool Hochrechnung_eliQa { get; set; }

		/// <summary>Die berechnete Person: Kunde oder Partner des Falls</summary>
		public eZuordnung Zuordnung {
			get { return _zuordnung; }
			set {
				_zuordnung = value;
				this.person = value == eZuordnung.Partner ? this.fall.Partner : this.fall.Kunde;
			}
		}

		/// <summary>
		/// Korrekturen, um die das steuer- und das sozialversicherungspflichtige Bruttogehalt von
		/// den aus den Bezügen errechneten Werten abweichen (hrf.KorrekturStBrutto, hrf.KorrekturSVBrutto).
		/// </summary>
		private void SetzeAbweichendeBruttogehaelter(double korrekturSteuerBrutto, double korrekturSVBrutto) {
			this.rechner.hrf.KorrekturStBrutto = korrekturSteuerBrutto;
			this.rechner.hrf.KorrekturSVBrutto = korrekturSVBrutto;
		}

		/// <summary>
		/// Förderquote in Prozent: der geförderte Teil des Umwandlungsbetrags (Umwandlung minus
		/// Netto-Aufwand) bezogen auf den Netto-Aufwand oder, je nach Eingabe, auf den
		/// Umwandlungsbetrag. 200 € Umwandlung bei 90 € Netto-Aufwand ergeben 122,22 % bzw. 55 %.
		/// </summary>
		private double AN_FoerderqoteBerechnen(double umwandlungsbetrag, double nettoAufwand) {
			double basis = this.Eingabe.FoerderquotenBerechnung == eFoerderquote.Umwandlungsbetrag ? umwandlungsbetrag : nettoAufwand;
			if (basis == 0) {
				return 0;
			}
			return (umwandlungsbetrag - nettoAufwand) / basis * 100;
		}

		/// <summary>
		/// Monatlicher Beitrag zur bAV, der sozialversicherungsfrei bleibt: 4 % der BBG der
		/// Rentenversicherung (West) für jeden Durchführungsweg (§ 1 Abs. 1 Nr. 9 SvEV, § 14
		/// Abs. 1 S. 2 SGB IV); ohne Durchführungsweg 0.
		/// </summary>
		private double ErmittleSVFreienBetrag(eDurchfuehrungsweg_bAV durchfuehrungsweg) {
			if (durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner) {
				return 0;
			}
			return Rechengroessen.BBG_zur_SV(this.fall.Prognosedatum.Year) * 0.04 / 12;
		}

		/// <summary>Keine Lohnoptimierung ausgewählt und keine weitere Optimierung aktiv</summary>
		private bool IstOptimierungLeer() {
			LohnOptimierungen lo = this.person.LohnOptimierungen;
			return !lo.AlleLohnoptimierungenOhneWeitereLohnoptimierungenLanvaRen.Any(o => o.IsAusgewaehlt || o.FahrtkostenBeruecksichtigen())
				&& !lo.WeitereOptimierungen.Any(o => o.Aktiv);
		}
			/// <summary>
		/// Sammelt beim Anwenden der Lohnoptimierungen die Beträge aus Umwandlung (AusUmwandlung, aus dem
		/// bestehenden Brutto) und on top (OnTop).
		/// </summary>
		private struct Memento {
			public GehaltsrechnerKomplett Besitzer;
			public double AusUmwandlung;
			public double OnTop;
		}

		/// <summary>
		/// Ob ein Baustein in dieser Abrechnung gilt: aus Brutto, wenn Umwandlung möglich und
		/// gewählt ist und der Baustein aus Brutto kommt; sonst on top, wenn on top gewählt ist.
		/// </summary>
		private bool LohnopKorrektur(LohnOptimierung optimierung, ref Memento summen) {
			LohnOptimierungen lo = summen.Besitzer.person.LohnOptimierungen;
			if (optimierung.AusBrutto && lo.AusBruttoMoeglich) {
				return lo.ausBruttoAktiv;
			}
			return lo.onTopAktiv;
		}

		/// <summary>
		/// Zählt den Betrag eines Bausteins zur Umwandlung aus Brutto (AusUmwandlung), wenn er aus Brutto kommt
		/// und Umwandlung möglich ist, sonst zu den Beträgen on top (OnTop).
		/// </summary>
		private void LohnopUmrechnungBrutto(LohnOptimierung optimierung, bool ausBruttoMoeglich, ref Memento summen) {
			if (optimierung.AusBrutto && ausBruttoMoeglich) {
				summen.AusUmwandlung += optimierung.Betrag;
			} else {
				summen.OnTop += optimierung.Betrag;
			}
		}

		/// <summary>
		/// Bucht die Kosten eines Bausteins als Arbeitgeberkosten (Netto-Eintrag ohne Auszahlung):
		/// Kosten in Prozent des Betrags plus Kosten in Euro. Bei jeTag ist der Betrag ein Satz je
		/// Tag und zählt Menge mal. Ohne Kosten entsteht kein Eintrag.
		/// </summary>
		private void LohnopUmrechnungNetto(LohnOptimierung optimierung, string bezeichnung, bool jeTag) {
			double betrag = jeTag ? optimierung.Menge * optimierung.Betrag : optimierung.Betrag;
			double kosten = betrag * optimierung.Kosten / 100 + optimierung.KostenEuro;
			if (kosten != 0) {
				this.rechner.hrf.NettoBezuege.Add(new NettoBezug(bezeichnung, 0, true, kosten));
			}
		}
	}
}
