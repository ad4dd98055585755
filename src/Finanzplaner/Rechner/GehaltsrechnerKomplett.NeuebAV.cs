using A;
using System;

namespace Finanzplaner.Rechner {
	public sealed partial class GehaltsrechnerKomplett {
		/// <summary>
		/// Rechnet eine Variante der Staffel (neuebAV1A, 1B, 1C) auf dem Stand vor der neuen bAV:
		/// prozentualer AG-Zuschuss, der Weg in hrf.Durchfuehrungswege, BRSG-Zuschuss, Abrechnung nach ziel und
		/// Umwandlungsbetrag in ergebnis. Der Weg wird danach wieder entfernt, so dass die
		/// folgenden Stufen die Staffel nicht sehen. VWL werden in der Staffel nicht umgeschichtet.
		/// </summary>
		private void SetzeBAVEingabenUndRechne(baVVorgaben vorgaben, GehaltsrechnerKomplettErgebnisbAV ergebnis, GehaltsrechnerErgebnis ziel) {
			ergebnis.AGZuschussBRSG = 0;
			ergebnis.BeitragVWLUmschichtung = 0;
			ergebnis.BeitragVWLUmschichtungAN = 0;
			ergebnis.BeitragVWLUmschichtungAG = 0;
			ergebnis.ZeigeDurchführungswegEingaben = (vorgaben.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner).SetzeVisibility();
			if (vorgaben.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner) {
				ergebnis.AGZuschussProzentual = 0;
				ergebnis.AGZuschussProzentualText = string.Empty;
				ergebnis.UmwandlungsbetragGesamt = 0;
				ergebnis.ZeigeAGZuschussProzentual = eVisibility.Collapsed;
				ergebnis.ZeigeWarnungMaxBeitragNeuebAV = eVisibility.Collapsed;
				Ergebnisse.vor_neuer_bAV.CopyValues(ziel);
				return;
			}
			double bavAN = 0;
			double bavAG = 0;
			foreach (var weg in this.rechner.hrf.Durchfuehrungswege) {
				if (weg.Aktiv) {
					bavAN += weg.BeitragAN;
					bavAG += weg.BeitragAG;
				}
			}
			var zuschuss = BerechneAGZuschussProzentual(vorgaben, 0, 0, Ergebnisse.vor_neuer_bAV.SVBelastung_AG_inkl_PauschalSteuer, bavAN, bavAG, Ergebnisse.vor_neuer_bAV.SVPflichtigesBruttogehalt);
			ergebnis.AGZuschussProzentual = zuschuss.Zuschuss;
			ergebnis.AGZuschussProzentualText = zuschuss.Erklaerung;
			var bavRechner = new BRSGZuschussRechner(this.rechner);
			var vorher = bavRechner.ErmittleAusgangslage(vorgaben, 0, 0, Ergebnisse.vor_neuer_bAV.SVBelastung_AG_BRSG);
			var neuerWeg = new Durchfuehrungsweg(vorgaben.Durchfuehrungsweg, eZahlungsweise.Monat, vorgaben.bAV_ANAnteil, vorgaben.bAV_AGAnteil + zuschuss.Zuschuss, vorgaben.AusSonderzahlung);
			this.rechner.hrf.Durchfuehrungswege.Add(neuerWeg);
			this.rechner.Berechnen();
			bavRechner.BerechneZuschuss(vorgaben, ergebnis, 0, 0, vorher);
			this.rechner.hrg.CopyValues(ziel);
			ergebnis.UmwandlungsbetragGesamt = neuerWeg.Ergebnis.Gesamtbeitrag;
			ergebnis.HinweisMaximalMoeglicheBeitraege = this.rechner.hrg.HinweisMaximalMoeglicheBeitraege ?? string.Empty;
			ergebnis.ZeigeAGZuschussProzentual = (vorgaben.AGZuschussProzentAuswahl != eAGZuschussProzent.Keiner).SetzeVisibility();
			ergebnis.ZeigeWarnungMaxBeitragNeuebAV = (Math.Abs(ergebnis.UmwandlungsbetragGesamt - (vorgaben.bAV_ANAnteil + vorgaben.bAV_AGAnteil + ergebnis.AGZuschussProzentual + ergebnis.AGZuschussBRSG)) > 0.001).SetzeVisibility();
			this.rechner.hrf.Durchfuehrungswege.Remove(neuerWeg);
		}

