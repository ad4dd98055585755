/*
 * Collects the household's monthly income and expenses for the analysis and holds the entry checks
 * that the rest of the class shares. UebernehmeEinnahmen copies each person's income from the
 * entry data, and SetzeEinnahmen sums it, counting the partner only while the partner inputs are
 * visible. Erstelle_EinnahmenAusgaben then builds the printed rows, recomputes the income sum from
 * those rows, converts active expenses to monthly amounts, sets each row's share and derives the
 * net balance. The Berufsgruppe switches decide which inputs apply to a person, and the check
 * methods append messages to Ergebnisse.FehlerListe.
 */
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Einnahmen und Ausgaben der Finanzanalyse (Norm) und die Prüfregeln der Erfassung, die
    /// Berechnen und CheckEingaben teilen. Die Einnahmen sind die Monatsbeträge der DIN-Erfassung
    /// je Person, die Ausgaben die aktiven Ausgaben des Falls auf den Monat gerechnet.
    /// </summary>
    public sealed partial class FinanzAnalyseNorm
    {
        /// <summary>
        /// Die Person hat Anspruch auf eine gesetzliche Altersversorgung (Rentenversicherung oder
        /// Beamtenversorgung), die erfasst sein sollte.
        /// </summary>
        private static bool berechtigteVersorgung(eBerufsgruppe berufsgruppe)
        {
            // The listed groups return false. Every other group, including any the switch does not
            // name, falls to default and counts as entitled.
            switch (berufsgruppe)
            {
                case eBerufsgruppe.keineAngabe:
                case eBerufsgruppe.Selbstaendiger:
                case eBerufsgruppe.Freiberufler:
                case eBerufsgruppe.Gesellschafter:
                case eBerufsgruppe.Gesellschafter_mit_bAV:
                case eBerufsgruppe.Minijobber:
                case eBerufsgruppe.Schueler:
                case eBerufsgruppe.Student:
                case eBerufsgruppe.Keine:
                case eBerufsgruppe.Privatier:
                case eBerufsgruppe.HausfrauHausmann:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Die Person hat kein eigenes Einkommen aus Erwerbstätigkeit, Rente oder Pension, von dem
        /// die Erfassung Einnahmen verlangt.
        /// </summary>
        private static bool AusKeinerErwerbstaetigkeit(eBerufsgruppe berufsgruppe)
        {
            // Arbeitslos counts here as having no own income, while berechtigteVersorgung still
            // treats it as entitled because it is not listed there.
            switch (berufsgruppe)
            {
                case eBerufsgruppe.Schueler:
                case eBerufsgruppe.Student:
                case eBerufsgruppe.Keine:
                case eBerufsgruppe.HausfrauHausmann:
                case eBerufsgruppe.Arbeitslos:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Berufsangaben gelten für Erwerbstätige, die Lohnfortzahlung im Krankheitsfall nur für
        /// Arbeitnehmer; Beamte erhalten ihre Bezüge weiter.
        /// </summary>
        private static void holeMitversicherte(eBerufsgruppe berufsgruppe, FinanzAnalyseNorm_Ergebnisse_Person person)
        {
            person.ZeigeBerufsangaben = Sichtbarkeit(imBerufstätig(berufsgruppe));
            // Minijobber is listed here, so a mini-jobber sees the sick-pay question even though
            // berechtigteVersorgung does not treat the group as entitled.
            switch (berufsgruppe)
            {
                case eBerufsgruppe.AngestellterOeffentlichenDienst:
                case eBerufsgruppe.Angestellter:
                case eBerufsgruppe.Arbeitnehmer_Kammerberuf:
                case eBerufsgruppe.Arbeiter:
                case eBerufsgruppe.Auszubildender:
                case eBerufsgruppe.Fremdgeschaeftsfuehrer:
                case eBerufsgruppe.Minijobber:
                case eBerufsgruppe.MinijobberRVpflichtig:
                    person.ZeigeLohnfortzahlung = eVisibility.Visible;
                    break;
                default:
                    person.ZeigeLohnfortzahlung = eVisibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Übernimmt die erfassten Nettoeinnahmen je Person in die Ergebnisse und bildet ihre
        /// Summe und den freien Dispositionsrahmen.
        /// </summary>
        private void holeEinnahmenAusgaben()
        {
            // Customer and partner are always copied; whether the partner's sums count for the
            // household is decided later by SetzeEinnahmen and Erstelle_EinnahmenAusgaben.
            UebernehmeEinnahmen(analyseEingaben.Kunde, Ergebnisse.Kunde);
            UebernehmeEinnahmen(analyseEingaben.Partner, Ergebnisse.Partner);
        }

        internal static void UebernehmeEinnahmen(FinanzAnalyseNorm_Eingaben_Person eingaben, FinanzAnalyseNorm_Ergebnisse_Person person)
        {
            person.Nettoerwerbseinkommen = eingaben.Nettoerwerbseinkommen;
            person.Nettorenteneinkommen = eingaben.Nettorenteneinkommen;
            person.Nettovermoegenseinkommen = eingaben.Nettovermoegenseinkommen;
            person.NettoeinkommenVermietungVerpachtung = eingaben.NettoeinkommenVermietungVerpachtung;
            person.NettovermoegenseinkommenBetrieb = eingaben.NettovermoegenseinkommenBetrieb;
            person.NettovermoegenseinkommenSonstige = eingaben.NettovermoegenseinkommenSonstige;
            person.SonstigeNettoeinkommen = eingaben.SonstigeNettoeinkommen;
            // The sum adds the same seven monthly fields that AddEinnahmen turns into rows, so it
            // equals the total of that person's income rows.
            person.SummeNettoeinkommen = eingaben.Nettoerwerbseinkommen + eingaben.Nettorenteneinkommen + eingaben.Nettovermoegenseinkommen
                + eingaben.NettoeinkommenVermietungVerpachtung + eingaben.NettovermoegenseinkommenBetrieb
                + eingaben.NettovermoegenseinkommenSonstige + eingaben.SonstigeNettoeinkommen;
            // Free overdraft is the promised limit minus the amount drawn, e.g. 5000 promised and
            // 1200 used gives 3800. It becomes negative if more is drawn than promised.
            person.FreierDispo = eingaben.zugesagteDispositionskredite - eingaben.InanspruchgenommeneDispositionskredite;
        }

        /// <summary>
        /// Die Nettoeinnahmen des Haushalts: der Kunde, der Partner nur, wenn er berücksichtigt wird.
        /// </summary>
        private void SetzeEinnahmen()
        {
            Ergebnisse.SummeNettoeinkommen = Ergebnisse.Kunde.SummeNettoeinkommen;
            // The partner's sum is added only while the partner inputs are shown, so hidden
            // partner data never raises the household income.
            if (Ergebnisse.ZeigePartnerEingaben == eVisibility.Visible)
                Ergebnisse.SummeNettoeinkommen += Ergebnisse.Partner.SummeNettoeinkommen;
        }

        /// <summary>
        /// Baut die Einnahmen- und Ausgabenzeilen (Monatsbeträge) und den Saldo. Ein Saldo unter
        /// 0 zeigt den Hinweis auf die Unterdeckung.
        /// </summary>
        public void Erstelle_EinnahmenAusgaben()
        {
            // Income rows come first: the customer's block, then the partner's block only when the
            // partner inputs are visible. Both are appended to one list, so their Sort values run
            // on.
            var einnahmen = new List<FinanzAnalyseNormEinAusgabe>();
            AddEinnahmen(einnahmen, analyseEingaben.Kunde, eZuordnung.Kunde);
            if (Ergebnisse.ZeigePartnerEingaben == eVisibility.Visible)
                AddEinnahmen(einnahmen, analyseEingaben.Partner, eZuordnung.Partner);

            var ausgaben = new List<FinanzAnalyseNormEinAusgabe>();
            int sort = 0;
            foreach (Ausgabe ausgabe in fall.Ausgaben.Liste)
            {
                if (!ausgabe.Aktiv)
                    continue;
                // The annual value for the year of the forecast date is spread evenly over twelve
                // months, e.g. 1800 per year becomes 150 per month.
                double monatlich = ausgabe.Zahlungsstrom.Ergebnis.Betraege.GetJahresWert(fall.Prognosedatum.Year) / 12.0;
                // An expense that comes to zero in that year produces no row, so a case without
                // any such expense also gets no heading.
                if (monatlich == 0)
                    continue;
                // Each block of rows opens with its heading, as the printout of the Finanzanalyse reads them.
                if (ausgaben.Count == 0)
                    ausgaben.Add(new FinanzAnalyseNormEinAusgabe() { Beschreibung = "Ausgaben", Gruppierung = "Ausgaben", Ueberschrift = true, Sort = ++sort });
                // Sort counts up from 1 across the heading and all expense rows, in the order of
                // the expense list.
                ausgaben.Add(new FinanzAnalyseNormEinAusgabe()
                {
                    Beschreibung = ausgabe.Beschreibung,
                    Wert = monatlich,
                    Gruppierung = "Ausgaben",
                    Sort = ++sort,
                    Zuordnung = ausgabe.Zuordnung
                });
            }

            // The income sum is recomputed from the rows and overwrites the value SetzeEinnahmen
            // set. Heading rows are created without an assigned Wert.
            Ergebnisse.SummeNettoeinkommen = einnahmen.Sum(e => e.Wert);
            Ergebnisse.SummeAusgaben = ausgaben.Sum(a => a.Wert);
            SetzeAnteile(einnahmen, Ergebnisse.SummeNettoeinkommen);
            SetzeAnteile(ausgaben, Ergebnisse.SummeAusgaben);
            Ergebnisse.Einnahmen = einnahmen;
            Ergebnisse.Ausgaben = ausgaben;
            // The balance is income minus expenses, e.g. 3100 income and 3400 expenses give -300,
            // which makes both hints visible. A balance of exactly 0 shows no hint.
            Ergebnisse.NettoSaldo = Ergebnisse.SummeNettoeinkommen - Ergebnisse.SummeAusgaben;
            Ergebnisse.ZeigeHinweisUnterdeckung = Sichtbarkeit(Ergebnisse.NettoSaldo < 0);
            Ergebnisse.ZeigeHinweisNettoSaldo = Ergebnisse.ZeigeHinweisUnterdeckung;
        }

        /// <summary>
        /// Builds one row per non-zero income type of a person, in a fixed order, and places the
        /// person's heading in front of the first such row.
        /// </summary>
        private static void AddEinnahmen(List<FinanzAnalyseNormEinAusgabe> liste, FinanzAnalyseNorm_Eingaben_Person eingaben, eZuordnung zuordnung)
        {
            var arten = new List<KeyValuePair<string, double>>
            {
                new KeyValuePair<string, double>("Nettoerwerbseinkommen", eingaben.Nettoerwerbseinkommen),
                new KeyValuePair<string, double>("Nettorenteneinkommen", eingaben.Nettorenteneinkommen),
                new KeyValuePair<string, double>("Nettovermögenseinkommen", eingaben.Nettovermoegenseinkommen),
                new KeyValuePair<string, double>("Nettoeinkommen aus Vermietung und Verpachtung", eingaben.NettoeinkommenVermietungVerpachtung),
                new KeyValuePair<string, double>("Nettoeinkommen aus Betriebsvermögen", eingaben.NettovermoegenseinkommenBetrieb),
                new KeyValuePair<string, double>("Sonstiges Nettovermögenseinkommen", eingaben.NettovermoegenseinkommenSonstige),
                new KeyValuePair<string, double>("Sonstige Nettoeinkommen", eingaben.SonstigeNettoeinkommen)
            };
            foreach (KeyValuePair<string, double> art in arten)
            {
                // Zero amounts are skipped; negative amounts are kept as rows.
                if (art.Value == 0)
                    continue;
                // The heading is added only when needed, so a person whose seven amounts are all
                // zero gets no heading at all. The check looks for a heading with the same
                // Zuordnung, so the customer's heading does not block the partner's.
                if (!liste.Exists(e => e.Ueberschrift && e.Zuordnung == zuordnung))
                    liste.Add(new FinanzAnalyseNormEinAusgabe() { Beschreibung = FastStringEnumHelper.stringValueOf(zuordnung), Gruppierung = FastStringEnumHelper.stringValueOf(zuordnung), Ueberschrift = true, Sort = liste.Count + 1, Zuordnung = zuordnung });
                // Sort is the row's position after insertion, e.g. a list that already holds the
                // customer heading and two rows gives the next row Sort 4.
                liste.Add(new FinanzAnalyseNormEinAusgabe()
                {
                    Beschreibung = art.Key,
                    Wert = art.Value,
                    Gruppierung = FastStringEnumHelper.stringValueOf(zuordnung),
                    Sort = liste.Count + 1,
                    Zuordnung = zuordnung
                });
            }
        }

        /// <summary>
        /// Sets each row's share of the total in percent, e.g. 750 of 2500 gives 30. A total of 0
        /// gives every row 0 instead of dividing by zero.
        /// </summary>
        private static void SetzeAnteile(List<FinanzAnalyseNormEinAusgabe> liste, double summe)
        {
            foreach (FinanzAnalyseNormEinAusgabe zeile in liste)
                zeile.WertInProzent = summe == 0 ? 0 : zeile.Wert / summe * 100.0;
        }

        /// <summary>
        /// Meldet eine fehlende Angabe zur Art der Krankenversicherung einer Person.
        /// </summary>
        private void CheckFehlerKrankenversicherung(KV krankenversicherung, string person, string rahmen)
        {
            // A missing insurance object counts the same as an explicit keineAngabe. Either case
            // adds one error that points at the given frame of the DIN entry form.
            if (krankenversicherung == null || krankenversicherung.Versicherungstyp == eKrankenversicherung.keineAngabe)
                Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 3, TabName = "DIN-Erfassung", Rahmen = rahmen, Typ = eSidebarEintrag.Fehler, Text = "Es ist noch kein Krankenversicherungsstatus für den " + person + " erfasst." });
        }

        /// <summary>
        /// Meldet jede Zusatzleistung der Krankenversicherung, zu der noch keine Angabe erfasst ist.
        /// </summary>
        private void CheckFehlerKVLeistungen(FinanzAnalyseNormKVLeistungen leistungen, string fuerWen, string rahmen)
        {
            // Each question pairs the wording inserted into the message with the recorded answer.
            var fragen = new List<KeyValuePair<string, eJaNeinUnbekannt>>
            {
                new KeyValuePair<string, eJaNeinUnbekannt>("eine Auslandskrankenversicherung", leistungen.AuslandskrankenversicherungVorhanden),
                new KeyValuePair<string, eJaNeinUnbekannt>("ein Krankentagegeld", leistungen.KrankentagegeldVorhanden),
                new KeyValuePair<string, eJaNeinUnbekannt>("ein Krankenhaustagegeld", leistungen.KrankenhaustagegeldVorhanden),
                new KeyValuePair<string, eJaNeinUnbekannt>("eine stationäre Zusatzversicherung", leistungen.StationaereZusatzversicherungVorhanden),
                new KeyValuePair<string, eJaNeinUnbekannt>("eine ambulante Zusatzversicherung", leistungen.AmbulanteZusatzversicherungVorhanden),
                new KeyValuePair<string, eJaNeinUnbekannt>("eine Zahnzusatzversicherung", leistungen.ZahnzusatzversicherungVorhanden)
            };
            foreach (KeyValuePair<string, eJaNeinUnbekannt> frage in fragen)
            {
                // Only keineAngabe produces a message, so every other answer passes. This gives up
                // to six messages per person and frame.
                if (frage.Value == eJaNeinUnbekannt.keineAngabe)
                    Ergebnisse.FehlerListe.Add(new SidebarItemFehler { Tab = 1, SubTab = 3, TabName = "DIN-Erfassung", Rahmen = rahmen, Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst worden, ob für " + fuerWen + " " + frage.Key + " vorhanden ist." });
            }
        }
    }
}
