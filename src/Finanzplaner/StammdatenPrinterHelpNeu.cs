/*
 * Fills a shared master-data table for one case, one row per fact: the customer's entry sits in
 * columns 2–3 and, only when the marital status covers two persons, the partner's in columns 4–5,
 * each entry behind a "-" marker cell. The table and case are fixed at construction, and every
 * Print method writes into the table's current row, most of them after adding a new one. Methods
 * taking addRow let the caller write into the row already current instead. The internal static
 * text builders take a person directly and never touch the table.
 */
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Finanzplaner
{
    public sealed class StammdatenPrinterHelpNeu
    {
        private TableNeu_NEU tabelle;
        private Fall fall;

        public StammdatenPrinterHelpNeu(Fall f, TableNeu_NEU tabelle)
        {
            this.fall = f;
            this.tabelle = tabelle;
        }

        /// <summary>
        /// Headline row holding each person's full name with role, each cell 40% of
        /// SatzSpiegelBreiteQuer wide; font and background are set on the whole row after the
        /// cells, so they also cover cells left empty for a single person.
        /// </summary>
        public void PrintUberschriftVolleNamen(XColor bgcolor)
        {
            tabelle.add_row();
            tabelle.get_cell(2).Width(PdfConstants.SatzSpiegelBreiteQuer * 0.4).text = fall.Kunde.Ergebnisse.VollerNameMitRolle;
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).Width(PdfConstants.SatzSpiegelBreiteQuer * 0.4).text = fall.Partner.Ergebnisse.VollerNameMitRolle;
            }
            tabelle.row.Font(PdfConstants.headline_2_font);
            tabelle.row.BgColor(bgcolor);
        }

        public void PrintGeburtsdatum(bool addRow)
        {
            // With addRow false the texts go into whatever row the table currently points at,
            // overwriting its columns 2–5, so the caller must have added that row.
            if (addRow) tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            // The "d" format gives the culture's short date, followed by the age from Ergebnisse
            // in parentheses.
            tabelle.get_cell(3).text = $"Geburtsdatum: {fall.Kunde.Geburtsdatum:d} ({fall.Kunde.Ergebnisse.Alter.ToShortString(false)})";
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = $"Geburtsdatum: {fall.Partner.Geburtsdatum:d} ({fall.Partner.Ergebnisse.Alter.ToShortString(false)})";
            }
            var row = tabelle.row.VAlign(VAlignment.center);
        }

        /// <summary>
        /// A single person gets no row at all; for two persons only the customer columns are
        /// filled, because the marital status is one value for the case.
        /// </summary>
        public void PrintFamilienStand()
        {
            if (fall.Familienstand.is2Personen())
            {
                tabelle.add_row();
                tabelle.get_cell(2).text = "-";
                tabelle.get_cell(3).text = $"Familienstand: {fall.Familienstand.Convert()}";
            }
        }

        /// <summary>
        /// Example: a group converted to "Angestellter" and an exercised occupation "Lehrer" give
        /// "Beruf: Angestellter, Lehrer"; an empty or null occupation leaves just "Beruf:
        /// Angestellter".
        /// </summary>
        internal static string GetBerufText(Erwachsener p)
        {
            var a = $"Beruf: {BerufsgruppeConverter.Convert(p.Berufsgruppe)}";
            if (string.IsNullOrEmpty(p.Zusatzangaben.Berufsangaben.AusgeuebterBeruf) == false)
            {
                a += $", {p.Zusatzangaben.Berufsangaben.AusgeuebterBeruf}";
            }
            return a;
        }

        public void PrintBerufAusgeuebterBeruf(bool addRow)
        {
            if (addRow) tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            tabelle.get_cell(3).text = GetBerufText(fall.Kunde);
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = GetBerufText(fall.Partner);
            }
            var row = tabelle.row.VAlign(VAlignment.center).borders(8);
        }

        /// <summary>
        /// Freelancers and self-employed people show their entered Einkuenfte, everyone else the
        /// yearly gross salary computed in Gehaltsangaben.Ergebnisse, both in the same euro format.
        /// </summary>
        private string JaehrlicheBruttoeinkuenfte(Assignment zuord)
        {
            var p = fall.GetPersonFromZuordnung(zuord);
            if (BerufsgruppeConverter.isFreiberuflerSelbstaendiger(p.Berufsgruppe))
            {
                return "jährliche Bruttoeinkünfte: " + p.Gehaltsangaben.Einkuenfte.toEuroString(eStringFormatZero.value, false);
            }
            else
            {
                return "jährliche Bruttoeinkünfte: " + p.Gehaltsangaben.Ergebnisse.JahresBruttoGehalt.toEuroString(eStringFormatZero.value, false);
            }
        }

        /// <summary>
        /// Resolves each person through the Assignment value, so the customer and partner go
        /// through the same formatting path.
        /// </summary>
        public void PrintJaehrlicheBruttoeinkeunfte()
        {
            tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            tabelle.get_cell(3).text = JaehrlicheBruttoeinkuenfte(Assignment.Kunde);
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = JaehrlicheBruttoeinkuenfte(Assignment.Partner);
            }
            var row = tabelle.row.VAlign(VAlignment.center);
        }

        private string MonatlichesNettoOhneSonderzahlungen(Assignment zuord)
        {
            var p = fall.GetPersonFromZuordnung(zuord);
            return "monatliches Nettogehalt (ohne Sonderzahlungen): " + p.Gehaltsangaben.Ergebnisse.NettoGehalt_ohne_Sonderzahlungen.toEuroString(eStringFormatZero.value, false);
        }

        public void PrintMonalichesNettoOhneSonderzahlungen()
        {
            tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            tabelle.get_cell(3).text = MonatlichesNettoOhneSonderzahlungen(Assignment.Kunde);
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = MonatlichesNettoOhneSonderzahlungen(Assignment.Partner);
            }
            var row = tabelle.row.VAlign(VAlignment.center);
        }

        public void PrintBundeslandArbeitsstaette()
        {
            tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            tabelle.get_cell(3).text = $"Bundesland (Arbeitsstätte): {BundeslandConverter.Convert(fall.Kunde.Bundesland)}";
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = $"Bundesland (Arbeitsstätte): {BundeslandConverter.Convert(fall.Partner.Bundesland)}";
            }
            var row = tabelle.row.VAlign(VAlignment.center);
        }

        public void PrintKrankenversicherungHeute()
        {
            tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            // Only the insurance type is printed, converted to text.
            tabelle.get_cell(3).text = $"Krankenversicherung: {KrankenversicherungConverter.Convert(fall.Kunde.Krankenversicherung.Versicherungstyp)}";
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = $"Krankenversicherung: {KrankenversicherungConverter.Convert(fall.Partner.Krankenversicherung.Versicherungstyp)}";
            }
            var row = tabelle.row.VAlign(VAlignment.center);
        }

        /// <summary>
        /// Uses the retirement insurance but the same label as PrintKrankenversicherungHeute, so
        /// the surrounding table must tell the two rows apart.
        /// </summary>
        public void PrintKrankenversicherungImRuhestand()
        {
            tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            tabelle.get_cell(3).text = $"Krankenversicherung: {KrankenversicherungConverter.Convert(fall.Kunde.KrankenversicherungImRuhestand.Versicherungstyp)}";
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = $"Krankenversicherung: {KrankenversicherungConverter.Convert(fall.Partner.KrankenversicherungImRuhestand.Versicherungstyp)}";
            }
            var row = tabelle.row.VAlign(VAlignment.center);
        }

        public void PrintRentenbeginn(bool addRow)
        {
            if (addRow) tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            // The first part is the retirement age in short form and the second the computed date
            // as month and year, for example a date in July 2035 prints "07.2035".
            tabelle.get_cell(3).text = $"Rentenbeginn mit {fall.Kunde.Rentenangaben.Rentenbeginn.ToShortString(false)} (in {fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt:MM.yyyy})";
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = $"Rentenbeginn mit {fall.Partner.Rentenangaben.Rentenbeginn.ToShortString(false)} (in {fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt:MM.yyyy})";
            }
            var row = tabelle.row.VAlign(VAlignment.center).borders(8);
        }

        /// <summary>
        /// If no end age was entered the computed life expectancy is shown instead; the date in
        /// parentheses always comes from the computed Berechnung_bis_Zeitpunkt either way.
        /// </summary>
        internal static string GetBerechnungBisText(Erwachsener p)
        {
            return $"Berechnung bis {(p.Rentenangaben.Berechnung_bis.IsEmpty() ? p.Rentenangaben.Ergebnisse.LebenserwartungGUI.ToShortString(false) : p.Rentenangaben.Berechnung_bis.ToShortString(false))} (in {p.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt:MM.yyyy})";
        }

        public void PrintBerechnungBis()
        {
            tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            tabelle.get_cell(3).text = GetBerechnungBisText(fall.Kunde);
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = GetBerechnungBisText(fall.Partner);
            }
            var row = tabelle.row.VAlign(VAlignment.center);
        }

        /// <summary>
        /// Example: a birth date of 15.03.1970 plus 90 years is 15.03.2060, printed as "(in
        /// 03.2060)".
        /// </summary>
        internal static string GetBerechnungBis90Text(Erwachsener p)
        {
            return $"Berechnung bis 90J (in {p.Geburtsdatum.AddYears(90):MM.yyyy})";
        }

        public void PrintBerechnungBisAlter90()
        {
            tabelle.add_row();
            tabelle.get_cell(2).text = "-";
            tabelle.get_cell(3).text = GetBerechnungBis90Text(fall.Kunde);
            if (fall.Familienstand.is2Personen())
            {
                tabelle.get_cell(4).text = "-";
                tabelle.get_cell(5).text = GetBerechnungBis90Text(fall.Partner);
            }
            var row = tabelle.row.VAlign(VAlignment.center);
        }
    }
}