		/// <summary>
		/// Prozentualer AG-Zuschuss einer neuen bAV nach der Auswahl AGZuschussProzentAuswahl, mit
		/// AGZuschussProzent als Satz:
		/// vom AN-Beitrag; vom AN-Beitrag samt VWL; vom AN-Beitrag samt den AN-Beiträgen der schon
		/// laufenden bAV (zusätzlicher Anteil); vom Gesamtbeitrag (AN + AG); von der SV-Ersparnis des
		/// AG (SV-Belastung des AG je Euro SV-Brutto mal SV-freiem Teil des AN-Beitrags); vom
		/// Umwandlungsbetrag (AN-Beitrag und AN-VWL). Tarifvertrag: 20 % des SV-freien Teils der
		/// Umwandlung (4 % der BBG, soweit nicht von laufenden bAV belegt) und 10 % des Rests.
		/// </summary>
		private AGZuschussProzentualErgebnis BerechneAGZuschussProzentual(baVVorgaben vorgaben, double vwlArbeitnehmer, double vwlArbeitgeber, double svBelastungAG, double bavBeitraegeAN, double bavBeitraegeAG, double svBrutto) {
			var ergebnis = new AGZuschussProzentualErgebnis();
			if (vorgaben.Durchfuehrungsweg == eDurchfuehrungsweg_bAV.keiner || vorgaben.AGZuschussProzentAuswahl == eAGZuschussProzent.Keiner) {
				return ergebnis;
			}
			double satz = vorgaben.AGZuschussProzent;
			double svFreiRest = Math.Max(0, ErmittleSVFreienBetrag(vorgaben.Durchfuehrungsweg) - bavBeitraegeAN - bavBeitraegeAG);
			double basis;
			string basisText;
			switch (vorgaben.AGZuschussProzentAuswahl) {
				case eAGZuschussProzent.Arbeitnehmer_EU:
					basis = vorgaben.bAV_ANAnteil;
					basisText = "vom AN-Beitrag";
					break;
				case eAGZuschussProzent.Arbeitnehmer_EUVWL:
					basis = vorgaben.bAV_ANAnteil + vwlArbeitnehmer + vwlArbeitgeber;
					basisText = "vom AN-Beitrag inkl. VWL";
					break;
				case eAGZuschussProzent.Arbeitnehmer_EU2:
					basis = vorgaben.bAV_ANAnteil + bavBeitraegeAN;
					basisText = "vom AN-Beitrag inkl. der bestehenden bAV";
					break;
				case eAGZuschussProzent.Gesamtbeitrag:
					basis = vorgaben.bAV_ANAnteil + vorgaben.bAV_AGAnteil;
					basisText = "vom Gesamtbeitrag";
					break;
				case eAGZuschussProzent.Soz_Ersparnis_am_EU:
					double agSatz = svBrutto > 0 ? svBelastungAG / svBrutto : 0;
					basis = Math.Min(vorgaben.bAV_ANAnteil, svFreiRest) * agSatz;
					basisText = "von der SV-Ersparnis des AG";
					break;
				case eAGZuschussProzent.Umwandlungsbetrag:
					basis = vorgaben.bAV_ANAnteil + vwlArbeitnehmer;
					basisText = "vom Umwandlungsbetrag";
					break;
				case eAGZuschussProzent.Tarifvertrag1:
					double svFreierTeil = Math.Min(vorgaben.bAV_ANAnteil, svFreiRest);
					double rest = vorgaben.bAV_ANAnteil - svFreierTeil;
					ergebnis.Zuschuss = Math.Round(svFreierTeil * 0.2 + rest * 0.1, 2);
					ergebnis.Erklaerung = "20 % von " + svFreierTeil.toEuroString() + " (SV-frei) + 10 % von " + rest.toEuroString() + " = " + ergebnis.Zuschuss.toEuroString();
					return ergebnis;
				default:
					return ergebnis;
			}
			ergebnis.Zuschuss = Math.Round(basis * satz / 100, 2);
			ergebnis.Erklaerung = satz.toProzentString() + " " + basisText + " (" + basis.toEuroString() + ") = " + ergebnis.Zuschuss.toEuroString();
			return ergebnis;
		}

