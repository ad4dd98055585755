using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using System;

namespace Finanzplaner.Rechner {
	public sealed partial class GehaltsrechnerKomplett {
		/// <summary>
		/// Wechsel der ersten neuen bAV von Pensionskasse oder Unterstützungskasse zur
		/// Direktversicherung (angeboten, wenn eine Zusatzversorgung besteht; Ergebnisse.ZeigeWechselPZDV).
		/// </summary>
		public void WechselPZDV() {
			this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.Direktversicherung;
		}

		/// <summary>
		/// Übernimmt die hochgerechnete Rente einer neuen bAV (Ergebnisse.Hochrechnung für die erste,
		/// Hochrechnung2 für die zweite) als Vertrag in die Vorsorgen: Beiträge der bAV ab dem
		/// Prognosemonat bis zum Rentenbeginn, danach die Rente lebenslang; mit garantie die
		/// Garantierente statt der Rente mit Überschüssen.
		/// </summary>
		public void CopyRentetoVorsorgen(GehaltsrechnerKomplettErgebnisHochrechnung hochrechnung, bool garantie = false) {
			bool zweite = ReferenceEquals(hochrechnung, Ergebnisse.Hochrechnung2);
			baVVorgaben vorgaben = zweite ? this.person.bAVAngaben.neuebAV2 : this.person.bAVAngaben.neuebAV1;
			GehaltsrechnerKomplettErgebnisbAV bav = zweite ? Ergebnisse.neue_Bav_2 : Ergebnisse.neue_Bav;
			if (hochrechnung.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner) {
				return;
			}
			double beitragAN = vorgaben.bAV_ANAnteil + bav.BeitragVWLUmschichtungAN;
			double beitragAG = bav.UmwandlungsbetragGesamt - beitragAN;
			DateTime beginn = new DateTime(this.fall.Prognosedatum.Year, this.fall.Prognosedatum.Month, 1);
			DateTime rentenbeginn = this.person.Rentenangaben.Ergebnisse.RentenPensionZahlungAbZeitpunkt;
			double rente = garantie ? hochrechnung.GeschaetzteGarantieRente : hochrechnung.GeschaetzteRente;
			string beschreibung = "neue bAV (" + hochrechnung.Beschriftung + ")" + (garantie ? " Garantierente" : string.Empty);
			this.fall.Vorsorgen.Liste.Add(new Vorsorge(this.fall, beschreibung, this.Zuordnung, beitragAN, beitragAG, eZahlungsweise.Monat, 0d, beginn, rentenbeginn,
				rente, eZahlungsweise.Monat, 0d, rentenbeginn, new DateTime(3000, 1, 1), hochrechnung.Durchfuehrungsweg.toVorsorgeart()));
		}

		/// <summary>
		/// Die Eingaben des Einkommensteuerrechners aus dem Gehalt der berechneten Person:
		/// Steuerjahr des Prognosedatums, Einzelveranlagung, Bundesland und Kirchensteuer der
		/// Person, ihr Kinderfreibetrag und als Einkommen das Jahresbrutto der aktuellen
		/// Abrechnung (steuerpflichtiges Brutto mal 12).
		/// </summary>
		public EinkommensteuerRechnerEingaben ToEinkommensteuerRechner() {
			int jahr = this.fall.Prognosedatum.Year;
			var eingaben = new EinkommensteuerRechnerEingaben();
			eingaben.EinkommenVorgabe = eEinkommenVorgabe.Einkommen;
			eingaben.Steuerjahr = SteuerjahreConverter.ConvertFromInt(jahr);
			eingaben.SteuerjahrVergleich = eingaben.Steuerjahr;
			eingaben.zvE = Ergebnisse.aktuelle_Abrechnung.SteuerpflichtigesBruttogehalt * 12;
			eingaben.Bundesland = this.person.Bundesland;
			eingaben.Kirchensteuerpflichtig = this.person.Kirchensteuerpflichtig;
			eingaben.KinderFreibetrag = KinderfreibetragConverterGesamt.ConvertFromDouble(this.person.Gehaltsangaben.Ergebnisse.Kinderfreibetrag);
			eingaben.Steuerberechnung_nach = 0;
			return eingaben;
		}

		/// <summary>
		/// Excel-Export des Gehaltsrechners: eine Tabelle mit den Zeilen der Abrechnung und je
		/// einer Spalte für die Abrechnungen aus Vorjahr, aktuell, nach Optimierung, nach den
		/// neuen bAV und nach dem Zeitwertkonto.
		/// </summary>
		public void ExportToExcel(string filename) {
			var abrechnungen = new[] { Ergebnisse.Abrechnung_Vorjahr, Ergebnisse.aktuelle_Abrechnung, Ergebnisse.nach_Aenderung, Ergebnisse.nach_neuer_bAV, Ergebnisse.nach_neuer_bAV_2, Ergebnisse.nach_Zeitwertkonto };
			FipoDataTable dt = new FipoDataTable();
			dt.TableName = "Gehaltsrechner";
			dt.Columns.Add("", "Vorjahr", "aktuell", "nach Optimierung", "nach neuer bAV", "nach 2. bAV", "nach Zeitwertkonto");
			Zeile(dt, "Gesamtbrutto", abrechnungen, a => a.GesamtBrutto);
			Zeile(dt, "Steuerpflichtiges Brutto", abrechnungen, a => a.SteuerpflichtigesBruttogehalt);
			Zeile(dt, "SV-pflichtiges Brutto", abrechnungen, a => a.SVPflichtigesBruttogehalt);
			Zeile(dt, "Lohnsteuer", abrechnungen, a => a.Lohnsteuer);
			Zeile(dt, "Solidaritätszuschlag", abrechnungen, a => a.Solidaritaetszuschlag);
			Zeile(dt, "Kirchensteuer", abrechnungen, a => a.Kirchensteuer);
			Zeile(dt, "Rentenversicherung", abrechnungen, a => a.RV_Beitrag);
			Zeile(dt, "Arbeitslosenversicherung", abrechnungen, a => a.AV_Beitrag);
			Zeile(dt, "Krankenversicherung", abrechnungen, a => a.KV_Beitrag);
			Zeile(dt, "Pflegeversicherung", abrechnungen, a => a.PV_Beitrag);
			Zeile(dt, "Nettoverdienst", abrechnungen, a => a.Nettoverdienst);
			Zeile(dt, "bAV-Beitrag AN", abrechnungen, a => a.bAVBeitragAN);
			Zeile(dt, "bAV-Beitrag AG", abrechnungen, a => a.bAVBeitragAG);
			Zeile(dt, "Auszahlungsbetrag", abrechnungen, a => a.Auszahlungsbetrag);
			Zeile(dt, "Netto nach PKV", abrechnungen, a => a.NettoNachPKV);
			Zeile(dt, "Gesamtkosten AG", abrechnungen, a => a.GesamtkostenAG);
			ExcelHelper.ExportDataTableToWorksheet(dt, filename);
		}

		private static void Zeile(FipoDataTable dt, string bezeichnung, GehaltsrechnerErgebnis[] abrechnungen, Func<GehaltsrechnerErgebnis, double> wert) {
			var zellen = new string[abrechnungen.Length + 1];
			zellen[0] = bezeichnung;
			for (int i = 0; i < abrechnungen.Length; i++) {
				zellen[i + 1] = wert(abrechnungen[i]).ToString("0.00");
			}
			dt.Rows.Add(zellen);
		}
	}
}
