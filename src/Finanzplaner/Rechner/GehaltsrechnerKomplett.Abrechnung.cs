using A;
using Finanzplaner.Kundenverwaltung;
using System;
using System.Linq;

namespace Finanzplaner.Rechner {
	public sealed partial class GehaltsrechnerKomplett {
		/// <summary>
		/// Übernimmt die Gehaltsangaben der berechneten Person in die Eingaben der Gehaltsrechnung
		/// (rechner.hrf), wie LohnsteuerEingabe.AusFallUebernehmen es für die Lohnsteuer tut. Die
		/// Listen der Bezüge und Durchführungswege werden neu gefüllt, so dass nichts von einem
		/// früheren Lauf (Optimierungen, neue bAV, Gehaltserhöhung) stehen bleibt. Die Korrekturen
		/// der Bruttogehälter (hrf.KorrekturStBrutto, hrf.KorrekturSVBrutto) und das Abrechnungsdatum bleiben, wie Berechnen()
		/// sie gesetzt hat.
		/// </summary>
		private void CalcHRBerechnung() {
			GehaltsrechnungEingabenIntern hrf = this.rechner.hrf;
			Erwachsener p = this.person;
			Gehaltsangaben g = p.Gehaltsangaben;
			// An unset birth date falls back to today, as in LohnsteuerEingabe.
			hrf.Geburtsdatum = p.Geburtsdatum < new DateTime(1900, 1, 1) ? DateTime.Today : p.Geburtsdatum;
			hrf.Berufsgruppe = p.Berufsgruppe;
			hrf.Bundesland = p.Bundesland;
			hrf.BundeslandKirchensteuer = p.BundeslandFuerKirchensteuer;
			hrf.Kirchensteuerpflichtig = p.Kirchensteuerpflichtig;
			hrf.RVAnteilSelbstaendiger = g.RVAnteilSelbstaendiger;
			hrf.RVZuschussSelbstaendiger = g.RVZuschussSelbstaendiger;
			hrf.RegelungUnter400 = eRegelungUnter400.Minijobregelung;
			// A second job is always taxed with class 6.
			hrf.Steuerklasse = g.ZweitJob ? 6 : g.Steuerklasse;
			hrf.Faktor = g.Steuerklasse_IV_Faktor == 0 ? 1.0 : g.Steuerklasse_IV_Faktor;
			hrf.Kinderfreibetrag = g.Ergebnisse.Kinderfreibetrag;
			// The care discount counts the person's own children under 25 (§ 55 Abs. 3 SGB XI).
			hrf.AnzahlKinder = this.fall.Kinder.Liste.Count(k => (p.Zuordnung == eZuordnung.Partner ? k.KindschaftsverhaeltnisPartner : k.KindschaftsverhaeltnisKunde) != eKindschaftsverhaeltnis.keins && k.Geburtsdatum.AddYears(25) > this.fall.Prognosedatum);
			// Self-employed income is entered per year; the payroll works with months.
			hrf.Bruttogehalt = BerufsgruppeConverter.isFreiberuflerSelbstaendiger(p.Berufsgruppe) ? g.Einkuenfte / 12.0 : g.Bruttogehalt;
			hrf.RentenKrankenversicherungspflichtig = p.Berufsgruppe != eBerufsgruppe.Vorstand || g.RentenversicherungsPflichtig;
			hrf.Arbeitslosenversicherungspflichtig = p.Berufsgruppe != eBerufsgruppe.Vorstand || g.ArbeitslosenversicherungsPflichtig;
			hrf.Werkstudent = g.WerksstudentenregelungAnwenden;
			// The insolvency levy U3 (GehaltsrechnungIntern charges it only with InsolvenzgeldumlagePflichtig) is not owed by a private
			// household (§ 358 SGB III); the public employers that section also exempts are not
			// told apart in the inputs.
			hrf.InsolvenzgeldumlagePflichtig = !g.Minijob_Beschaeftigung_Privathaushalt;
			hrf.UebergangsregelungGleitzone = g.UebergangsregelungGleitzone;
			hrf.GleitzonenregelungAV = g.GleitzonenregelungAV;
			hrf.GleitzonenregelungRV = g.GleitzonenregelungRV;
			hrf.GleitzonenregelungKV = g.GleitzonenregelungKV;
			hrf.GleitzonenregelungPV = g.GleitzonenregelungPV;
			hrf.VWLArbeitgeber = g.VWL_AG;
			hrf.VWLArbeitnehmer = g.VWL_AN;
			hrf.GeldwerterVorteil = g.GeltwerterVorteil;
			hrf.Freibetrag = g.FreiHinzurechnungBetrag;
			hrf.Sachbezuege = 0;
			hrf.ZeitwertkontoAN = 0;
			hrf.ZeitwertkontoAG = 0;
			hrf.VertraglicheEntgeltoptimierung = 0;
			hrf.LohnkonzeptOnTop = 0;
			hrf.Krankenversicherung = p.Krankenversicherung.ToKVIntern();
			hrf.Zusatzversorgungskasse.Zusatzversorgung = g.Zusatzversorgung;
			hrf.Zusatzversorgungskasse.UmlageAG = g.ZVKArbeitgeberumlage;
			hrf.Zusatzversorgungskasse.UmlageAN = g.ZVKArbeitnehmerumlage;
			hrf.Zusatzversorgungskasse.BeitragKapitaldeckungAG = g.ZVKAGBeitragKapitaldeckung;
			hrf.Zusatzversorgungskasse.BeitragKapitaldeckungAN = g.ZVKANBeitragKapitaldeckung;
			hrf.Zusatzversorgungskasse.MaxPauschalversteuert = g.ZVKMaxPauschalversteuert;
			hrf.Zusatzversorgungskasse.ZVKModell = g.ZVKModell;
			hrf.ZVKEntgelt = g.ZVKPflichtigesBrutto;

			// One-off payments: those due in the month of the slip are paid now (Einmalzahlung), those due
			// earlier in the year are already settled (BereitsAbgerechneteEinmalbezuege), as are the one-off payments entered as
			// settled in earlier payrolls (Einmalbezuege).
			hrf.Einmalzahlung = 0;
			hrf.BereitsAbgerechneteEinmalbezuege = g.Einmalbezuege;
			foreach (Sonderzahlung sz in new[] { g.Sonderzahlung1, g.Sonderzahlung2, g.Sonderzahlung3 }) {
				if (sz == null || sz.IsEmpty() || sz.SonderzahlungMonat == eMonat.Keine) {
					continue;
				}
				int monat = MonatConverter.ToInt(sz.SonderzahlungMonat);
				if (monat == this.fall.Prognosedatum.Month) {
					hrf.Einmalzahlung += sz.Betrag;
				} else if (monat < this.fall.Prognosedatum.Month) {
					hrf.BereitsAbgerechneteEinmalbezuege += sz.Betrag;
				}
			}

			hrf.BruttoBezuege.Clear();
			foreach (BruttoBezug bezug in g.Bruttobezuege) {
				if (bezug.Aktiv && bezug.Betrag != 0) {
					hrf.BruttoBezuege.Add(new BruttoBezugIntern(bezug));
				}
			}
			hrf.NettoBezuege.Clear();
			foreach (NettoBezug bezug in g.Nettobezuege) {
				if (bezug.Aktiv && bezug.Betrag != 0) {
					hrf.NettoBezuege.Add(bezug.DeepCopy());
				}
			}
			hrf.Lohnoptimierungen.Clear();
			// The person's running monthly company pensions that are paid at the date of the slip.
			hrf.Durchfuehrungswege.Clear();
			foreach (Vorsorge v in this.fall.Vorsorgen.Liste) {
				if (!v.Aktiv || v.Zuordnung != this.Zuordnung || v.ZahlungsstromEinzahlungsphase.Betrag == 0 || v.ZahlungsstromEinzahlungsphase.Zahlungsweise != eZahlungsweise.Monat) {
					continue;
				}
				if (v.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnZeitpunktErrechnet > this.fall.Prognosedatum || this.fall.Prognosedatum > v.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet) {
					continue;
				}
				eDurchfuehrungsweg_bAV weg = DurchführungswegConverter.ConvertFromVorsorgeart(v.Vorsorgeart);
				if (weg != eDurchfuehrungsweg_bAV.keiner) {
					hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(weg, eZahlungsweise.Monat, v.ZahlungsstromEinzahlungsphase.Betrag, v.ZahlungsstromEinzahlungsphase.BetragAG));
				}
			}
		}

