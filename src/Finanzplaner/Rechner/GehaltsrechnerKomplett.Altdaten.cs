using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner {
	public sealed partial class GehaltsrechnerKomplett {
		/// <summary>
		/// Übernimmt die bAV-Angaben älterer Dateien (Durchführungsweg, AN- und AG-Anteil,
		/// VWL-Umschichtung, prozentualer AG-Zuschuss je bAV) in die neue erste und zweite bAV der
		/// Person, sofern dort noch kein Durchführungsweg gewählt ist. Die alten Angaben werden danach
		/// geleert, so dass sie nur einmal übernommen werden und spätere Eingaben nicht überschreiben.
		/// </summary>
		public void CopybavAngaben(Erwachsener person) {
			if (person == null) {
				return;
			}
			bAVAngaben b = person.bAVAngaben;
			if (b.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner && b.neuebAV1.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner) {
				b.neuebAV1.Durchfuehrungsweg = b.Durchfuehrungsweg;
				b.neuebAV1.bAV_ANAnteil = b.bAV_ANAnteil;
				b.neuebAV1.bAV_AGAnteil = b.bAV_AGAnteil;
				b.neuebAV1.bAV_VWL_Umschichten = b.bAV_VWL_Umschichten ? eVWLUmschichtung.JA_Komplett : eVWLUmschichtung.Nein;
				b.neuebAV1.bAV_VWL_Umschichten_AGZuschuss = b.bAV_VWL_Umschichten_AGZuschuss;
				b.neuebAV1.AGZuschussProzentAuswahl = b.AGZuschussProzentAuswahl;
				b.neuebAV1.AGZuschussProzent = b.AGZuschussProzent;
				b.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.keiner;
				b.bAV_ANAnteil = 0;
				b.bAV_AGAnteil = 0;
			}
			if (b.Durchfuehrungsweg2 != eDurchfuehrungsweg_bAV.keiner && b.neuebAV2.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner) {
				b.neuebAV2.Durchfuehrungsweg = b.Durchfuehrungsweg2;
				b.neuebAV2.bAV_ANAnteil = b.bAV_ANAnteil2;
				b.neuebAV2.bAV_AGAnteil = b.bAV_AGAnteil2;
				b.neuebAV2.AGZuschussProzentAuswahl = b.AGZuschussProzentAuswahl2;
				b.neuebAV2.AGZuschussProzent = b.AGZuschussProzent2;
				b.Durchfuehrungsweg2 = eDurchfuehrungsweg_bAV.keiner;
				b.bAV_ANAnteil2 = 0;
				b.bAV_AGAnteil2 = 0;
			}
		}
	}
}
