using System;
using System.IO;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.WPF;
using MiddlewareModel.Allgemein;
using Microsoft.Win32;

namespace FinanzplanerWPF.Common.Hilfsklassen
{
    /// <summary>
    /// Excel-Export der Rechner: fragt den Dateinamen ab, lässt den Rechner die Datei schreiben
    /// und öffnet sie auf Wunsch.
    /// </summary>
    public sealed class ExcelExportHelper
    {
        /// <summary>
        /// Schreibt die Exportdatei unter dem gewählten Namen.
        /// </summary>
        public delegate void export_func(string filename);

        /// <summary>
        /// Vorschlag für den Dateinamen: Nachname und Vorname des Kunden, dann der Rechner,
        /// ohne Zeichen, die in Dateinamen nicht erlaubt sind.
        /// </summary>
        public static string GetFileName(Fall fall, string rechner)
        {
            string name = string.Join("_", new[] { fall?.Kunde?.Nachname, fall?.Kunde?.Vorname, rechner }
                .Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()));
            return new string(name.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());
        }

        /// <summary>
        /// Zeigt den Speichern-Dialog im Standardverzeichnis des Falls, ruft export mit dem
        /// gewählten Dateinamen auf und öffnet die Datei danach, wenn oeffnen gesetzt ist. Der
        /// Dialog ist modal; die Rückgabe ist der Inhalt des Kindfensters danach, also keiner.
        /// </summary>
        public object DoExport(bool oeffnen, string dateiname, object aufrufer, export_func export)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Excel-Arbeitsmappe (*.xlsx)|*.xlsx";
            dialog.FileName = dateiname + ".xlsx";
            dialog.InitialDirectory = FileHelpler.GetStandardPfadSpeichern(XmlDataWPF.Instance.Einstellungen, XmlDataWPF.Instance.Eingaben.Fall);
            if (dialog.ShowDialog() != true)
            {
                return null;
            }
            export(dialog.FileName);
            if (oeffnen && File.Exists(dialog.FileName))
            {
                ProcessHelper.StartProcess(dialog.FileName);
            }
            return null;
        }
    }
}
