using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using StammdatenStrings = Finanzplaner.Rechner.Data.Drucken.PrintStrings.Kundenverwaltung.StammdatenPrintStrings;

namespace Reports
{
    /// <summary>
    /// The printout of the customer screen ("Kundenverwaltung drucken") and of the master data
    /// alone: a headline with the persons' names, then the parts of the master data checked in the
    /// print object (the sections of StammdatenPrintStrings), drawn by MasterDataPrinter; cover page
    /// and table of contents as checked.
    /// </summary>
    internal sealed class MasterDataReport
    {
        private readonly Daten daten;
        private readonly Fall fall;
        private readonly Einstellungen einstellungen;

        internal MasterDataReport(Daten daten, Einstellungen einstellungen)
        {
            this.daten = daten;
            fall = daten.Fall;
            this.einstellungen = einstellungen;
        }

        /// <summary>
        /// po is a stammdaten_print_object or a kundenverwaltung_print_object (whose entries are
        /// those of the former).
        /// </summary>
        internal DWrapper Render(print_object po)
        {
            cPDFWrapper_NEU_Derived pdf = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("VelsaVik GmbH", po.DefaultFilename);
            pdf.AddPage();
            double y = PdfConstants.distance_border_top;
            y += new HeadlineRenderer(pdf, einstellungen).DrawHeadline(Titel, y) + PdfConstants.distance_between_tables;
            new MasterDataPrinter().fill_page(fall, einstellungen, pdf, y, Abschnitte(po), null, daten);

            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(po.is_option_set(print_object._print_deckblatt_str),
                po.is_option_set(print_object._print_inhaltsverzeichnis_str), StammdatenStrings.StammdatenNode._print_stammdaten_str);
            pdf.CreateHeaderFooterCoverpage(einstellungen, fall, info, fall.AnzahlPersonen == 2 ? Assignment.Beide : Assignment.Kunde);
            return pdf.getDrawingWrapper();
        }

        /// <summary>"Stammdaten für" the client and, for two persons, the partner.</summary>
        private string Titel
        {
            get
            {
                string namen = fall.Kunde.Ergebnisse.VollerNameMitAnrede;
                if (FamilienstandConverter.is2Personen(fall.Familienstand))
                    namen += " und " + fall.Partner.Ergebnisse.VollerNameMitAnrede;
                return StammdatenStrings.StammdatenNode._print_stammdaten_str + " für " + namen;
            }
        }

        /// <summary>
        /// The checked sections, in the order of stammdaten_bools. The yearly gross income goes with
        /// the income data and the family status with the personal data, as they have no entry of
        /// their own; the lists of contracts print when one of their kinds is checked.
        /// </summary>
        private static stammdaten_bools Abschnitte(print_object po)
        {
            bool sach = po.is_option_set(StammdatenStrings.VersicherungslistenNode._print_sachversicherung_str);
            bool person = po.is_option_set(StammdatenStrings.VersicherungslistenNode._print_personenversicherung_str);
            bool alters = po.is_option_set(StammdatenStrings.VersicherungslistenNode._print_altersvorsorgen_str);
            bool geld = po.is_option_set(StammdatenStrings.VersicherungslistenNode._print_geldanlagen_str);
            bool beteiligungen = po.is_option_set(StammdatenStrings.VersicherungslistenNode._print_beteiligungen_str);
            bool persoenlich = po.is_option_set(StammdatenStrings.StammdatenNode._print_persoenliche_daten_str);
            bool einkommen = po.is_option_set(StammdatenStrings.StammdatenNode._print_einkommensdaten_str);
            return new stammdaten_bools(
                persoenlich,
                po.is_option_set(StammdatenStrings.StammdatenNode._print_kontaktdaten_str),
                po.is_option_set(StammdatenStrings.StammdatenNode._print_kinder_str),
                einkommen,
                po.is_option_set(StammdatenStrings.StammdatenNode._print_krankenversicherung_str),
                po.is_option_set(StammdatenStrings.StammdatenNode._print_ruhestandsvorgaben_str),
                po.is_option_set(StammdatenStrings.StammdatenNode._print_krankenversicherung_ruhestand_str),
                sach || person || alters || geld || beteiligungen,
                sach, person, alters, geld, beteiligungen,
                po.is_option_set(StammdatenStrings.StammdatenNode._print_vors_gesamt),
                po.is_option_set(StammdatenStrings.DarlehenlisteNode._print_darlehenliste_str),
                po.is_option_set(StammdatenStrings.DarlehenlisteNode._print_darlehens_uebersicht_str),
                po.is_option_set(StammdatenStrings.DarlehenlisteNode._print_tilgungsplan_str),
                po.is_option_set(StammdatenStrings.StammdatenNode._print_immobilien_uebersicht_str),
                po.is_option_set(StammdatenStrings.StammdatenNode._print_vermoegen_str),
                po.is_option_set(StammdatenStrings.StammdatenNode._print_einnahmen_ausgaben_str),
                po.is_option_set(StammdatenStrings.StammdatenNode._print_zusatzangaben_str),
                po.is_option_set(StammdatenStrings.AnhangNode._print_Anhang),
                po.is_option_set(StammdatenStrings.AnhangNode._print_erm_zve_str),
                po.is_option_set(StammdatenStrings.AnhangNode._print_einkommensentwicklung_str),
                po.is_option_set(StammdatenStrings.AnhangNode._print_gp_str),
                po.is_option_set(StammdatenStrings.AnhangNode._print_ziele_wuensche_str),
                po.is_option_set(StammdatenStrings.AnhangNode._print_privatbilanz),
                po.is_option_set(StammdatenStrings._print_notizen_str),
                po.is_option_set(StammdatenStrings._print_erm_netto_str),
                po.is_option_set(StammdatenStrings._print_huks_str),
                po.is_option_set(StammdatenStrings._print_huks_vergleich_str),
                po.is_option_set(StammdatenStrings._print_huks_gesamt_str),
                einkommen,
                persoenlich);
        }
    }
}
