using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;

namespace Finanzplaner.Rechner {
	public sealed partial class GehaltsrechnerKomplett {
		/// <summary>
		/// Blendet im Druckdialog die Abschnitte aus, für die diese Berechnung nichts enthält:
		/// Lohnzettel, Rentenhochrechnung und Variantenberechnung ohne die jeweilige neue bAV, den
		/// Lohnzettel nach Zeitkonto ohne Beitrag zum Zeitwertkonto. Ausgeblendete Abschnitte werden
		/// auch abgewählt.
		/// </summary>
		public void ModifyPrintObject(print_object po) {
			bAVAngaben b = this.person.bAVAngaben;
			bool bav1 = b.neuebAV1.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner;
			bool bav2 = b.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner;
			bool varianteA = b.neuebAV1A.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner;
			Zeige(po.PrintArgsList, GehaltsrechnerPrintStrings._print_rente_str, bav1);
			Zeige(po.PrintArgsList, GehaltsrechnerPrintStrings.GehaltsrechnerVariantenberechnung._print_variantenberechnung_root_str, varianteA);
			Zeige(po.PrintArgsList, GehaltsrechnerPrintStrings.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_bav_str, bav1);
			Zeige(po.PrintArgsList, GehaltsrechnerPrintStrings.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_bav_2_str, bav2);
			Zeige(po.PrintArgsList, GehaltsrechnerPrintStrings.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_ZK_str, b.BeitragZeitwertkonto != 0);
			Zeige(po.PrintArgsList, GehaltsrechnerPrintStrings.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_bav_A_str, varianteA);
			Zeige(po.PrintArgsList, GehaltsrechnerPrintStrings.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_bav_B_str, b.neuebAV1B.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner);
			Zeige(po.PrintArgsList, GehaltsrechnerPrintStrings.GehaltsrechnerLohnGehaltZettel._print_gehaltszettel_neue_bav_C_str, b.neuebAV1C.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner);
		}

		/// <summary>Sucht den Abschnitt in allen Gruppen und blendet ihn ein oder aus.</summary>
		private static void Zeige(List<print_args_entry> liste, string beschreibung, bool zeigen) {
			if (liste == null) {
				return;
			}
			foreach (print_args_entry eintrag in liste) {
				if (eintrag.description == beschreibung) {
					eintrag.Show = zeigen;
					if (!zeigen) {
						eintrag.selected = false;
					}
				}
				Zeige(eintrag.args, beschreibung, zeigen);
			}
		}
	}
}
