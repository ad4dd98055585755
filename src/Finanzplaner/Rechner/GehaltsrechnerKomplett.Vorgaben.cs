using System;

namespace Finanzplaner.Rechner {
	public sealed partial class GehaltsrechnerKomplett {
		/// <summary>
		/// Setzt das Bruttogehalt so, dass der Nettoverdienst der aktuellen Abrechnung dem
		/// gewünschten Nettoeinkommen entspricht, und rechnet neu.
		/// </summary>
		public void NettoGehaltVorgeben(double netto) {
			WertSuchen(b => this.person.Gehaltsangaben.Bruttogehalt = b, netto,
				() => Ergebnisse.aktuelle_Abrechnung.Nettoverdienst, netto * 1.5);
		}

		/// <summary>
		/// Setzt die Gehaltserhöhung so, dass der Nettoverdienst nach der Änderung um den
		/// gewünschten Betrag über dem der aktuellen Abrechnung liegt, und rechnet neu.
		/// </summary>
		public void NettogehaltsErhoehung(double nettoErhoehung) {
			WertSuchen(b => this.person.bAVAngaben.Gehaltserhoehung = b, nettoErhoehung,
				() => Ergebnisse.nach_Aenderung.Nettoverdienst - Ergebnisse.aktuelle_Abrechnung.Nettoverdienst, nettoErhoehung * 2);
		}

		/// <summary>
		/// Setzt den AG-Anteil der neuen bAV auf den Betrag, bei dem die Gesamtkosten des
		/// Arbeitgebers gleich bleiben: der Arbeitgeber gibt seine SV-Ersparnis aus der
		/// Entgeltumwandlung als Zuschuss weiter.
		/// </summary>
		public void OptimalerArbeitgerAufwand() {
			WertSuchen(b => this.person.bAVAngaben.neuebAV1.bAV_AGAnteil = b, 0,
				() => Ergebnisse.nach_neuer_bAV.GesamtkostenAG - Ergebnisse.vor_neuer_bAV.GesamtkostenAG, this.person.bAVAngaben.neuebAV1.bAV_ANAnteil * 0.2);
		}

		/// <summary>Wie OptimalerArbeitgerAufwand für die Variante A.</summary>
		public void OptimalerArbeitgerAufwandA() {
			WertSuchen(b => this.person.bAVAngaben.neuebAV1A.bAV_AGAnteil = b, 0,
				() => Ergebnisse.nach_neuer_bAVA.GesamtkostenAG - Ergebnisse.vor_neuer_bAV.GesamtkostenAG, this.person.bAVAngaben.neuebAV1A.bAV_ANAnteil * 0.2);
		}

		/// <summary>Wie OptimalerArbeitgerAufwand für die Variante B.</summary>
		public void OptimalerArbeitgerAufwandB() {
			WertSuchen(b => this.person.bAVAngaben.neuebAV1B.bAV_AGAnteil = b, 0,
				() => Ergebnisse.nach_neuer_bAVB.GesamtkostenAG - Ergebnisse.vor_neuer_bAV.GesamtkostenAG, this.person.bAVAngaben.neuebAV1B.bAV_ANAnteil * 0.2);
		}

		/// <summary>Wie OptimalerArbeitgerAufwand für die Variante C.</summary>
		public void OptimalerArbeitgerAufwandC() {
			WertSuchen(b => this.person.bAVAngaben.neuebAV1C.bAV_AGAnteil = b, 0,
				() => Ergebnisse.nach_neuer_bAVC.GesamtkostenAG - Ergebnisse.vor_neuer_bAV.GesamtkostenAG, this.person.bAVAngaben.neuebAV1C.bAV_ANAnteil * 0.2);
		}

		/// <summary>
		/// Wie OptimalerArbeitgerAufwand für die zweite neue bAV, gemessen an der Abrechnung nach
		/// der ersten neuen bAV.
		/// </summary>
		public void OptimalerArbeitgerAufwand2() {
			WertSuchen(b => this.person.bAVAngaben.neuebAV2.bAV_AGAnteil = b, 0,
				() => Ergebnisse.nach_neuer_bAV_2.GesamtkostenAG - Ergebnisse.nach_neuer_bAV.GesamtkostenAG, this.person.bAVAngaben.neuebAV2.bAV_ANAnteil * 0.2);
		}

		/// <summary>
		/// Setzt den AN-Beitrag der ersten neuen bAV so, dass ihr Gesamtbeitrag (AN, AG, prozentualer
		/// und BRSG-Zuschuss, umgeschichtete VWL) dem gewünschten Betrag entspricht, und rechnet neu.
		/// </summary>
		public void Gesamtoptimierung(double gesamtbeitrag) {
			WertSuchen(b => this.person.bAVAngaben.neuebAV1.bAV_ANAnteil = b, gesamtbeitrag,
				() => Ergebnisse.neue_Bav.UmwandlungsbetragGesamt, gesamtbeitrag);
		}