		/// <summary>
		/// Teilt den Beitrag einer neuen bAV für die Erklärung auf: Netto-Aufwand (Netto nach PKV
		/// vorher minus nachher), AG-Zuschuss (vereinbart, prozentual und BRSG), umgeschichtete VWL,
		/// der Teil, den die Lohnoptimierung trägt (nur gegenüber der aktuellen Abrechnung), und die
		/// Steuer- und SV-Ersparnis als Rest; dazu geförderter Beitrag und Förderquote.
		/// </summary>
		private void AnzeigeErklaerungen(GehaltsrechnerKomplettErgebnisErklaerung erklaerung, GehaltsrechnerErgebnis basis, GehaltsrechnerErgebnis nachher, baVVorgaben vorgaben, GehaltsrechnerKomplettErgebnisbAV bav) {
			erklaerung.Gesamt = bav.UmwandlungsbetragGesamt;
			erklaerung.NettoAufwand = basis.NettoNachPKV - nachher.NettoNachPKV;
			erklaerung.AG_Zuschuss_BRGS = bav.AGZuschussBRSG;
			erklaerung.AG_Zuschuss = vorgaben.bAV_AGAnteil + bav.AGZuschussProzentual + bav.AGZuschussBRSG;
			erklaerung.VL_AN_Anteil = bav.BeitragVWLUmschichtungAN;
			erklaerung.VL_AG_Anteil = bav.BeitragVWLUmschichtungAG;
			erklaerung.BeitragAusOptierung = 0;
			if (ReferenceEquals(basis, Ergebnisse.aktuelle_Abrechnung)) {
				erklaerung.BeitragAusOptierung = Math.Max(0, Ergebnisse.nach_Aenderung.NettoNachPKV - basis.NettoNachPKV);
			}
			if (erklaerung.Gesamt == 0) {
				erklaerung.GesamtErsparnis = 0;
				erklaerung.GesamtErsparnisText = string.Empty;
				erklaerung.GefoerderterBeitrag = 0;
				erklaerung.GefoerderterBeitragText = string.Empty;
				erklaerung.Foerderquote = 0;
				return;
			}
			erklaerung.GesamtErsparnis = erklaerung.Gesamt - erklaerung.NettoAufwand - erklaerung.AG_Zuschuss - erklaerung.VL_AN_Anteil - erklaerung.VL_AG_Anteil - erklaerung.BeitragAusOptierung;
			double steuer = basis.steuerrechtliche_Abzuege - nachher.steuerrechtliche_Abzuege;
			double sv = basis.SV_rechtliche_Abzuege - nachher.SV_rechtliche_Abzuege;
			erklaerung.GesamtErsparnisText = "Steuer- und SV-Ersparnis: " + erklaerung.GesamtErsparnis.toEuroString() + "\r\n(Steuern " + steuer.toEuroString() + ", Sozialversicherung " + sv.toEuroString() + ")";
			erklaerung.GefoerderterBeitrag = erklaerung.Gesamt - erklaerung.NettoAufwand;
			erklaerung.GefoerderterBeitragText = "geförderter Betrag: " + erklaerung.Gesamt.toEuroString() + " - " + erklaerung.NettoAufwand.toEuroString() + " Netto-Aufwand = " + erklaerung.GefoerderterBeitrag.toEuroString();
			erklaerung.Foerderquote = AN_FoerderqoteBerechnen(erklaerung.Gesamt, erklaerung.NettoAufwand);
		}

		/// <summary>
		/// Hinweis zur Versicherungspflichtgrenze der Krankenversicherung (§ 6 Abs. 1 Nr. 1 SGB V):
		/// fällt das regelmäßige Jahresentgelt (SV-Brutto mal 12) durch die Maßnahme unter die
		/// Grenze, wird ein privat Versicherter versicherungspflichtig; steigt es darüber, kann ein
		/// gesetzlich Versicherter in die freiwillige Versicherung oder die PKV wechseln. Sonst leer.
		/// </summary>
		private string HinweisBerechnung(GehaltsrechnerErgebnis vorher, GehaltsrechnerErgebnis nachher) {
			double grenze = SVRechengroessen.Detail(this.fall.Prognosedatum.Year).Versicherungspflichtgrenze;
			double jahrVorher = vorher.SVPflichtigesBruttogehalt * 12;
			double jahrNachher = nachher.SVPflichtigesBruttogehalt * 12;
			if (jahrVorher > grenze && jahrNachher <= grenze) {
				return "Durch die Maßnahme sinkt das regelmäßige Jahresarbeitsentgelt von " + jahrVorher.toEuroString() + " auf " + jahrNachher.toEuroString() +
					" und damit unter die Versicherungspflichtgrenze von " + grenze.toEuroString() + ". Es tritt grundsätzlich Versicherungspflicht in der gesetzlichen Krankenversicherung ein.";
			}
			if (jahrVorher <= grenze && jahrNachher > grenze) {
				return "Durch die Maßnahme steigt das regelmäßige Jahresarbeitsentgelt von " + jahrVorher.toEuroString() + " auf " + jahrNachher.toEuroString() +
					" und damit über die Versicherungspflichtgrenze von " + grenze.toEuroString() + ". Die Versicherungspflicht in der gesetzlichen Krankenversicherung endet mit Ablauf des Kalenderjahres.";
			}
			return string.Empty;
		}
	}
}
