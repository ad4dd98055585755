/*
 * Builds the PDF page on who is entitled to Riester allowances. It collects the customer, and the
 * partner for two-person households, into a list. It then writes four rows per person and draws a
 * headline. Two one-column text tables come from RiesterTexte, followed by the household table. It
 * finishes without a table of contents.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.RiesterRechner;

namespace Reports
{
    /// <summary>
    /// Ausdruck "Zulagenberechtigter Personenkreis" des Riester-Rechners: die Texte zum unmittelbar
    /// und mittelbar zulageberechtigten Personenkreis aus RiesterTexte, darunter je Person des Haushalts
    /// die Berufsgruppe und die Riesterangaben, nach denen der Riester-Rechner die Zulagen rechnet
    /// (unmittelbar zulagenberechtigt, eigener Riester-Vertrag, Vertragsbeginn).
    /// </summary>
    internal sealed class ZulagenberechtigterPersonenkreisReport : RechnerTabellenReport
    {
        internal ZulagenberechtigterPersonenkreisReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Zulagenberechtigter Personenkreis")
        {
        }

        internal DWrapper Render(childzpersonenkreis_print_object po)
        {
            // The customer is always listed; the partner is added only when the marital status
            // counts two persons.
            List<Erwachsener> personen = new List<Erwachsener> { customerCase.Kunde };
            if (FamilienstandConverter.is2Personen(customerCase.Familienstand))
                personen.Add(customerCase.Partner);
            // Four rows per person: name with Berufsgruppe, then the three Riester fields, so a
            // couple yields eight rows.
            List<string[]> zeilen = new List<string[]>();
            foreach (Erwachsener p in personen)
            {
                zeilen.Add(new[] { p.Ergebnisse.VollerNameMitRolle, BerufsgruppeConverter.Convert(p.Berufsgruppe) });
                zeilen.Add(new[] { "unmittelbar zulagenberechtigt", JaNeinConverter.Convert(p.Riesterangaben.UnmittelbarZulagenberechtigt) });
                zeilen.Add(new[] { "eigener Riester-Vertrag", JaNeinConverter.Convert(p.Riesterangaben.EigenerRiestervertrag) });
                zeilen.Add(new[] { "Vertragsbeginn", p.Riesterangaben.Beginnjahr.ToString() });
            }
            // The headline is added before the tables, so it comes before them in the output.
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Riester-Rechner - Zulagenberechtigter Personenkreis", currentY, draw));
            RiesterTexte t = new RiesterTexte();
            // One column spanning the full table width; each text paragraph becomes its own row
            // under the title Personenkreis1.
            Tabelle(t.Personenkreis1, new[] { PdfConstants.table_width }, Absaetze(t.Personenkreis2, t.Personenkreis3, t.Personenkreis4, t.Personenkreis5, t.Personenkreis6, t.Personenkreis7, t.Personenkreis8));
            Tabelle(t.Personenkreis9, new[] { PdfConstants.table_width }, Absaetze(t.Personenkreis10, t.Personenkreis11));
            Tabelle("Personen des Haushalts", new[] { 10.0, 7.1 }, zeilen);

            // The table of contents is always off here; only the cover follows the print option.
            return Abschliessen(po.is_option_set(print_object._print_deckblatt_str), false, Assignment.Kunde);
        }

        /// <summary>
        /// Wraps each string into a one-cell row, keeping the order; with no arguments it returns
        /// an empty list.
        /// </summary>
        private static List<string[]> Absaetze(params string[] absaetze)
        {
            List<string[]> zeilen = new List<string[]>();
            foreach (string absatz in absaetze)
                zeilen.Add(new[] { absatz });
            return zeilen;
        }
    }
}
