using System;

namespace Finanzplaner.Rechner {
	public sealed partial class GehaltsrechnerKomplett {
		/// <summary>
		/// Zweiter Name des Schalters Hochrechnung_eliQa, unter dem der Druck des Gehaltsrechners
		/// ihn setzt.
		/// </summary>
		public bool Hochrechnung_belviVia {
			get { return Hochrechnung_eliQa; }
			set { Hochrechnung_eliQa = value; }
		}

		/// <summary>
		/// Setzt den AN-Beitrag der neuen bAV so, dass der Auszahlungsbetrag um den gewünschten
		/// Netto-Verzicht sinkt (0: keine Umwandlung), und rechnet neu.
		/// </summary>
		public void NettoverzichtNeuebAV(double nettoVerzicht) {
			NettoverzichtSetzen(b => this.person.bAVAngaben.neuebAV1.bAV_ANAnteil = b, nettoVerzicht,
				() => Ergebnisse.vor_neuer_bAV.Auszahlungsbetrag - Ergebnisse.nach_neuer_bAV.Auszahlungsbetrag);
		}

		/// <summary>Wie NettoverzichtNeuebAV für die Variante A (Netto nach PKV).</summary>
		public void NettoverzichtNeuebAVA(double nettoVerzicht) {
			NettoverzichtSetzen(b => this.person.bAVAngaben.neuebAV1A.bAV_ANAnteil = b, nettoVerzicht,
				() => Ergebnisse.vor_neuer_bAV.NettoNachPKV - Ergebnisse.nach_neuer_bAVA.NettoNachPKV);
		}

		/// <summary>Wie NettoverzichtNeuebAV für die Variante B (Netto nach PKV).</summary>
		public void NettoverzichtNeuebAVB(double nettoVerzicht) {
			NettoverzichtSetzen(b => this.person.bAVAngaben.neuebAV1B.bAV_ANAnteil = b, nettoVerzicht,
				() => Ergebnisse.vor_neuer_bAV.NettoNachPKV - Ergebnisse.nach_neuer_bAVB.NettoNachPKV);
		}

		/// <summary>Wie NettoverzichtNeuebAV für die Variante C (Netto nach PKV).</summary>
		public void NettoverzichtNeuebAVC(double nettoVerzicht) {
			NettoverzichtSetzen(b => this.person.bAVAngaben.neuebAV1C.bAV_ANAnteil = b, nettoVerzicht,
				() => Ergebnisse.vor_neuer_bAV.NettoNachPKV - Ergebnisse.nach_neuer_bAVC.NettoNachPKV);
		}

		/// <summary>
		/// Wie NettoverzichtNeuebAV für die zweite neue bAV, gemessen an der Abrechnung nach der
		/// ersten neuen bAV.
		/// </summary>
		public void Nettoverzicht2(double nettoVerzicht) {
			NettoverzichtSetzen(b => this.person.bAVAngaben.neuebAV2.bAV_ANAnteil = b, nettoVerzicht,
				() => Ergebnisse.nach_neuer_bAV.Auszahlungsbetrag - Ergebnisse.nach_neuer_bAV_2.Auszahlungsbetrag);
		}

		/// <summary>
		/// Setzt den monatlichen Beitrag zum Zeitwertkonto so, dass der Auszahlungsbetrag gegenüber
		/// der Abrechnung nach den neuen bAVs um den gewünschten Netto-Verzicht sinkt.
		/// </summary>
		public void NettoverzichtZWK(double nettoVerzicht) {
			NettoverzichtSetzen(b => this.person.bAVAngaben.BeitragZeitwertkonto = b, nettoVerzicht,
				() => Ergebnisse.nach_neuer_bAV_2.Auszahlungsbetrag - Ergebnisse.nach_Zeitwertkonto.Auszahlungsbetrag);
		}

		/// <summary>
		/// Sucht den Umwandlungsbetrag zum Netto-Verzicht: Sekantenverfahren über die schnelle
		/// Berechnung (der Verzicht wächst mit dem Beitrag, aber wegen Steuer und SV langsamer als
		/// dieser), auf den Cent gerundet; danach eine vollständige Berechnung.
		/// </summary>
		private void NettoverzichtSetzen(Action<double> setzeBeitrag, double nettoVerzicht, Func<double> verzicht) {
			if (nettoVerzicht <= 0) {
				setzeBeitrag(0);
				Berechnen(false);
				return;
			}
			double b0 = 0, v0 = 0;
			double b1 = nettoVerzicht * 2;
			for (int i = 0; i < 20; i++) {
				setzeBeitrag(Math.Round(b1, 2));
				Berechnen(true);
				double v1 = verzicht();
				if (Math.Abs(v1 - nettoVerzicht) < 0.005 || v1 == v0)
					break;
				double b2 = b1 + (nettoVerzicht - v1) * (b1 - b0) / (v1 - v0);
				b0 = b1;
				v0 = v1;
				b1 = Math.Max(0, b2);
			}
			setzeBeitrag(Math.Round(b1, 2));
			Berechnen(false);
		}
	}
}
