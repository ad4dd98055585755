/*
 * Draws fixed notice sections for the inheritance reports as titled single-cell tables. Both
 * public methods pass their title and text to Abschnitt, which builds the table at the given Y
 * position and returns its height. With draw set to false the table is only measured, so the
 * caller can decide on a page break first. A second call with draw set to true then renders the
 * same table and adds an outline entry. The caller has to add the returned height to its own Y
 * position.
 */
using System.Collections.Generic;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// Feste Hinweisabschnitte der Erbschafts-Ausdrucke: der wichtige Hinweis des
    /// Erbschaftsteuer-Rechners (Draw) und der Widerrufsvorbehalt der Erbfolge
    /// (CreateWiderrufvorbehalt). Beide liefern die Höhe des Abschnitts; mit draw = false wird nur
    /// gemessen, damit der Aufrufer vorher über einen Seitenumbruch entscheiden kann.
    /// </summary>
    internal sealed class NotesSection
    {
        private const string HinweisText = "Die Berechnung der Erbschaft- und Schenkungsteuer beruht auf dem Erbschaftsteuer- und Schenkungsteuergesetz (ErbStG) und Ihren Angaben. Bewertungsfragen, Vorschenkungen der letzten zehn Jahre, sachliche Steuerbefreiungen und Besonderheiten des Einzelfalls sind nur so weit berücksichtigt, wie sie erfasst wurden. Die Berechnung ersetzt keine steuerliche oder rechtliche Beratung; wenden Sie sich dafür bitte an Ihren Steuerberater, Rechtsanwalt oder Notar.";

        private const string WiderrufvorbehaltText = "Die Darstellung der Erbfolge zeigt die gesetzliche Erbfolge bzw. die erfassten Verfügungen zum Zeitpunkt der Berechnung. Testamente können jederzeit widerrufen oder geändert werden; gemeinschaftliche Testamente und Erbverträge binden dagegen unter Umständen. Maßgeblich ist allein die im Erbfall geltende Rechtslage und der letzte wirksame Wille des Erblassers.";

        private readonly cPDFWrapper_NEU_Derived _pdf;
        private readonly Einstellungen _einstellungen;

        public NotesSection(cPDFWrapper_NEU_Derived pdf, Einstellungen einstellungen)
        {
            _pdf = pdf;
            _einstellungen = einstellungen;
        }

        /// <summary>
        /// distance is the Y position of the section's top edge.
        /// </summary>
        public double Draw(double distance, bool draw = true)
        {
            return Abschnitt(distance, draw, "Wichtiger Hinweis", HinweisText);
        }

        public double CreateWiderrufvorbehalt(double distance, bool draw = true)
        {
            return Abschnitt(distance, draw, "Widerrufsvorbehalt", WiderrufvorbehaltText);
        }

        /// <summary>
        /// The table is built in both modes with one full-width column, so the measured height and
        /// the drawn height come from the same layout. Only drawing adds an outline entry, so
        /// measuring leaves no bookmark behind.
        /// </summary>
        private double Abschnitt(double distance, bool draw, string titel, string text)
        {
            var optionen = cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen);
            TableNeu_NEU table = new TableNeu_NEU(optionen, new List<double>() { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, distance), _pdf.GetGFXLast(), PdfConstants.table_width, titel);
            table.add_row();
            table.get_cell(1).text = text;
            if (draw)
            {
                _pdf.add_outline(titel);
                table.Draw(optionen, true);
            }
            return table.GetHeight();
        }
    }
}
