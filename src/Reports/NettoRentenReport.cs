/*
 * Prints the net pension calculator for the case. The constructor builds an InvestitionsRechner
 * for the case and runs BerechnenNettoRente, so Render only reads its Ergebnis. The section needs
 * its print option and at least one year without a new pension. It then prints a monthly
 * evaluation for the selected year, with a row for every proposed new pension that pays out. After
 * that comes a table of all years without a new pension. Abschliessen always runs, with the case's
 * single-calculator assignment.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    /// <summary>
    /// Ausdruck des Netto-Renten-Rechners: für das gewählte Planungsjahr die monatlichen
    /// Nettoeinnahmen, Steuern und Sozialabgaben im Ruhestand ohne neue Rente und was jede der
    /// vorgeschlagenen neuen Renten netto bringt, darunter die Werte aller Jahre ab dem
    /// Rentenbeginn; gerechnet wie in der Ansicht (InvestitionsRechner.BerechnenNettoRente).
    /// </summary>
    internal sealed class NettoRentenReport : RechnerTabellenReport
    {
        private readonly InvestitionsRechner rechner;

        internal NettoRentenReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Netto-Renten-Rechner")
        {
            rechner = new InvestitionsRechner(daten.Fall);
            rechner.BerechnenNettoRente();
        }

        internal DWrapper Render(nettorenten_print_object po)
        {
            InvestitionsRechnerErgebnis e = rechner.Ergebnis;
            List<NettoRentenRechnerErgebnisJahr> jahre = e.NettoRentenRechnerErgebnis.JahreOhneNeueRente;
            // Runs before the option check, so it happens even when the section is skipped.
            EnsurePage();
            if (po.is_option_set(nettorenten_print_object._print_nettorenten_str) && jahre.Count > 0)
            {
                AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Netto-Renten-Rechner", currentY, draw));

                // The year the results are for, clamped into the pension years as the calculator does.
                int jahr = e.NettoRentenRechnerBeginnJahr + jahre.IndexOf(e.NrErgebnisse);
                NettoRentenEingabe eingabe = customerCase.NettoRentenEingabe;
                List<string[]> auswertung = new List<string[]> { Zeile("ohne neue Rente", e.NrErgebnisse) };
                Vorsorge[] neue = { eingabe.NeueRente1, eingabe.NeueRente2, eingabe.NeueRente3 };
                NettoRentenRechnerErgebnis[] wirkung = { e.NettoRentenRechnerErgebnisRente1, e.NettoRentenRechnerErgebnisRente2, e.NettoRentenRechnerErgebnisRente3 };
                // A slot is listed only if it is set and its payout amount is not zero. The label
                // keeps the slot number, so when only slot 3 is set the row reads "neue Rente 3:
                // …".
                for (int i = 0; i < neue.Length; i++)
                    if (neue[i] != null && neue[i].ZahlungsstromAuszahlungsphase.Betrag != 0d)
                        auswertung.Add(Zeile("neue Rente " + (i + 1) + ": " + neue[i].Beschreibung, wirkung[i].Auswertung));
                // The header row is put in front of the rows; widths 7.5 and 3 × 3.2.
                Tabelle("Auswertung für das Jahr " + jahr + " (monatlich)", new[] { 7.5, 3.2, 3.2, 3.2 }, new[] { new[] { "", "Netto", "Steuern", "Sozialabgaben" } }.Concat(auswertung).ToList(), true);

                List<string[]> zeilen = new List<string[]>();
                // Each row's year is the begin year plus its position, so the first row is the
                // begin year.
                for (int i = 0; i < jahre.Count; i++)
                    zeilen.Add(Zeile((e.NettoRentenRechnerBeginnJahr + i).ToString(), jahre[i]));
                Jahrestabelle("Nettoeinnahmen im Ruhestand ohne neue Rente (monatlich)", new[] { 7.5, 3.2, 3.2, 3.2 }, new[] { "Jahr", "Netto", "Steuern", "Sozialabgaben" }, zeilen, null);
            }

            return Abschliessen(po.is_option_set(print_object._print_deckblatt_str), po.is_option_set(print_object._print_inhaltsverzeichnis_str),
                customerCase.Zuordnungen.EinzelrechnerZuordnung);
        }

        /// <summary>
        /// One row: label, then monthly net after tax and social contributions, monthly tax and
        /// monthly social contributions.
        /// </summary>
        private static string[] Zeile(string beschriftung, NettoRentenRechnerErgebnisJahr j)
        {
            return new[] { beschriftung, j.NettoNachSteuernSVMonatlich.toEuroString(), j.SteuernMonatlich.toEuroString(), j.SVMonatlich.toEuroString() };
        }
    }
}
