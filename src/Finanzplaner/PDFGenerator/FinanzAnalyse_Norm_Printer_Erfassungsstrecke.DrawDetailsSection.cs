using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Zeichnet einen Abschnitt der Erfassungsstrecke ab currentY: das Symbol (icon, im
        /// Symbolzeichensatz) und die Überschrift mit Eintrag im Inhaltsverzeichnis, darunter der
        /// Untertitel, wenn einer angegeben ist; dann je Eintrag eine Titelzeile mit seinem Betrag
        /// und die Zeilen Bezeichnung/Wert. Tragen die Einträge Beträge, schließt eine Summenzeile
        /// mit footer ab. isHighlighted setzt die Titelzeilen der Einträge in die Hervorhebungsfarbe,
        /// isCompact lässt die Abstandszeilen zwischen den Einträgen weg. Ohne Einträge entsteht
        /// nur die Überschrift. Gibt die Höhe des Abschnitts zurück; currentY bleibt stehen.
        /// </summary>
        private double DrawDetailsSection(string title, string subtitle, List<(string title, List<(string, string)> data, double fallback)> sections, string icon, bool isHighlighted, bool isCompact, string footer)
        {
            List<double> widths = new List<double> { 1.2, 7.3, PdfConstants.table_width - 8.5 };
            HeadlineBackgroundDrawer section = new HeadlineBackgroundDrawer
            {
                Printer = this,
                Title = title,
                Subtitle = subtitle,
                ShowSubtitle = !string.IsNullOrEmpty(subtitle),
                Footer = footer,
                Note = icon,
                Sections = sections,
                IsHighlighted = isHighlighted,
                IsCompact = isCompact,
                ShowFooter = sections.Any(s => s.fallback != 0.0),
                Table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), widths,
                    new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), widths.Sum()) { IsMIRINIA = true }
            };
            TableNeu_NEU table = section.Table;

            table.add_row();
            table.get_cell(1).IsFipoFontImage = true;
            table.get_cell(1).Text(icon).Font(PdfConstants.FontDranevel20).FgColor(primaryColor).Y_TextOffset(-0.05);
            table.get_cell(2).Width(widths[1] + widths[2]).Text(title).Font(PdfConstants.FontRoboto16Regular).FgColor(accentColor);
            if (section.ShowSubtitle)
            {
                table.add_row();
                table.get_cell(2).Width(widths[1] + widths[2]).Text(subtitle).Font(PdfConstants.FontRoboto10Regular).FgColor(gridGrayColor);
            }
            table.add_row();

            foreach ((string entryTitle, List<(string, string)> rows, double amount) in sections)
            {
                table.add_row();
                table.get_cell(2).Text(entryTitle).Font(PdfConstants.FontRoboto12Bold).FgColor(isHighlighted ? primaryColor : baseColor);
                if (amount != 0.0)
                {
                    table.get_cell(3).Text(amount.toEuroStringOhneCents()).Font(PdfConstants.FontRoboto12Bold).FgColor(baseColor).HAlign(HAlignment.Right);
                }
                foreach ((string key, string value) in rows ?? new List<(string, string)>())
                {
                    table.add_row();
                    table.get_cell(2).Text(key).Font(PdfConstants.FontRoboto10Regular).FgColor(accentColor);
                    table.get_cell(3).Text(value).Font(PdfConstants.FontRoboto10Regular).FgColor(baseColor);
                }
                if (!isCompact)
                {
                    table.add_row();
                }
            }

            if (section.ShowFooter)
            {
                table.add_row();
                table.get_cell(2).Text(footer).Font(PdfConstants.FontRoboto12Bold).FgColor(baseColor);
                table.get_cell(3).Text(sections.Sum(s => s.fallback).toEuroStringOhneCents()).Font(PdfConstants.FontRoboto12Bold).FgColor(baseColor).HAlign(HAlignment.Right);
                table.row.borders(2);
            }

            section.Height = table.GetHeight();
            outline.Add(title, drawingWrapper.getDrawingWrapper().page_count);
            section.DrawHeadlineBackground(false);
            table.Draw();
            return section.Height;
        }
    }
}
