using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Liquidität der Finanzanalyse (Norm): der kurzfristige Liquiditätsengpass (RF 18), das
    /// Schuldenrisiko aus Dispositions- und Konsumentenkrediten (RF 19), die Liquiditätsreserve
    /// (RF 27), das Zinsänderungsrisiko der Immobilienfinanzierungen (RF 30) und das Eigenkapital
    /// für selbstgenutztes Wohneigentum (RF 41); dazu die Angaben, die Berechnen vorher aus dem
    /// Fall holt.
    /// </summary>
    public sealed partial class FinanzAnalyseNorm
    {
        /// <summary>Der Mindestsollwert der Liquidität (RF 18) in Mindestbedarfsgrößen.</summary>
        internal const double MindestbedarfsgroessenRF18 = 3.0;
        /// <summary>Der Sollwert der Liquiditätsreserve (RF 27) in Monatsnettoeinkommen.</summary>
        internal const double MonatsnettoeinkommenRF27 = 3.0;
        /// <summary>Der Anteil des Kaufpreises der Wunschimmobilie, der als Eigenkapital anzusparen ist (RF 41).</summary>
        internal const double EigenkapitalquoteRF41 = 0.20;

        /// <summary>Das Vermögen je Person, das der Haushalt der Liquiditätsreserve zugeordnet hat.</summary>
        private readonly Dictionary<eZuordnung, double> liquiditaetsreserve = new Dictionary<eZuordnung, double>();
        /// <summary>Das Vermögen, das der Haushalt dem Erwerb von selbstgenutztem Wohneigentum zugeordnet hat.</summary>
        private double eigenkapitalImmobilie;
        /// <summary>Die Quellen der Altersrenten je Person (Monatswerte zum gewünschten Rentenbeginn).</summary>
        private readonly Dictionary<eZuordnung, QuellenHilfsliste> altersrenten = new Dictionary<eZuordnung, QuellenHilfsliste>();

        #region Angaben aus dem Fall

        /// <summary>
        /// Übernimmt das Nettogehalt der Person (das abweichende, wenn erfasst) als
        /// Nettoerwerbseinkommen der Finanzanalyse, solange dort noch keines erfasst ist. Ein
        /// erfasster Betrag wird nie überschrieben.
        /// </summary>
        private void UebernehmeNettoerwerbseinkommen(eZuordnung zuordnung)
        {
            Erwachsener person = fall.GetPersonFromZuordnung(zuordnung);
            FinanzAnalyseNorm_Eingaben_Person angaben = zuordnung == eZuordnung.Partner ? analyseEingaben.Partner : analyseEingaben.Kunde;
            if (person == null || angaben == null || angaben.Nettoerwerbseinkommen != 0)
                return;
            double netto = person.Gehaltsangaben.AbweichendesNettogehalt != 0d ? person.Gehaltsangaben.AbweichendesNettogehalt : person.Gehaltsangaben.NettoGehalt;
            if (netto > 0)
                angaben.Nettoerwerbseinkommen = netto;
        }

        /// <summary>
        /// Holt die Vermögenswerte (Betrag) und Geldanlagen (Rückkaufswert), die der Haushalt der
        /// Liquiditätsreserve (je Person) und dem Erwerb von Wohneigentum zugeordnet hat, und
        /// zeigt die Tabelle der sonstigen Landfahrzeuge, wenn der Haushalt eines besitzt. Ein
        /// Wert ohne Person der Zuordnung zählt für die Person, der er gehört, sonst für den
        /// Kunden.
        /// </summary>
        private void holeVermoegenswerte()
        {
            liquiditaetsreserve.Clear();
            liquiditaetsreserve[eZuordnung.Kunde] = 0.0;
            liquiditaetsreserve[eZuordnung.Partner] = 0.0;
            eigenkapitalImmobilie = 0.0;
            foreach (VermoegensWert wert in fall.Vermoegenswerte.Liste)
            {
                if (wert.Aktiv)
                    Zuordnen(wert.FinanzAnalyseNormZuordnung, wert.Zuordnung, wert.Betrag ?? 0.0);
            }
            foreach (Vorsorge vorsorge in fall.Vorsorgen.Liste)
            {
                if (vorsorge.Berechnungsrelevant(berechnungsmodus))
                    Zuordnen(vorsorge.FinanzAnalyseNormZuordnung, vorsorge.Zuordnung, vorsorge.Rueckkaufswert);
            }
            Ergebnisse.ZeigeSonstigesLandfahrzeugeTabelle = Sichtbarkeit(HatVermoegenswert(eArtVermoegenswert.SonstigesLandfahrzeug));
        }

        private void Zuordnen(FinanzAnalyseNormverwendungszweck zweck, eZuordnung eigentuemer, double betrag)
        {
            if (zweck == null)
                return;
            if (zweck.Finanzthema == eVerwendungszweckNorm.Liquiditaetsreserve)
            {
                eZuordnung person = zweck.Zuordnung;
                if (person != eZuordnung.Kunde && person != eZuordnung.Partner)
                    person = eigentuemer == eZuordnung.Partner ? eZuordnung.Partner : eZuordnung.Kunde;
                liquiditaetsreserve[person] += betrag;
            }
            else if (zweck.Finanzthema == eVerwendungszweckNorm.Erwerb_von_selbstgenutztem_Wohneigentum)
            {
                eigenkapitalImmobilie += betrag;
            }
        }

        /// <summary>
        /// Bringt die versicherten Personen und Objekte der Verträge auf den Stand des Haushalts,
        /// bevor Berechnen die Leistungen der Verträge den Personen zuordnet.
        /// </summary>
        private void holeVersicherteRisiken()
        {
            fall.UpdateVersicherteRisiken();
        }

        /// <summary>
        /// Holt je Person die Quellen ihres Alterseinkommens zum gewünschten Rentenbeginn
        /// (Verträge, Beteiligungen, Vermögenswerte, geschätzte gesetzliche Rente oder Pension,
        /// Mieteinkünfte und Mietersparnis), wenn die Altersvorsorge betrachtet wird. Die
        /// Mietersparnis geht vom monatlichen Nettoeinkommen der Person aus. RF 20 und RF 29
        /// zeigen die Quellen als Tooltip ihres Istwerts.
        /// </summary>
        private void holeAltersRenten()
        {
            altersrenten.Clear();
            if (Ergebnisse.ZeigeTabAltersvorsorgen != eVisibility.Visible)
                return;
            altersrenten[eZuordnung.Kunde] = new QuellenHilfsliste { Tabellen = ErmittleEinzelVorsorgewerte(eZuordnung.Kunde, Ergebnisse.Kunde.SummeNettoeinkommen) };
            if (Ergebnisse.ZeigePartnerEingaben == eVisibility.Visible)
                altersrenten[eZuordnung.Partner] = new QuellenHilfsliste { Tabellen = ErmittleEinzelVorsorgewerte(eZuordnung.Partner, Ergebnisse.Partner.SummeNettoeinkommen) };
        }

        /// <summary>Die Quellen des Alterseinkommens der Person als HTML-Tabelle, leer ohne Quellen.</summary>
        private string AltersrentenTTT(eZuordnung zuordnung)
        {
            QuellenHilfsliste quellen;
            if (!altersrenten.TryGetValue(zuordnung, out quellen) || quellen.Tabellen == null || quellen.Tabellen.Count == 0)
                return null;
            string zeilen = string.Concat(quellen.Tabellen.Select(q => "<tr><td>" + q.Beschriftung + "</td><td align=\"right\">" + q.Wert.toEuroStringOhneCents() + "</td></tr>"));
            double summe = quellen.Tabellen.Sum(q => q.Wert);
            return "<table>" + zeilen + "<tr><td><b>monatlich gesamt</b></td><td align=\"right\"><b>" + summe.toEuroStringOhneCents() + "</b></td></tr></table>";
        }

        #endregion

        #region Liquidität

        private static void SetzeBetraege(FinanzanalyseNormEintrag eintrag, string ziel, double soll, double ist)
        {
            eintrag.Bedarf = soll;
            eintrag.VorhandeneLeistungen = ist;
            eintrag.SollWert = soll.toEuroStringOhneCents();
            eintrag.Ziel = ziel + " " + eintrag.SollWert;
            eintrag.ZielShort = eintrag.SollWert;
            eintrag.IstWert = ist.toEuroStringOhneCents();
            eintrag.IstWertShort = eintrag.IstWert;
            eintrag.Ergebnisse.VorhandeneAbsicherung = eintrag.IstWert;
            if (soll <= 0)
            {
                eintrag.Zielerreichung = -1.0;
                return;
            }
            eintrag.Zielerreichung = Math.Min(100.0, Math.Max(0.0, ist) / soll * 100.0);
            if (ist < soll)
                eintrag.Luecke = (soll - ist).toEuroStringOhneCents();
        }

        private FinanzAnalyseNorm_Ergebnisse_Person ErgebnissePerson(eZuordnung zuordnung)
        {
            return zuordnung == eZuordnung.Partner ? Ergebnisse.Partner : Ergebnisse.Kunde;
        }

        /// <summary>
        /// Kurzfristiger Liquiditätsengpass (RF 18): Mindestsollwert ist das Dreifache der
        /// Mindestbedarfsgröße, Istwert die der Liquiditätsreserve zugeordneten Werte der Person
        /// und ihr freier Dispositionsrahmen.
        /// </summary>
        private FinanzanalyseNormEintrag SetzeRF18_Liquiditaetsreserve(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF18_KurzfristigerLiquiditaetsengpass, zuordnung);
            double reserve;
            liquiditaetsreserve.TryGetValue(zuordnung, out reserve);
            double ist = reserve + Math.Max(0.0, ErgebnissePerson(zuordnung).FreierDispo);
            SetzeBetraege(eintrag, "schnell verfügbare Reserve", MindestbedarfsgroessenRF18 * Ergebnisse.Mindestbedarfsgroesse, ist);
            return eintrag;
        }

        /// <summary>
        /// Schuldenrisiko aus Dispositions- und Konsumentenkrediten (RF 19): Berechnen legt den
        /// Eintrag an, wenn die Kredite der Person ihren Schwellenwert übersteigen; die
        /// Zielerreichung ist der Anteil, den der Schwellenwert an den Krediten hat.
        /// </summary>
        private FinanzanalyseNormEintrag SetzeRF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten(FinanzanalyseNormSchwellenwert schwelle, eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten, zuordnung);
            eintrag.Bedarf = schwelle.Schwellenwert;
            eintrag.VorhandeneLeistungen = schwelle.Istwert;
            eintrag.SollWert = "höchstens " + schwelle.Schwellenwert.toEuroStringOhneCents();
            eintrag.Ziel = "Dispositions- und Konsumentenkredite " + eintrag.SollWert;
            eintrag.ZielShort = eintrag.SollWert;
            eintrag.IstWert = schwelle.Istwert.toEuroStringOhneCents();
            eintrag.IstWertShort = eintrag.IstWert;
            eintrag.Ergebnisse.VorhandeneAbsicherung = eintrag.IstWert;
            if (schwelle.Istwert <= schwelle.Schwellenwert)
            {
                eintrag.Zielerreichung = 100.0;
                return eintrag;
            }
            eintrag.Zielerreichung = Math.Max(0.0, schwelle.Schwellenwert) / schwelle.Istwert * 100.0;
            eintrag.Luecke = (schwelle.Istwert - schwelle.Schwellenwert).toEuroStringOhneCents();
            return eintrag;
        }

        /// <summary>
        /// Aufbau einer Liquiditätsreserve (RF 27): Sollwert ist das Dreifache des monatlichen
        /// Nettoeinkommens der Person, Istwert die der Liquiditätsreserve zugeordneten Werte.
        /// Ohne Einkommen ist das Thema nicht bewertbar.
        /// </summary>
        private FinanzanalyseNormEintrag SetzeRF27_Liquiditaetsplanung(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF27_AufbauLiquiditaetsreserve, zuordnung);
            double reserve;
            liquiditaetsreserve.TryGetValue(zuordnung, out reserve);
            SetzeBetraege(eintrag, "Liquiditätsreserve", MonatsnettoeinkommenRF27 * ErgebnissePerson(zuordnung).SummeNettoeinkommen, reserve);
            return eintrag;
        }

        #endregion

        #region Immobilien

        /// <summary>
        /// Zinsänderungsrisiko bei Immobilienfinanzierungen (RF 30): je aktivem Immobilien- oder
        /// Annuitätendarlehen der Person ein Eintrag (gemeinsame beim Kunden). Ist es bis zum Ende der Sollzinsbindung
        /// getilgt, besteht kein Risiko; sonst ist die Restschuld zu diesem Zeitpunkt die Lücke.
        /// Der Partner zählt nur, wenn er berücksichtigt wird.
        /// </summary>
        private void setzeRF30_Zinsaenderungsrisiko(eZuordnung zuordnung)
        {
            if (zuordnung == eZuordnung.Partner && !mitPartner)
                return;
            foreach (Finanzierungsrechner.Finanzierungsrechner darlehen in fall.Darlehen.Liste)
            {
                if (!darlehen.Aktiv)
                    continue;
                // Darlehen ohne einzelne Person (gemeinsam, keine Angabe) stehen beim Kunden.
                if ((darlehen.Eingaben.Zuordnung == eZuordnung.Partner) != (zuordnung == eZuordnung.Partner))
                    continue;
                if (darlehen.DarlehenTyp != eDarlehenTyp.ImmobilienDarlehen && darlehen.DarlehenTyp != eDarlehenTyp.AnnuitaetenDarlehen)
                    continue;
                DateTime ende = darlehen.Ergebnis.Datum_Ende_Sollzinsbindung;
                double restschuld = ende == DateTime.MinValue ? 0.0 : darlehen.Ergebnis.GetRestschuld(new Date(ende));
                var eintrag = NeuerEintrag(eFinanzthemaNorm.RF30_ZinsaenderungsrisikoBeiImmobilienfinanzierunge, zuordnung);
                eintrag.ListFP24ID = darlehen.FP24ID;
                eintrag.Bedarf = restschuld;
                eintrag.SollWert = "getilgt bis zum Ende der Sollzinsbindung";
                eintrag.Ziel = eintrag.SollWert;
                eintrag.ZielShort = eintrag.SollWert;
                eintrag.IstWert = "Restschuld " + restschuld.toEuroStringOhneCents() + (ende == DateTime.MinValue ? "" : " am " + ende.ToShortDateString());
                eintrag.IstWertShort = eintrag.IstWert;
                eintrag.BeschreibungRisiko = darlehen.Eingaben.Beschreibung;
                if (restschuld > 0)
                {
                    eintrag.Zielerreichung = 0.0;
                    eintrag.Luecke = restschuld.toEuroStringOhneCents();
                }
                else
                {
                    eintrag.Zielerreichung = 100.0;
                }
                analyseEingaben.Liste.Add(eintrag);
            }
        }

        /// <summary>
        /// Schaffung von Eigenkapital für selbstgenutztes Wohneigentum (RF 41), für den Haushalt:
        /// Sollwert sind 20 % des Kaufpreises der Wunschimmobilie, Istwert das dem Erwerb von
        /// Wohneigentum zugeordnete Vermögen. Ohne Kaufpreis ist das Thema nicht bewertbar.
        /// </summary>
        private FinanzanalyseNormEintrag SetzeRF41_SchaffungEigenkapitalImmobilie()
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF41_SchaffungEigenkapitalImmobilie, eZuordnung.Haushalt);
            SetzeBetraege(eintrag, "Eigenkapital für die Wunschimmobilie", EigenkapitalquoteRF41 * fall.Wohnsituation.WertDerZielimmobilie, eigenkapitalImmobilie);
            if (!fall.Wohnsituation.Zielzeitpunkt.IsMinValue())
                eintrag.Ziel += " bis " + fall.Wohnsituation.Zielzeitpunkt.ToShortDateString();
            return eintrag;
        }

        #endregion

        #region Nach dem Gruppieren

        /// <summary>
        /// Die gesetzliche Krankenversicherung deckt den Grundschutz bei Arbeitsunfähigkeit
        /// (RF 5) eines pflichtversicherten Arbeitnehmers: Lohnfortzahlung, danach Krankengeld.
        /// Ein solcher Eintrag gilt als erfüllt; die übrigen Einträge bleiben, wie sie sind.
        /// </summary>
        private void SetzteGKV(FinanzanalyseNormEintrag eintrag)
        {
            if (eintrag.FinanzThemaNorm != eFinanzthemaNorm.RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz)
                return;
            if (eintrag.Zuordnung != eZuordnung.Kunde && eintrag.Zuordnung != eZuordnung.Partner)
                return;
            if (eintrag.Zielerreichung >= 100.0)
                return;
            Erwachsener person = fall.GetPersonFromZuordnung(eintrag.Zuordnung);
            if (person.Krankenversicherungstyp != eKrankenversicherung.Pflicht || ErgebnissePerson(eintrag.Zuordnung).ZeigeLohnfortzahlung != eVisibility.Visible)
                return;
            eintrag.IstWert = "Lohnfortzahlung und Krankengeld der gesetzlichen Krankenversicherung";
            eintrag.IstWertShort = eintrag.IstWert;
            eintrag.Ergebnisse.VorhandeneAbsicherung = eintrag.IstWert;
            eintrag.Zielerreichung = 100.0;
            eintrag.Luecke = null;
        }

        #endregion

        /// <summary>
        /// Die Angaben, ohne die die Analyse der Person nicht möglich ist: ihre Berufsgruppe
        /// (sie entscheidet über die Themen der Arbeitskraft und der Altersvorsorge) und, einmal
        /// beim Kunden, die Auswahl der Bedarfsfelder, zu denen eine Beratung gewünscht ist.
        /// </summary>
        private void CheckTabKonkreteBeratungErwuenschtFehler(eZuordnung zuordnung)
        {
            Erwachsener person = fall.GetPersonFromZuordnung(zuordnung);
            string wer = zuordnung == eZuordnung.Partner ? "den Partner" : "den Kunden";
            if (person.Berufsgruppe == eBerufsgruppe.keineAngabe)
                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = "DIN-Erfassung", Rahmen = "Haushalt", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch keine Berufsgruppe für " + wer + " erfasst." });
            if (zuordnung != eZuordnung.Kunde)
                return;
            FinanzanalyseNormThemencluster t = analyseEingaben.Themencluster;
            if (!(t.AlleThemen || t.Krankheit || t.Haftung || t.Arbeitskraft || t.Familie || t.Mobilitaet || t.Wohnen || t.Liquiditaet || t.Altersvorsorge || t.Sparen))
                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 1, TabName = "DIN-Erfassung", Rahmen = "Konkrete Beratung erwünscht", Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Bedarfsfeld gewählt, zu dem eine Beratung gewünscht ist." });
        }
    }
}