		/// <summary>Wie Gesamtoptimierung für die Variante A.</summary>
		public void GesamtoptimierungA(double gesamtbeitrag) {
			WertSuchen(b => this.person.bAVAngaben.neuebAV1A.bAV_ANAnteil = b, gesamtbeitrag,
				() => Ergebnisse.neue_Bav_A.UmwandlungsbetragGesamt, gesamtbeitrag);
		}

		/// <summary>Wie Gesamtoptimierung für die Variante B.</summary>
		public void GesamtoptimierungB(double gesamtbeitrag) {
			WertSuchen(b => this.person.bAVAngaben.neuebAV1B.bAV_ANAnteil = b, gesamtbeitrag,
				() => Ergebnisse.neue_Bav_B.UmwandlungsbetragGesamt, gesamtbeitrag);
		}

		/// <summary>Wie Gesamtoptimierung für die Variante C.</summary>
		public void GesamtoptimierungC(double gesamtbeitrag) {
			WertSuchen(b => this.person.bAVAngaben.neuebAV1C.bAV_ANAnteil = b, gesamtbeitrag,
				() => Ergebnisse.neue_Bav_C.UmwandlungsbetragGesamt, gesamtbeitrag);
		}

		/// <summary>Wie Gesamtoptimierung für die zweite neue bAV.</summary>
		public void Gesamtoptimierung2(double gesamtbeitrag) {
			WertSuchen(b => this.person.bAVAngaben.neuebAV2.bAV_ANAnteil = b, gesamtbeitrag,
				() => Ergebnisse.neue_Bav_2.UmwandlungsbetragGesamt, gesamtbeitrag);
		}

		/// <summary>
		/// Setzt die im Jahr bereits abgerechneten Einmalbezüge so, dass die Lohnsteuer der
		/// Sonderzahlung (sonstige Bezüge) in der aktuellen Abrechnung der Lohnsteuer laut
		/// Gehaltszettel entspricht (frühere Einmalbezüge heben über den Jahresarbeitslohn die
		/// Steuer der Sonderzahlung), und rechnet neu.
		/// </summary>
		public void LohnsteuerSonderzahlungVorgeben(double lohnsteuer) {
			WertSuchen(b => this.person.Gehaltsangaben.Einmalbezuege = b, lohnsteuer,
				() => Ergebnisse.aktuelle_Abrechnung.ErgebnisseS.Lohnsteuer, this.person.Gehaltsangaben.Einmalbezuege);
		}

		/// <summary>
		/// Ermittelt bei privat Versicherten den Beitrag der Basisabsicherung zur PKV, bei dem die
		/// Lohnsteuer der aktuellen Abrechnung der Lohnsteuer laut Gehaltszettel entspricht (der
		/// Beitrag mindert über die Vorsorgepauschale die Lohnsteuer), und rechnet neu. startwert
		/// ist der erste Versuch der Suche (0: 100 €). Gesetzlich Versicherte bleiben unverändert.
		/// </summary>
		public void ErmittlePKVBeitrag(double lohnsteuer, double startwert) {
			if (this.person.Krankenversicherung.Versicherungstyp != eKrankenversicherung.Privat) {
				return;
			}
			WertSuchen(b => this.person.Krankenversicherung.PKV_BeitragBasisleistungen = b, lohnsteuer,
				() => Ergebnisse.aktuelle_Abrechnung.Lohnsteuer, startwert);
		}

		/// <summary>
		/// Sucht mit dem Sekantenverfahren über die schnelle Berechnung den Eingabewert, bei dem
		/// wert() das Ziel erreicht (auf den Cent genau, höchstens 20 Schritte, nicht negativ),
		/// setzt ihn auf den Cent gerundet und rechnet vollständig neu.
		/// </summary>
		private void WertSuchen(Action<double> setze, double ziel, Func<double> wert, double start) {
			double x0 = 0;
			setze(0);
			Berechnen(true);
			double y0 = wert();
			double x1 = start > 0 ? start : 100;
			for (int i = 0; i < 20 && Math.Abs(y0 - ziel) >= 0.005; i++) {
				setze(Math.Round(x1, 2));
				Berechnen(true);
				double y1 = wert();
				if (Math.Abs(y1 - ziel) < 0.005 || y1 == y0)
					break;
				double x2 = x1 + (ziel - y1) * (x1 - x0) / (y1 - y0);
				x0 = x1;
				y0 = y1;
				x1 = Math.Max(0, x2);
			}
			if (Math.Abs(y0 - ziel) < 0.005 && x0 == 0)
				x1 = 0;
			setze(Math.Round(x1, 2));
			Berechnen(false);
		}
	}
}