		/// <summary>
		/// Nettolohnversteuerung eines Bausteins: der Arbeitgeber zahlt den Betrag netto und trägt
		/// Lohnsteuer (und mit svPflichtig die SV-Beiträge des Arbeitnehmers) darauf. Der Betrag
		/// wird dazu auf ein Brutto hochgerechnet, das den Nettoverdienst genau um den Betrag hebt;
		/// dieses Brutto kommt als Bezug ans Ende von hrf.BruttoBezuege. Ans Ende von hrf.NettoBezuege kommt ein
		/// Netto-Eintrag: bei einem Sachbezug der Abzug des Betrags (er wird nicht ausgezahlt),
		/// sonst ein Eintrag ohne Betrag. Rückgabe: der Teil des Bruttos über dem Betrag, also die
		/// vom Arbeitgeber übernommenen Abgaben.
		/// </summary>
		private double LohnopNettoVersteuerung(LohnOptimierung optimierung, bool svPflichtig) {
			this.rechner.Berechnen();
			double nettoVorher = this.rechner.hrg.Nettoverdienst;
			var bezug = new BruttoBezugIntern(optimierung.Beschreibung + " (Nettolohnversteuerung)", eBezugsart.L, svPflichtig ? eBezugsart.L : eBezugsart.F, optimierung.Betrag);
			this.rechner.hrf.BruttoBezuege.Add(bezug);
			// Fixed-point search: raise the gross by what the net still falls short. Taxes grow
			// with the gross, so the steps shrink; 30 steps reach the cent.
			for (int i = 0; i < 30; i++) {
				this.rechner.Berechnen();
				double fehlt = optimierung.Betrag - (this.rechner.hrg.Nettoverdienst - nettoVorher);
				if (Math.Abs(fehlt) < 0.005) {
					break;
				}
				bezug.Betrag += fehlt;
			}
			bezug.Betrag = Math.Round(bezug.Betrag, 2);
			this.rechner.hrf.NettoBezuege.Add(new NettoBezug(optimierung.Beschreibung, optimierung.Sachbezug ? -optimierung.Betrag : 0));
			return bezug.Betrag - optimierung.Betrag;
		}
	}
}
