using System;
using System.Collections.Generic;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner {
	public sealed partial class GehaltsrechnerKomplett {
		/// <summary>
		/// Zeilen der Arbeitnehmersicht: Betrag der Abrechnung und ob ein höherer Wert für den
		/// Arbeitnehmer günstiger ist (Bezüge, Netto, Auszahlung) oder ungünstiger (Abzüge).
		/// </summary>
		private static readonly KeyValuePair<string, Func<GehaltsrechnerErgebnis, double>>[] ZeilenAN = {
			Zeile("GesamtBrutto", e => e.GesamtBrutto),
			Zeile("SteuerpflichtigesBruttogehalt", e => e.SteuerpflichtigesBruttogehalt),
			Zeile("SVPflichtigesBruttogehalt", e => e.SVPflichtigesBruttogehalt),
			Zeile("Lohnsteuer", e => -e.Lohnsteuer),
			Zeile("Solidaritaetszuschlag", e => -e.Solidaritaetszuschlag),
			Zeile("Kirchensteuer", e => -e.Kirchensteuer),
			Zeile("steuerrechtliche_Abzuege", e => -e.steuerrechtliche_Abzuege),
			Zeile("KV_Beitrag", e => -e.KV_Beitrag),
			Zeile("PV_Beitrag", e => -e.PV_Beitrag),
			Zeile("RV_Beitrag", e => -e.RV_Beitrag),
			Zeile("AV_Beitrag", e => -e.AV_Beitrag),
			Zeile("SV_rechtliche_Abzuege", e => -e.SV_rechtliche_Abzuege),
			Zeile("Summe_Abzuege_gesamt", e => -e.Summe_Abzuege_gesamt),
			Zeile("Nettoverdienst", e => e.Nettoverdienst),
			Zeile("NettoBezuegeAbzuege", e => e.NettoBezuegeAbzuege),
			Zeile("Auszahlungsbetrag", e => e.Auszahlungsbetrag),
			Zeile("SummePKV", e => -e.SummePKV),
			Zeile("NettoNachPKV", e => e.NettoNachPKV),
			Zeile("bAVBeitragAG", e => e.bAVBeitragAG),
			Zeile("VWL_AG", e => e.VWL_AG)
		};

		/// <summary>
		/// Zeilen der Arbeitgebersicht: was der Arbeitgeber zahlt, ist bei höherem Wert ungünstiger;
		/// der Förderbetrag nach § 100 EStG mindert seine Kosten.
		/// </summary>
		private static readonly KeyValuePair<string, Func<GehaltsrechnerErgebnis, double>>[] ZeilenAG = {
			Zeile("GesamtBrutto", e => -e.GesamtBrutto),
			Zeile("SVBelastung_AG", e => -e.SVBelastung_AG),
			Zeile("SVBelastung_AG_inkl_PauschalSteuer", e => -e.SVBelastung_AG_inkl_PauschalSteuer),
			Zeile("bAVBeitragAG", e => -e.bAVBeitragAG),
			Zeile("BeitragAGArbeitszeitwertkonto", e => -e.BeitragAGArbeitszeitwertkonto),
			Zeile("VWL_AG", e => -e.VWL_AG),
			Zeile("ZusatzkostenAG", e => -e.ZusatzkostenAG),
			Zeile("ZuschussAGP100EStG", e => e.ZuschussAGP100EStG),
			Zeile("GesamtkostenAG", e => -e.GesamtkostenAG)
		};

		private static KeyValuePair<string, Func<GehaltsrechnerErgebnis, double>> Zeile(string name, Func<GehaltsrechnerErgebnis, double> wert) {
			return new KeyValuePair<string, Func<GehaltsrechnerErgebnis, double>>(name, wert);
		}

		/// <summary>
		/// Vergleich zweier Abrechnungen aus Sicht des Arbeitnehmers: die zweite Spalte gegen die erste.
		/// </summary>
		private GehaltsabrechnungRow FarbGehaltsabrechnung(GehaltsrechnerErgebnis vorher, GehaltsrechnerErgebnis nachher) {
			return Vergleiche(new GehaltsabrechnungRow(), ZeilenAN, false, vorher, nachher);
		}

		/// <summary>
		/// Vergleich von vier Spalten aus Sicht des Arbeitnehmers. Mit vergleichMitVorspalte wird jede
		/// Spalte gegen die links daneben verglichen (aufeinander folgende Schritte), sonst jede gegen
		/// die erste (Varianten derselben Ausgangslage).
		/// </summary>
		private GehaltsabrechnungRow FarbGehaltsabrechnung(GehaltsrechnerErgebnis e1, GehaltsrechnerErgebnis e2, GehaltsrechnerErgebnis e3, GehaltsrechnerErgebnis e4, bool vergleichMitVorspalte) {
			return Vergleiche(new GehaltsabrechnungRow(), ZeilenAN, vergleichMitVorspalte, e1, e2, e3, e4);
		}

		/// <summary>
		/// Vergleich zweier Abrechnungen aus Sicht des Arbeitgebers: die zweite Spalte gegen die erste.
		/// </summary>
		private ArbeitgebersichtViewRow FarbArbeitgeber(GehaltsrechnerErgebnis vorher, GehaltsrechnerErgebnis nachher) {
			return (ArbeitgebersichtViewRow)Vergleiche(new ArbeitgebersichtViewRow(), ZeilenAG, false, vorher, nachher);
		}

		/// <summary>
		/// Vergleich von vier Spalten aus Sicht des Arbeitgebers, jede gegen die erste.
		/// </summary>
		private ArbeitgebersichtViewRow FarbGehaltsabrechnungAG(GehaltsrechnerErgebnis e1, GehaltsrechnerErgebnis e2, GehaltsrechnerErgebnis e3, GehaltsrechnerErgebnis e4) {
			return (ArbeitgebersichtViewRow)Vergleiche(new ArbeitgebersichtViewRow(), ZeilenAG, false, e1, e2, e3, e4);
		}

		/// <summary>
		/// Trägt für jede Zeile und jede Spalte ab der zweiten die Tendenz gegenüber der
		/// Vergleichsspalte ein; Unterschiede unter einem halben Cent gelten als gleich.
		/// </summary>
		private static GehaltsabrechnungRow Vergleiche(GehaltsabrechnungRow row, KeyValuePair<string, Func<GehaltsrechnerErgebnis, double>>[] zeilen, bool vergleichMitVorspalte, params GehaltsrechnerErgebnis[] spalten) {
			foreach (var zeile in zeilen) {
				for (int i = 1; i < spalten.Length; i++) {
					double basis = zeile.Value(spalten[vergleichMitVorspalte ? i - 1 : 0]);
					double diff = zeile.Value(spalten[i]) - basis;
					row.SetzeTendenz(zeile.Key, i, Math.Abs(diff) < 0.005 ? 0 : Math.Sign(diff));
				}
			}
			return row;
		}

		/// <summary>
		/// Setzt die Schriftfarben aller Vergleichszeilen des Ergebnisses: günstiger grün,
		/// ungünstiger rot, gleich schwarz.
		/// </summary>
		private void LeseFarben() {
			var rows = new GehaltsabrechnungRow[] {
				Ergebnisse.GehaltsabrechnungRow1, Ergebnisse.GehaltsabrechnungRow2, Ergebnisse.GehaltsabrechnungRow3,
				Ergebnisse.GehaltsabrechnungRow4, Ergebnisse.GehaltsabrechnungRow5, Ergebnisse.GehaltsabrechnungRowStaffel,
				Ergebnisse.GehaltsabrechnungRowOptimierung, Ergebnisse.GehaltsabrechnungRowOptimierungDiff,
				Ergebnisse.GehaltsabrechnungRownachbAV, Ergebnisse.GehaltsabrechnungRowOptimierungAG,
				Ergebnisse.GehaltsabrechnungRownachbAVAG, Ergebnisse.GehaltsabrechnungRowStaffelKomplett,
				Ergebnisse.ArbeitgeberRow1, Ergebnisse.ArbeitgeberRow2, Ergebnisse.ArbeitgeberRow3,
				Ergebnisse.ArbeitgeberRow4, Ergebnisse.ArbeitgeberRow5, Ergebnisse.ArbeitgeberRowStaffel
			};
			foreach (GehaltsabrechnungRow row in rows) {
				if (row != null) {
					row.LeseFarben(fpColors.Green, fpColors.Red, fpColors.Black);
				}
			}
		}

		/// <summary>
		/// Stellt nach allen Varianten (Optimierung, neue bAV, Zeitwertkonto) die Eingaben und das
		/// Ergebnis des Abrechnungsprogramms wieder auf die laufende Abrechnung der Person, so dass
		/// spätere Aufrufe am Rechner (Lohnsteuervorgabe, PKV-Beitrag) von ihr ausgehen.
		/// </summary>
		private void CalcHRBerechnungLaeuft() {
			CalcHRBerechnung();
			// The optimisation amounts are cleared as for the current slip in Berechnen().
			this.rechner.hrf.Pauschal15 = 0;
			this.rechner.hrf.Pauschal25 = 0;
			this.rechner.hrf.Verpflegungsmehraufwand = 0;
			this.rechner.hrf.Erholungsbeihilfe = 0;
			this.rechner.hrf.Pauschal30 = 0;
			this.rechner.Berechnen();
		}
	}
}
