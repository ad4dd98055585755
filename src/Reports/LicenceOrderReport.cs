/*
 * Builds a standalone order PDF from the registration held in the settings, not from a customer
 * case. Render creates a fresh PDF wrapper, opens the first page and sets currentY to the top
 * border. Only when the FP option is set does it draw the headline and three label/value tables,
 * stacked downward. Every headline and table moves currentY down by its height plus the table
 * spacing, so the order of the calls fixes the layout. Header, footer and cover come last, with
 * the cover turned off and the adviser assignment, and the drawing wrapper is returned.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// The licence order of the order screen (RegistrierungViewModel, "Bestellung"): the ordered
    /// edition and licence counts, the orderer and the bank account for the direct debit, as the
    /// registration in the settings holds them. The program ships no prices, no Go-Conference or
    /// Evtatia order data and no licence texts, so the order of FinanzPlaner is the only section.
    /// </summary>
    internal sealed class LicenceOrderReport
    {
        /// <summary>
        /// Width of the label column; the value column gets the rest of PdfConstants.table_width.
        /// </summary>
        private const double LabelBreite = 6.0;

        private readonly Einstellungen einstellungen;
        private readonly Registrierung registrierung;
        /// <summary>
        /// Set only by Render, so ZeichneTabelle and ZeichneLizenzen may run only after Render has
        /// created the wrapper and reset currentY.
        /// </summary>
        private cPDFWrapper_NEU_Derived pdf;
        private double currentY;

        internal LicenceOrderReport(Daten daten, Einstellungen einstellungen)
        {
            this.einstellungen = einstellungen;
            registrierung = einstellungen.Registrierung;
        }

        internal DWrapper Render(registrierung_print_object po)
        {
            pdf = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("VelsaVik GmbH", po.DefaultFilename);
            pdf.AddPage();
            // Starting point of the layout; each drawn block adds its height below this.
            currentY = PdfConstants.distance_border_top;
            if (po.is_option_set(registrierung_print_object._print_fp_str))
            {
                // The headline names the ordered edition; its returned height plus the table
                // spacing moves currentY down.
                currentY += new HeadlineRenderer(pdf, einstellungen).DrawHeadline("Bestellung " + FPVersionConverter.Convert(registrierung.FPVersion), currentY)
                    + PdfConstants.distance_between_tables;
                ZeichneLizenzen();
                // Name and PLZ/Ort are trimmed, so an empty part leaves no outer space; a row that
                // ends up blank is dropped by ZeichneTabelle.
                ZeichneTabelle("Besteller", new[]
                {
                    new[] { "Firma", registrierung.Firma },
                    new[] { "Name", (AnredeConverter.Convert(registrierung.Anrede) + " " + registrierung.VollerName).Trim() },
                    new[] { "Straße", registrierung.Strasse },
                    new[] { "PLZ / Ort", (registrierung.PLZ + " " + registrierung.Ort).Trim() },
                    new[] { "Telefon", registrierung.Telefon },
                    new[] { "Telefax", registrierung.Telefax },
                    new[] { "E-Mail", registrierung.EMail },
                    new[] { "Internet", registrierung.Internet }
                });
                ZeichneTabelle("Bankverbindung (Lastschrift)", new[]
                {
                    new[] { "Kontoinhaber", registrierung.Kontoinhaber },
                    new[] { "Kreditinstitut", registrierung.Kreditinstitut },
                    new[] { "IBAN", registrierung.IBAN },
                    new[] { "BIC", registrierung.BIC },
                    new[] { "Kontonummer", registrierung.Kontonummer },
                    new[] { "BLZ", registrierung.BLZ }
                });
            }
            // Cover is off; only header and footer carry the title "Bestellung".
            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(false, "Bestellung");
            pdf.CreateHeaderFooterCoverpage(einstellungen, null, info, Assignment.Berater);
            return pdf.getDrawingWrapper();
        }

        /// <summary>The edition, the upgrade it replaces, the counts of each kind of licence.</summary>
        private void ZeichneLizenzen()
        {
            // The version row always comes first; the upgrade row follows only when UpgradeVon is
            // not Unregistriert.
            List<string[]> zeilen = new List<string[]> { new[] { "Version", FPVersionConverter.Convert(registrierung.FPVersion) } };
            if (registrierung.UpgradeVon != eFPVersion.Unregistriert)
                zeilen.Add(new[] { "Upgrade von", FPVersionConverter.Convert(registrierung.UpgradeVon) });
            // Counts are printed as numbers, so even 0 becomes "0" and these rows always survive
            // the blank-value filter.
            zeilen.Add(new[] { "Hauptlizenzen", registrierung.AnzahlHauptlizenzen.ToString() });
            zeilen.Add(new[] { "Hauptlizenzen (Upgrade)", registrierung.AnzahlHauptlizenzenUpgrade.ToString() });
            zeilen.Add(new[] { "Nebenlizenzen", registrierung.AnzahlNebenlizenzen.ToString() });
            zeilen.Add(new[] { "Nebenlizenzen (Upgrade)", registrierung.AnzahlNebenlizenzenUpgrade.ToString() });
            zeilen.Add(new[] { "Terminal-User", registrierung.AnzahlTerminalUser.ToString() });
            zeilen.Add(new[] { "Produktnummer", registrierung.Produktnummer });
            ZeichneTabelle("Lizenzen", zeilen);
        }

        /// <summary>Label and value per row; rows without a value are left out.</summary>
        private void ZeichneTabelle(string titel, IEnumerable<string[]> zeilen)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                new List<double> { LabelBreite, PdfConstants.table_width - LabelBreite },
                new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, titel);
            // Rows whose value is null, empty or whitespace are skipped, so unfilled text fields
            // vanish while the numeric counts stay. A table whose rows were all filtered is still
            // drawn with its title.
            foreach (string[] zeile in zeilen.Where(z => !string.IsNullOrWhiteSpace(z[1])))
            {
                t.add_row();
                // Cells are numbered from 1: cell 1 holds the label and cell 2 the value.
                t.get_cell(1).text = zeile[0];
                t.get_cell(2).text = zeile[1];
            }
            // Every table adds an outline entry under its title.
            pdf.add_outline(t.headline);
            t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen));
            // Moves currentY below this table so the next one starts after it plus the table
            // spacing.
            currentY += t.GetHeight() + PdfConstants.distance_between_tables;
        }
    }
}
