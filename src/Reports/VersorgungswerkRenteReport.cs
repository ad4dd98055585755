/*
 * Builds the PDF report of the Versorgungswerk-Rente calculator. The constructor computes once
 * from the case and the stored AusstiegVersorgungswerk inputs. Render reads the inputs and results
 * and adds blocks by option: the input values, then either the error notices or the result values
 * with conclusion and notes, then the two charts, the notes and the yearly or monthly table. It
 * closes under the single-calculator assignment.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// Versorgungswerk-Rente: Eingaben, Ergebnis und Fazit (Berechnung), die beiden Diagramme, die
    /// Notizen und die Tabelle der Jahre (oder Monate, wenn die Eingaben Monatswerte zeigen),
    /// gerechnet wie das Ansichtsmodell rechnet (VersorgungswerkRente mit dem Fall und den Eingaben
    /// der Daten).
    /// </summary>
    internal sealed class VersorgungswerkRenteReport : RechnerTabellenReport
    {
        private readonly VersorgungswerkRente rechner;

        internal VersorgungswerkRenteReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "Versorgungswerk-Rente")
        {
            rechner = new VersorgungswerkRente(daten.Fall, daten.AusstiegVersorgungswerk);
            rechner.Berechnen();
        }

        internal DWrapper Render(versorgungswerk_rente_print_object po)
        {
            VersorgungswerkRenteEingaben e = rechner.Eingaben;
            VersorgungswerkRenteErgebnisse r = rechner.Ergebnisse;
            // Same rule as the accident pension report: any assignment other than Partner is
            // printed as Kunde.
            Assignment zuordnung = customerCase.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner ? Assignment.Partner : Assignment.Kunde;
            if (po.is_option_set(versorgungswerk_rente_print_object._print_berechnung_str))
            {
                Werte("Eingaben", new List<string[]>
                {
                    new[] { "Beitrag Versorgungswerk (Monat)", e.BeitragVersorgungswerk.toEuroString() },
                    new[] { "Beitragsdynamik", e.BeitragVersorgungswerkDynamik.toProzentString() },
                    new[] { "Rente ab " + e.AlterVorzeitigerRentenbeginn.Jahre, e.Renteab62.toEuroString() },
                    new[] { "Rente ab " + e.AlterRegelRentenbeginn.Jahre, e.Renteab67.toEuroString() },
                    new[] { "Rentendynamik", e.RentenDynamik.toProzentString() },
                    new[] { "Steuersatz heute / im Ruhestand", r.SteuersatzHeute.toProzentString() + " / " + r.SteuersatzRuhestand.toProzentString() },
                    new[] { "zu versteuerndes Einkommen heute / im Ruhestand", r.zvEHeute.toEuroString() + " / " + r.zvERuhestand.toEuroString() },
                    new[] { "Rendite Kapitalkonto", e.RenditeKapitalkonto.toProzentString() },
                    new[] { "Auszahlung", StringValueEnumConverter.GetStringValueOfEnumItem(e.BerechneLeibrente) },
                    new[] { "Rendite in der Rentenphase", e.RenditeLeibrente.toProzentString() },
                    new[] { e.BerechneLeibrente == eAusstiegVersorgungswerkTyp.Leibrente ? "Rendite der Verrentung" : null, e.RenditeLeibrenteVerrentung.toProzentString() },
                    new[] { e.BerechneLeibrente == eAusstiegVersorgungswerkTyp.Kapitalkonto ? null : "Rentendynamik " + r.BeschriftungLeibrente, e.RentenDynamikLeibrente.toProzentString() },
                    new[] { e.BerechneLeibrente == eAusstiegVersorgungswerkTyp.Zeitrente ? "Auszahlungsdauer Zeitrente" : null, e.AuszahlungsdauerZeitrente.ToString() },
                });
                // Each calculation error becomes its own notice, and when there is at least one,
                // the result values, conclusion and notes below are left out.
                foreach (var fehler in r.FehlerListe)
                    Text("Hinweis", fehler.Text);
                if (r.FehlerListe.Count == 0)
                {
                    // As with the inputs, rows tied to a visibility flag carry a null label when
                    // that flag is not Visible.
                    Werte("Ergebnis", new List<string[]>
                    {
                        new[] { "Berechnung bis", r.BerechnungBisAlterZeitpunkt.ToShortDateString() },
                        new[] { "Besteuerungsanteil Rente ab " + e.AlterVorzeitigerRentenbeginn.Jahre, r.BesteuerungsanteilRenteAb62Text },
                        new[] { "Besteuerungsanteil Rente ab " + e.AlterRegelRentenbeginn.Jahre, r.BesteuerungsanteilRenteAb67Text },
                        new[] { "Rentenkürzung", r.Rentenkuerzung.toProzentString() },
                        new[] { "Effektivzins", r.Effektivzins.toProzentString() },
                        new[] { "Verrentungskapital", r.Verrentungskapital.toEuroString() },
                        new[] { r.ZeigeLeibrente == eVisibility.Visible ? r.BeschriftungLeibrenteBrutto : null, r.LeibrenteBrutto.toEuroString() },
                        new[] { r.ZeigeLeibrente == eVisibility.Visible ? r.BeschriftungLRNetto : null, r.LeibrenteNetto.toEuroString() },
                        new[] { r.ZeigeErtragsanteilLeibrente == eVisibility.Visible ? "Ertragsanteil Leibrente" : null, r.ErtragsanteilLeibrente.toProzentString() },
                        new[] { r.ZeigeErtragsanteilZeitrente == eVisibility.Visible ? "Ertragsanteil Zeitrente" : null, r.ErtragsanteilZeitrente.toProzentString() },
                        new[] { "Kapitalkonto am Ende der Laufzeit", r.KapitalKontoAmEndederLaufzeit.toEuroString() },
                    });
                    // The result sentence and the five conclusion texts become one text block,
                    // separated by CRLF so each starts on its own line.
                    Text("Fazit", string.Join("\r\n", new[] { r.Ergebnis, r.Fazit, r.Fazit11, r.Fazit12, r.Fazit13, r.Fazit14 }));
                    // The calculation label ends with ". ", the cash-flow and risk notes follow on
                    // the same line, and the important notice starts on a new one.
                    Text("Hinweise", r.BeschriftungBerechnung + ". " + r.HinweisZuflussAbfluss + " " + r.RisikoHinweis + "\r\n" + r.WichtigerHinweis);
                }
            }
            // Both charts share one option and are always added together.
            if (po.is_option_set(versorgungswerk_rente_print_object._print_diagramm_str))
            {
                Diagramm("Nettoaufwand und Nettorenten", r.ChartVerlauf);
                Diagramm("Kapitalkonto", r.ChartKapitalkonto);
            }
            if (po.is_option_set(versorgungswerk_rente_print_object._print_notizen_str))
                Text("Notizen", e.Notizen);
            // The table needs the option and at least one entry in Jahre, and this count is
            // checked for both the yearly and the monthly view.
            if (po.is_option_set(versorgungswerk_rente_print_object._print_tabelle_str) && r.Jahre.Count > 0)
            {
                // The monthly view changes the title, the first header, the source list and the
                // period cell, which becomes the two-digit month, a slash and the year: month 3
                // gives "03/" followed by the year.
                bool monate = e.ZeigeMonatswerte;
                // When the capital account is visible, the last column shows withdrawals from it;
                // otherwise it shows the net life annuity under its own label.
                bool entnahme = r.ZeigeKapitalkonto == eVisibility.Visible;
                // The sum row leaves Alter, absetzbar and Kapitalkonto empty, since ages,
                // percentages and account balances are not added up.
                VersorgungswerkRenteErgebnisJahr s = r.JahreSumme;
                Jahrestabelle(monate ? "Monatswerte" : "Jahreswerte", new List<double> { 1.2, 0.9, 1.9, 1.5, 1.9, 1.8, 1.8, 1.6, 2.1, 1.8 },
                    new[] { monate ? "Monat" : "Jahr", "Alter", "Beitrag", "absetzbar", "Nettoaufwand", r.BeschriftungNettoRente, r.BeschriftungNettoRente2, "Zinsen", "Kapitalkonto", entnahme ? "Entnahme" : r.BeschriftungLRNetto },
                    (monate ? r.Monate : r.Jahre).Select(j => new[] { monate ? j.Monat.ToString("00") + "/" + j.Jahr : j.Jahr.ToString(), j.Alter.Jahre.ToString(),
                        j.Bruttobeitrag.toEuroString(), j.AnteilAbsetzbar.toProzentString0(), j.Nettoaufwand.toEuroString(), j.NettoRenteAb62.toEuroString(), j.NettoRenteAb67.toEuroString(),
                        j.ZinsenKapitalKonto.toEuroString(), j.SaldoKapitalkonto.toEuroString(), (entnahme ? j.EntnahmeKapitalkonto : j.LeibrenteNetto).toEuroString() }).ToList(),
                    new[] { "∑", "", s.Bruttobeitrag.toEuroString(), "", s.Nettoaufwand.toEuroString(), s.NettoRenteAb62.toEuroString(), s.NettoRenteAb67.toEuroString(),
                        s.ZinsenKapitalKonto.toEuroString(), "", (entnahme ? s.EntnahmeKapitalkonto : s.LeibrenteNetto).toEuroString() });
            }
            // The cover page and table-of-contents choices come from the shared print_object
            // option names.
            return Abschliessen(po.is_option_set(print_object._print_deckblatt_str), po.is_option_set(print_object._print_inhaltsverzeichnis_str), zuordnung);
        }
    }
}
